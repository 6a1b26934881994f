using System;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;

namespace CalroRen
{

	/// <summary>
	/// Summary description for WolfTreeNode.
	/// </summary>
	public class WolfTreeNode : TreeNode
	{
		bool fs = false;
		bool sch = false;
		int lr = -1;
		int lc = -1;
		/// <summary>
		/// Saved row and column start at 1 while the last and current positions start at -1 for
		/// none.
		/// </summary>
		int sr = 1;
		int sc = 1;
		int cc = -1;
		int cr = -1;
		int p;
		double ll = -1;
		string f;
		private static System.Text.RegularExpressions.Regex removeLowerCaseRegex = new System.Text.RegularExpressions.Regex("[^{A-Z0-9}]");
		private enum AdminType
		{
			AT_TRUE=0,
			AT_FALSE=1,
			AT_ADMIN=2,
		}
		string strFolderID;
		string strVersionFrom;
		/// <summary>
		/// Used to indicate that this table contained data that has hysterisis
		/// </summary>
		bool h = false;
		/// <summary>
		/// Used to indicate that the Data Table contains multi Input Variable data
		/// </summary>
		bool v = false;
		/// <summary>
		/// Used to indicate that the Data Table contains multi input SwitchPoint
		/// </summary>
		bool s = false;

		// Stores the user selection of one or more cells with double click
		C1.Win.C1FlexGrid.CellStyle [,] ca;
		public bool StateChanged
		{
			get{return sch;}
			set
			{
				sch=value;
			}
		}

		/// <summary>
		/// stores the row in the data-table that was last selected
		/// </summary>
		public int LastRow
		{
			get{return lr;}
			set
			{
				lr = value;
			}
		}
		/// <summary>
		/// stores the column in the data-table that was last selected
		/// </summary>
		public int LastCol
		{
			get{return lc;}
			set
			{
				lc = value;
			}
		}

		/// <summary>
		/// stores the row in the flexgrid that was last selected
		/// </summary>
		public int SavedRow
		{
			get{return sr;}
			set	{sr = value;}
		}
		/// <summary>
		/// stores the column in the flexgrid that was last selected
		/// </summary>
		public int SavedCol
		{
			get
			{return sc;}
			set
			{
				sc = value;
			}
		}
		/// <summary>
		/// Get/Set the row in the flexgrid that is currently selected
		/// </summary>
		public int CurrentRow
		{
			get { return cr; }
			set { cr = value; }
		}
		/// <summary>
		/// Get/Set the column in the flexgrid that is currently selected
		/// </summary>
		public int CurrentCol
		{
			get { return cc; }
			set { cc = value; }
		}
		/// <summary>
		/// Store the time of the last data update
		/// </summary>
		public double LastLoad
		{
			get{return ll;}
			set	{ll = value;}
		}
		/// <summary>
		/// Used to force screen updates
		/// </summary>
		public bool ForceSample
		{
			get {return fs;}
			set {fs = value;}
		}

		/// <summary>
		/// Index of the user chart points
		/// </summary>
		public  int PointIdx
		{
			get{ return p;} 
			set { p = value; }
		}
		/// <summary>
		/// Name of the form window to open when requested
		/// </summary>
		public string FormName
		{
			get {return f;}
			set {f = value;}
		}
		WolfAdjustables ai = new WolfAdjustables();
		/// <summary>
		/// A collection of the adjustable items in this group
		/// </summary>
		public WolfAdjustables AdjustableItems
		{
			get {return ai;}
		}
		/// <summary>
		/// Used to indicate that the Data Table contains multi-variate hysterisis
		/// </summary>
		public bool ContainsHysterisis
		{
			get {return h;}
			set {h = value;}
		}
		/// <summary>
		/// Used to indicate that the Data Table contains multi Input Variable
		/// </summary>
		public bool ContainsMultiInputVariable
		{
			get {return v;}
			set {v = value;}
		}
		/// <summary>
		/// Used to indicate that the Data Table contains multi-variate switch points
		/// </summary>
		public bool ContainsMultiInputSwitchPoint
		{
			get {return s;}
			set {s = value;}
		}
		WolfDataTable dt;
		/// <summary>
		/// If we are a leaf node, this stores our DataTable
		/// </summary>
		public WolfDataTable DataTable
		{
			get {return dt;}
			set {dt = value;}
		}
		/// <summary>
		/// TRUE if this is a leaf node with data
		/// </summary>
		public bool HasTable
		{
			get
			{
				if (dt!=null) return true; else return false;
			}
		}
		/// <summary>
		/// Stores a cell style (applied by selection)
		/// </summary>
		/// <param name="row">Table Cell Row</param>
		/// <param name="col">Table Cell Col</param>
		/// <param name="cs">Style to set</param>
		public void SetStyle(int row, int col, C1.Win.C1FlexGrid.CellStyle cs) 
		{
			try
			{
				if (ca==null)
				{
					// With no adjustable items this index may throw; the catch below then reports
					// the fault and no style is stored.
					AdjustableDataItem a = AdjustableItems[0];
					if (a!=null)
					{
						// The style grid is sized once from the first item's axes, as [y count, x
						// count], so row indexes the y axis and col the x axis. Later changes to
						// the axes do not resize it.
						ca = new C1.Win.C1FlexGrid.CellStyle [a.yAxis.Count,a.xAxis.Count];
					}
				}
				// If no grid could be built the style is silently dropped.
				if (ca!=null) ca[row,col]=cs;
			}
			catch 
			{
				MessageBox.Show("Set Style Fault");
			}
		}
		/// <summary>
		/// Get a stored cell style (applied by selection)
		/// </summary>
		/// <param name="row">Table Cell Row</param>
		/// <param name="col">Table Cell Col</param>
		/// <returns>Stored style</returns>
		public C1.Win.C1FlexGrid.CellStyle GetStyle(int row, int col)
		{
			C1.Win.C1FlexGrid.CellStyle r = null;
			// Returns null when no style was ever set; out-of-range row or col still throw here,
			// as there is no catch.
			if (ca!=null) r = ca[row,col];
			return r;
		}
		/// <summary>
		/// TRUE if this table is the Lambda1 Table
		/// </summary>
		public bool IsLambda1
		{
			// Case-insensitive substring match on the display text, so an alias that contains the
			// name also counts.
			get {return Text.ToUpper().IndexOf("LAMBDA1")!=-1;}
		}
		/// <summary>
		/// TRUE if the contained data table is a Fuel Map
		/// </summary>
		public bool IsFuelMap
		{
			get {return Text.ToUpper().IndexOf("FUEL MAP")!=-1;}
		}
		/// <summary>
		/// TRUE if the contained data is an ignition Map
		/// </summary>
		public bool IsIgnitionMap
		{
			get {return Text.ToUpper().IndexOf("IGNITION MAP")!=-1;}
		}
		/// <summary>
		/// TRUE if the first AdjustableItem is RTD, returns false when there are no Adjustable Items
		/// </summary>
		public bool IsRTDFolder
		{
			get
			{
				bool rc = false;
				// Guards the index; an empty folder reports false.
				if (AdjustableItems.Count > 0 ) 
					rc = AdjustableItems[0].IsRTD;

				return rc;
			}
		}
		/// <summary>
		/// We look to our adjustable items, and find one which has a multi input variable type and one that has multi input switchpoint. We then
		/// tell the switch point which type it should look up in the attached ECU
		/// </summary>
		/// <param name="map">current EMS ECU map image</param>
		/// <returns>True if this folder uses multi input variables</returns>
		public bool SetupMultiInputVariable(byte [] map)
		{
			bool rc = false;
			// The bound stops one short so that i+1 stays in range. A switch point is linked only
			// when it sits directly after its input variable.
			for (int i=0;i<AdjustableItems.Count-1;i++)
			{
				if (AdjustableItems[i].ECUDataType is bMultiInputVariable && AdjustableItems[i+1].ECUDataType is bMultiInputSwitchPoint)
				{

					WolfDataType dt = AdjustableItems[i].GetAssociatedDataType(map);
					AdjustableItems[i+1].ECUDataTypeToUse=dt;
					rc=true;
				}
			}
			return rc;
		}
		// We look to our adjustable items, and find one which has a multi input variable type and one that has hysterisis. We then
		// tell the hysterisis item which type it should look up in the attached ECU
		public bool SetupHysterisisInputVariable(byte [] map)
		{
			bool rc = false;
			AdjustableDataItem hys=null;
			foreach (AdjustableDataItem an in AdjustableItems)
			{
				if (an.ECUDataType is bMultiInputHysteresis)
				{
					hys = an;
					break;
				}
			}
			if ( hys != null )
			{
				// Only the first hysteresis item is linked. If several input variables exist, the
				// last one found wins.
				foreach (AdjustableDataItem an in AdjustableItems)
				{
					if (an.ECUDataType is bMultiInputVariable)
					{

						hys.ECUDataTypeToUse=an.GetAssociatedDataType(map);
						// Parsing a bCPoint64 fills in TempOrigin and TempIterationFactor, but the
						// hysteresis item needs plain integer conversion, so it is replaced by
						// bInteger.
						if (hys.ECUDataTypeToUse is bCPoint64) //bCPoint64 after parsing will have TempOrigin and TempIterationFactor, but we really want the conversion of a bCPoint64 to be a bInteger
							hys.ECUDataTypeToUse = new bInteger(); 
						rc=true;
					}
				}
				// Also true when no input variable exists at all, so the error shows whenever a
				// hysteresis item has nothing to link to.
				if(hys.ECUDataTypeToUse == null)
				{
					MessageBox.Show("Missing bMultiInputVariable Type for bMultiInputHysteresis Type. Contact GALRILOR", "Fatal Error", MessageBoxButtons.OK, MessageBoxIcon.Error); 
				}
			}
			return rc;
		}

		/// <summary>
		/// Removes a variable from this node
		/// </summary>
		/// <param name="adj">Variable to remove</param>
		public void DeleteAdjustable(AdjustableDataItem adj)
		{
			AdjustableItems.Remove(adj);
		}
		/// <summary>
		/// The first adjustable in this group, or null if there is none
		/// </summary>
		public AdjustableDataItem FirstAdjustable
		{
			get
			{
				AdjustableDataItem ret = null;
				if (ai.Count>0) ret = ai[0];
				return ret;
			}
		}
		/// <summary>
		/// Adds an ECU variable for "adjusting" to this node
		/// </summary>
		/// <param name="adj">Variable to add</param>
		/// <returns></returns>
		public int AddAdjustable(AdjustableDataItem adj)
		{
			// Sets the back-reference before adding, so the item can find its folder as soon as it
			// is in the collection.
			adj.ParentFolder = this;
			return AdjustableItems.Add(adj);
		}

		int folderid;
		/// <summary>
		/// Unique ID for a screen on the Wolf ECU
		/// </summary>
		public int FolderID
		{
			get {return folderid;}
			set {folderid=value;}
		}
		int m_depth;
		/// <summary>
		/// How far deep in the tree. -1 if at the root.
		/// </summary>
		public int Depth
		{
			get { return m_depth; }
		}

		public WolfTreeNode(int depth, string name, string address, string visibility, string versionfrom, string strForm):base(name)
		{
			m_depth = depth;
			Text=name;
			strFolderID=address;
			FormName=strForm;
			Tag = name;
			if (strFolderID.Length!=0)
			{
				try
				{
					strFolderID = strFolderID.ToUpper();
					// Only the "0X" prefix picks base 16, so "0x1A" parses as hex and "26" as
					// decimal; ToUpper runs first so a lowercase "0x" is found too. Values past
					// 65535 or unparsable text throw and are swallowed, leaving FolderID at 0.
					folderid = Convert.ToUInt16(strFolderID,strFolderID.IndexOf("0X")!=-1?16:10);
				}
				catch{}
			}
			strVersionFrom = versionfrom;
		}

		public WolfTreeNode(string name):base(name)
		{
			Text=name;
		}
		/// <summary>
		/// Searches the TreeNodes for a data table with the given title
		/// </summary>
		/// <param name="strName">Search string</param>
		/// <param name="Row">Row that it was found in</param>
		/// <returns>Our entry or null</returns>
		public AdjustableDataItem FindControlName(string strName, out int Row)
		{
			AdjustableDataItem ret=null;
			Row = -1;
			for (int row=0;row<AdjustableItems.Count;row++)
			{
				AdjustableDataItem item = AdjustableItems[row];
				// Match is case-insensitive and returns the first hit; Row stays -1 when none is
				// found.
				if (strName.ToUpper()==item.ControlName.ToUpper())
				{
					ret = item;
					Row = row;
					break;
				}
			}

			return ret;
		}

		/// <summary>
		/// Gets the full path to our folder, from the root down to this node
		/// </summary>
		/// <returns>string, the folder names joined by " >> "</returns>
		public string GetFolderPath()
		{
			TreeNode f = this;
			String str = f.Text;
			// Walks up to the root, adding each parent in front, so a node C under B under A gives
			// "A >> B >> C".
			while (f.Parent != null)
			{
				string past = f.Parent.Text + " >> ";
				str = past + str;
				f = f.Parent;
			}                       

			return str;
		}

		/// <summary>
		/// Updates the display name to show the new alias from Config File
		/// </summary>
		/// <param name="editValue"></param>
		internal void UpdateDisplayName(string editValue)
		{
			if (editValue != null && editValue.Length > 0)
			{
				// Tag holds the name given at construction and is never changed here, so repeated
				// alias edits always start from the original name rather than from an earlier
				// alias.
				string parsedName = (string)this.Tag;
				// The regex drops every character that is not A-Z, 0-9 or a brace, so the parsed
				// name keeps only upper-case letters and digits; "Fuel Map 2" becomes "FM2".
				parsedName = removeLowerCaseRegex.Replace(parsedName, "");
				this.Text = String.Format("{0} ({1})", editValue, parsedName);
			}
			else
			{
				// An empty or null alias restores the original name from Tag.
				this.Text = (string)this.Tag;
			}

		}
	}
}
