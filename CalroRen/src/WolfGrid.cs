using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using PribeRa;

using C1.Win.C1FlexGrid;

namespace CalroRen
{
	/// <summary>
	/// Grid for one tree node's items. A table node is shown as a value grid. Any other node is
	/// shown as one row per item: names in column 0, the value in column 1 and a read-only column
	/// 2.
	/// </summary>
	public class WolfGrid : C1FlexGrid
	{
		private System.ComponentModel.Container components = null;
		private const string strTop = "topsidec";
		private const string strGrey = "greycell";
		private const string strBlue = "bluecell";
		private const string strHeading = "headingc";
		private const string strData = "datac";
		private const string strRTDData = "rtddata";
		private const string strCurrent = "Current";
		/// <summary>
		/// Heights in pixels returned by GetGridHeight when the grid holds a 3D graph, or has no
		/// first item. The small one is used on screens 800 pixels high or less.
		/// </summary>
		private const int smallSize = 222;
		private const int regSize = 320;
		//Keeps track of which node in the tree we are currently on

		private WolfTreeNode wtn = null;
		private bool bSmallGrid = false;

		public WolfTreeNode CurrentNode
		{
			set {wtn = value;}
		}

		public bool SmallGrid
		{
			set {bSmallGrid = value;}
		}

		private bool so = false;
		private bool m_bColour = true;

		//In multiple input mode, do we want
		//to scroll along the grid ON or OFF (focus on rows)

		public bool ScrollOn
		{
			get {return so;}
			set {so = value;}
		}

		private bool ol = false;

		public bool Online
		{
			get {return ol;}
			set {ol = value;}
		}

		//Event to tell the TabPage that we've changed the grid
		public delegate void GridDataChanged(AdjustableDataItem wa, bool checkMultiInputTypes);
		/// <summary>
		/// Static events are shared by every WolfGrid instance. A handler attached once receives
		/// changes from all grids.
		/// </summary>
		public static event GridDataChanged OnAfterGridChange;

		//Event to tell the main object to send a packet when it can
		public delegate void addToQueue(ushort offset, byte[] data);
		/// <summary>
		/// Must have a subscriber before any edit is made, because it is invoked without a null
		/// check. Each call carries one block of at most 32 bytes, written at the given ECU offset.
		/// </summary>
		public static event addToQueue OnAddToQueue;

		//Event to say that we've changed the grid (so need to refresh)
		public delegate void sendRefresh();
		/// <summary>
		/// Also invoked without a null check, after every batch of queued packets.
		/// </summary>
		public static event sendRefresh SendRefresh;

		private string f = null;
		public string Folder
		{
			set{f = value;}
			get{return f;}
		}

		/// <summary>
		/// Local 64K image of ECU memory. Only lambda map edits in AdjustItems write to it, and the
		/// lambda interpolators read it to decide whether a half of a span is filled.
		/// </summary>
		private byte[] mainMap = new byte[65536];
		public byte[] MAP
		{
			get{return mainMap;}
		}

		
		//Handling mouse wheel directly cause the scroll bars not fast enough.
		//Always use line instead of page
		protected override void OnMouseWheel(MouseEventArgs e)
		{
			// Some devices send wheel deltas smaller than one notch (120). Rounding them up to a
			// full notch in the same direction makes every event scroll at least one line.
			if (Math.Abs(e.Delta) < 120)
			{
				int deltaLine = Math.Sign(e.Delta) * 120;
				e = new MouseEventArgs(e.Button, e.Clicks, e.X, e.Y, deltaLine);
			}

			base.OnMouseWheel(e);
		}

		private int lastMouseRow = -1;

		private WolfAdjustables TuneTable_index = new WolfAdjustables();

		private System.Drawing.Font smallSanSerif = new System.Drawing.Font("Microsoft Sans Serif", 7.5F);
		private System.Drawing.Font largeSanSerif = new System.Drawing.Font("Microsoft Sans Serif", 10F);

		//for handling undo operations
		internal sealed class UndoTransaction: ArrayList
		{
			public void Add(ushort o, byte[] d) 
			{
				UndoItem ui = new UndoItem(o, d);
				base.Add(ui);
			}
			
		}

		internal sealed class UndoItem 
		{
			private ushort o;
			private byte[] d;
	
			public ushort Offset
			{
				get {return o;}
			}

			public byte[] Data
			{
				get {return d;}
			}

			public UndoItem(ushort offset, byte[] data)
			{
				o = offset;
				d = data;
			}
		
		}

		/// <summary>
		/// The static stack is wrapped, so all grids share one undo history. Ctrl+Z in any grid
		/// pops the most recent change made through any of them.
		/// </summary>
		private static Stack s = new Stack();
		private Stack undoStack = Stack.Synchronized(s);

		public WolfGrid()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			this.Rows.DefaultSize = 17;
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();

		}


		#endregion

		private RichTextBox helpText = null;

		private WolfChart2D wolf2D = null;
		private PribeRa.WolfRegistry wr = null;

		private frmMain Main = null;

		//Value of the cell when editing started (for relative edits)
		private string strStartEdit;
		private int startEditRow;
		private int startEditCol;

		/// <summary>
		/// Keeps the 2D chart's selected point in step with the grid column. ChangeGrid detaches
		/// this handler while rebinding DataSource, so the rebind does not push a transient
		/// selection.
		/// </summary>
		private void AfterGridSelChanged(object sender, C1.Win.C1FlexGrid.RangeEventArgs e)
		{
			wolf2D.AfterGridSelChanged(ColSel);		
		}

		/// <summary>
		/// Must be called once, before the grid receives input or ChangeGrid. Most handlers
		/// dereference wtn, Main and the styles created here. Calling it twice attaches every
		/// handler twice.
		/// </summary>
		public void Initialize(RichTextBox rtb, WolfChart2D wolf2D, frmMain main, PribeRa.WolfRegistry wr)
		{
			helpText = rtb;
			this.wolf2D = wolf2D;
			Main = main;
			this.wr = wr;
			System.Windows.Forms.ContextMenu cm = new System.Windows.Forms.ContextMenu();
			cm.MenuItems.Add("Copy Text", new System.EventHandler(this.OnCopyText));
			this.ContextMenu = cm;

			OwnerDrawCell += new OwnerDrawCellEventHandler(OnOwnerDrawCell);
			SetupEditor += new C1.Win.C1FlexGrid.RowColEventHandler(this.OnSetupEditor);
			this.DoubleClick += new System.EventHandler(this.OnDoubleClick);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnKeyDown);
			this.AfterEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.GridAfterEdit);
			this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnMouseDown);
			this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.OnKeyUp);
			this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnKeyPress);
			this.ValidateEdit += new C1.Win.C1FlexGrid.ValidateEditEventHandler(this.GridValidateEdit);
			this.Leave += new System.EventHandler(this.OnLeave);
			this.StartEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.OnStartEdit);
			BeforeRowColChange += new C1.Win.C1FlexGrid.RangeEventHandler(this.BeforeSelChanged);

		    // Screens 800 pixels high or less get the compact row height and fonts for 3D tables,
		    // chosen in ChangeGrid and colourCell.
		    if (System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height <= 800)
		    {
				bSmallGrid = true;
			}



			//Set the grid properties

			FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
			DrawMode = C1.Win.C1FlexGrid.DrawModeEnum.OwnerDraw;

			AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
			AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;


			
			// Styles are created only when missing, so a second Initialize does not replace named
			// styles that are already set up. If a name already exists, its field stays null and
			// ChangeGrid's font assignment throws.
			if (!Styles.Contains(strTop))
			{
				csTop = this.Styles.Add(strTop);
				csTop.TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
			}
			if (!Styles.Contains(strGrey))
			{
				csGrey = this.Styles.Add(strGrey);
				csGrey.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(236)), ((System.Byte)(233)), ((System.Byte)(216)));
				csGrey.TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.RightCenter;
				csGrey.Border.Color = Color.Black;
			}
			if (!this.Styles.Contains(strBlue))
			{
				csBlue = this.Styles.Add(strBlue);
				csBlue.BackColor = System.Drawing.Color.SteelBlue;
				csBlue.TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
			}
			if (!this.Styles.Contains(strHeading))
			{
				csHeading = Styles.Add(strHeading);
				csHeading.TextEffect = TextEffectEnum.Flat;
				csHeading.TextAlign = TextAlignEnum.CenterCenter;
			}
			if (!Styles.Contains(strData))
			{
				csData = Styles.Add(strData);
				csData.TextAlign = TextAlignEnum.CenterCenter;
				csData.Border.Color = Color.Black;
			}
			if (!Styles.Contains(strRTDData))
			{
				csRTDData = Styles.Add(strRTDData);
				csRTDData.TextAlign = TextAlignEnum.LeftCenter;
				csRTDData.Border.Color = Color.Black;
			}
			if (!Styles.Contains(strCurrent))
			{
				csCurrent = Styles.Add(strCurrent);
				csCurrent.TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
				csCurrent.BackColor = System.Drawing.Color.White;
			}
			if (!Styles.Contains("Trace"))
			{
				csTrace = Styles.Add("Trace");
				csTrace.TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
				csTrace.BackColor = System.Drawing.Color.Gray;
			}


		}

		/// <summary>
		/// Commits any open editor when focus leaves, so a half-typed value does not stay only in
		/// the editor.
		/// </summary>
		private void OnLeave(object sender, System.EventArgs e)
		{
			FinishEditing(true);
		}

		CellStyle csTop;
		CellStyle csData;
		CellStyle csRTDData;
		CellStyle csBlue;
		CellStyle csGrey;
		CellStyle csCurrent;
		CellStyle csHeading;
		CellStyle csTrace;

		private int defaultColumnWidth;
		private int defaultRowHeight;

		/// <summary>
		/// Draws a 2-pixel black frame inside the current cell, in place of the disabled focus
		/// rectangle. All other cells use the default drawing.
		/// </summary>
		public void OnOwnerDrawCell(object sender, C1.Win.C1FlexGrid.OwnerDrawCellEventArgs e)
		{
			if((e.Row == this.Row) && (e.Col == this.Col))
			{
				Pen blackPen = new System.Drawing.Pen(System.Drawing.Color.Black, 2);

				e.DrawCell(DrawCellFlags.All);
				e.Graphics.DrawRectangle(blackPen,e.Bounds.Left +1, e.Bounds.Top +1,
					e.Bounds.Right - e.Bounds.Left -3,e.Bounds.Bottom - e.Bounds.Top -3);
				e.Handled = true;
			}
		}

		/// <summary>
		/// This function refreshes the entire grid
		/// </summary>

		public void RefreshGrid(bool bColour)
		{
			this.SuspendLayout();
			m_bColour = bColour;
			if (csCurrent != null)
			{
				if (m_bColour)
				{
					csCurrent.BackColor = System.Drawing.Color.White;
				}
				else
				{
					csCurrent.BackColor = System.Drawing.Color.Cyan;
				}
			}
			//If there are no axes, then return

			if (wtn == null || wtn.AdjustableItems.Count == 0)
				return;

			//Otherwise grab the first item (our representative)

			AdjustableDataItem wa = wtn.FirstAdjustable;

			//for speed (we won't update the grid as each cell is updated
			
			Redraw = false;
			if (bColour)
			{
				for (int i = 1; i < Rows.Count; i++)
				{
					for (int j = 1; j < Cols.Count; j++)
					{
						colourCell(i, j, wa);
						
					}
				}
			}
			else
			{
				for (int i = 1; i < Rows.Count; i++)
				{
					for (int j = 1; j < Cols.Count; j++)
					{
						NocolourCell(i, j, wa);
						
					}
				}

			}
			this.ResumeLayout();
			//Refresh the control at the end

			Redraw = true;
		}
		/// <summary>
		/// Only the runtime-data folder (FolderID 0xFFFF) is filled here. Row i shows the i-th
		/// item: the formatted value in column 1 and the raw integer in column 2. Every item's Tag
		/// must be a RuntimeDataItem.
		/// </summary>
		public void RefreshRTD(byte[] readArea)
		{
			if (wtn == null)
				return;
			if (wtn.FolderID != 0xFFFF)
				return;
			int i = 1;

			foreach(AdjustableDataItem wa in wtn.AdjustableItems)
			{
				UInt32 rawValue=0;
				RuntimeDataItem rdi = (RuntimeDataItem)wa.Tag;
				string value = rdi.RTDataType.FormattedValue(readArea, ref rawValue);
				this[i,1] = value;
				this[i++,2] = rawValue.ToString();
			}
			

		}

		public void ChangeGrid(WolfTreeNode wtn, bool requiresResize)
		{
			ChangeGrid(wtn, null, requiresResize);
		}

		/// <summary>
		/// Rebinds the grid to a node and rebuilds headers, styles and sizes. boostValues, when
		/// given, needs at least yAxis.Count entries. Entry i-1 is appended to row heading i.
		/// </summary>
		public void ChangeGrid(WolfTreeNode wtn, double[] boostValues, bool requiresResize)
		{
			this.SuspendLayout ();
		    if (bSmallGrid && wtn.FirstAdjustable.Is3DGraph)
		    {
		    	this.Rows.DefaultSize = 14;
				this.csTop.Font = this.csData.Font = this.csRTDData.Font = this.csBlue.Font = this.csGrey.Font = this.csHeading.Font = this.csCurrent.Font = this.csTrace.Font = new Font("Microsoft Sans Serif", 8F);
			}
			else
			{
		    	this.Rows.DefaultSize = 17;
				this.csTop.Font = this.csData.Font = this.csRTDData.Font = this.csBlue.Font = this.csGrey.Font = this.csHeading.Font = this.csCurrent.Font = this.csTrace.Font = new Font("Microsoft Sans Serif", 10F);        	
			}

			AfterSelChange -= new C1.Win.C1FlexGrid.RangeEventHandler(AfterGridSelChanged);
			this.DataSource=wtn.DataTable;
			AfterSelChange += new C1.Win.C1FlexGrid.RangeEventHandler(AfterGridSelChanged);
			AdjustableDataItem wa = wtn.FirstAdjustable;

			//
			// Ensure that there are headers when required
			//
			
			this.Rows.Fixed = (wa.xAxis == null) ? 0 : 1;
			this.Cols.Fixed = (wa.yAxis == null) ? 0 : 1;

			//The important stuff here is to set the cell ranges styles.

			//By default start out with 0,0 to Rows.Count-1,Cols.Count-1

			AllowResizing = C1.Win.C1FlexGrid.AllowResizingEnum.None;
			
			CellRange cr = this.GetCellRange(0, 0, Rows.Count - 1, Cols.Count-1);
			cr.Style = csTop;
			
			if (wtn.FirstAdjustable.IsTable)
			{
				GridAxis xAxis = wa.xAxis;
				GridAxis yAxis = wa.yAxis;
				// Multi-input tables may show a different axis than their own, so the substitute
				// axes are used for the heading text and the row labels.
				if (wa.IsMulti3DInputAxis || wa.IsMulti2DInputAxis)
				{
				 	if (wa.xAxisToUse!=null)
				 		xAxis=wa.xAxisToUse;
				 	if (wa.yAxisToUse != null)
				 		yAxis=wa.yAxisToUse;
				}
				
				string axisString = "";
				if (xAxis.Text.Length != 0 && yAxis.Text.Length != 0)
					axisString = xAxis.Text + "/" + yAxis.Text;
				else if (xAxis.Text.Length != 0)
					axisString = xAxis.Text;
				string strBoost = string.Empty;

				if (boostValues != null && boostValues.GetLength(0) > 0)
				{
					this[0,0] = axisString + " | Boost (psi)";
				}
				else
				{
					this[0,0] = axisString;
				}

				// Row headings are filled bottom-up: row 1 gets the last y value and row Count
				// gets the first. The table therefore shows the highest axis value at the top.
				// GetRowFromHeadingMatch relies on values falling as the row number grows.
				for (int i = yAxis.Count; i > 0; i--)
				{
					if (boostValues != null && boostValues.GetLength(0) > 0)
					{
						// Each row heading becomes like "  800     |     12.5". FormatRowName
						// later splits on '|' to get the number back.
						strBoost = string.Format("     |{0,9:N1}", boostValues[i-1]);
					}
					this[i, 0] = string.Format("{0,5}", yAxis.Data[yAxis.Count - i]) + strBoost;
				}

				this.AutoSizeCols(0, 0, 0);
				int w = this.Cols[1].Width;

				//Fill in the data

				for (int i = 1; i < Rows.Count; i++)
				{
					for (int j = 1; j < Cols.Count; j++)
					{
						colourCell(i, j, wa);
					}
				}

				this.AutoSizeCols(0, 1, Rows.Count-1, Cols.Count-1, -5, C1.Win.C1FlexGrid.AutoSizeFlags.IgnoreHidden);
				// The autosized cell size is saved as the minimum. UpdateCellsToFillGrid only
				// stretches cells when the grid is larger than this size times the visible count.
				this.defaultColumnWidth = this.Cols[1].WidthDisplay; 
				this.defaultRowHeight = this.Rows[1].HeightDisplay; 
			}
			else
			{
				csHeading = Styles[strHeading];

				CellRange crHeading = this.GetCellRange(0, 0, 0, Cols.Count-1);
				crHeading.Style = csHeading;
		
				Cols[0].AllowEditing = false;
				
				CellRange crGrey = this.GetCellRange(0, 0, Rows.Count-1, 0);
				crGrey.Style = csGrey;
		
				CellRange crData = this.GetCellRange(1, 1, Rows.Count-1, 1);
				crData.Style = wtn.FirstAdjustable.IsRTD ? csRTDData : csData;
		
				Cols[2].AllowEditing = false;
				
				CellRange crBlue = this.GetCellRange(1, 2, Rows.Count-1, 2);
				crBlue.Style = csBlue;
				crBlue.Style.Border.Color = Color.Black;

				// Rows.Count - 1 must equal the number of adjustable items, because item i is
				// shown on row i+1.
				for (int i = 0;i < Rows.Count - 1; i++)
				{
					int count = wtn.AdjustableItems[i].ECUDataType.Count;
					if(count > 0)
					{
						CellStyle csType = null;
						// Styles are keyed by the runtime type name of the list data type. Two
						// items with the same type share one combo list, built from whichever item
						// was seen first.
						string styleName = wtn.AdjustableItems[i].ECUDataType.GetType().ToString();

						if(!Styles.Contains(styleName))
						{
							// The style for this list of values doesn't exist
							// so we need to create it here.
							csType = Styles.Add(styleName);
							csType.DataType = typeof(string);

							string[] items = new string[count];

							IDictionaryEnumerator myEnumerator = wtn.AdjustableItems[i].ECUDataType.GetEnumerator();
							while (myEnumerator.MoveNext())
							{
								// Each entry's Index gives its slot in the combo list. An index at
								// or beyond Count is reported and left out, and that slot stays
								// null.
								HashData hd = myEnumerator.Value as HashData;

								if (hd != null)
									if (hd.Index < count)
									{
										items[hd.Index] = myEnumerator.Key.ToString();
									}
									else
									{
										MessageBox.Show("Invalid Index " + hd.Index.ToString() + " for " + myEnumerator.Key.ToString());
									}
							}

							string s = "";
							for(int j=0;j<count;j++)
							{
								if(j != 0)
									s = s + "|" + items[j];
								else
									s = items[j];
							}

							csType.ComboList = s;
							csType.TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
						}
						else
						{
							// The style for this ComboList already exists so
							// we can just grab it out of the StyleCollection
							csType = Styles[styleName];
						}

						CellRange crType = this.GetCellRange(i+1, 1);
						crType.Style = csType;
					}
				}

			}
			//Initially the selection is always on the first cell

			Select(0, 0);

			
			// Stretching to fill happens only on first load. Later calls only add 3 pixels to
			// every row, so repeated calls grow the rows each time.
			if (requiresResize) // Only for loading
			{
				UpdateCellsToFillGrid();
			}
			else
			{
				for (int i=1; i < Rows.Count; i++)
				{
					C1.Win.C1FlexGrid.Row r = this.Rows[i];
					r.HeightDisplay = r.HeightDisplay + 3;
				}
			}
		    this.ResumeLayout();

		}

		/// <summary>
		/// Spreads the spare width and height evenly over the visible cells. Example: 600 pixels of
		/// free width and 8 visible columns give each visible column 75 pixels. If no column or no
		/// row is visible and the grid is larger than the default, the division throws.
		/// </summary>
		public void UpdateCellsToFillGrid()
		{
		    int colWidth = this.Cols[0].WidthDisplay;
		    int totalWidth = this.Size.Width - colWidth;
		    int firstVisibleIndex = 0;
			int visibleCols = 0;
		    visibleCols = GetVisibleColumnCount(out firstVisibleIndex);

		    int gridWidth = this.defaultColumnWidth * visibleCols;
		    if (gridWidth < totalWidth)
		    {
		    	int newWidth = totalWidth / visibleCols;
		    	// Starts at column 2, so column 1 keeps its autosized width even though it is
		    	// counted in visibleCols.
		    	for (int i = 2; i < this.Cols.Count; i++)
		    	{
		            if (this.Cols[i].Visible) this.Cols[i].WidthDisplay = newWidth;
		        }
		    }

		    int rowHeight = this.Rows[0].HeightDisplay;
		    int totalHeight = this.Size.Height - rowHeight;
		    int firstVisibleIndexRow = 0;
			int visibleRows = 0;
		    visibleRows = this.GetVisibleRowCount(out firstVisibleIndexRow);
		    int gridHeight = defaultRowHeight * visibleRows;
		    if (gridHeight < totalHeight)
		    {
		    	int newHeight = totalHeight / visibleRows;
		    	for (int i = 1; i < this.Rows.Count; i++)
		    	{
		            if (this.Rows[i].Visible)
		            {
		                this.Rows[i].HeightDisplay = newHeight;
		            }
		        }
		    }
		}

		private int GetVisibleColumnCount(out int firstVisibleIndex)
		{
			int count = 0;
			firstVisibleIndex = -1;

            for (int i = 1; i < this.Cols.Count; i++)
            {
		        if (this.Cols[i].Visible)
		        {
                    firstVisibleIndex = firstVisibleIndex == -1 ? i : firstVisibleIndex;
		        	count++;
		        }
            }
            return count;
        }

        private int GetVisibleRowCount(out int firstVisibleIndex)
		{
		    int count = 0;
		    firstVisibleIndex = -1;

            for (int i = 1; i < this.Rows.Count; i++)
            {
		        if (this.Rows[i].Visible)
		        {
		            firstVisibleIndex = firstVisibleIndex == -1 ? i : firstVisibleIndex;
		        	count++;
		        }
            }
            return count;
        }

		/// <summary>
		/// Recolours one cell and refits the grid. The handler is detached and reattached so it is
		/// attached exactly once, even after repeated calls.
		/// </summary>
		public void ChangeGrid_FuelMap(WolfTreeNode wtn, int rows, int cols)
		{
			AfterSelChange -= new C1.Win.C1FlexGrid.RangeEventHandler(this.AfterGridSelChanged);
			AfterSelChange += new C1.Win.C1FlexGrid.RangeEventHandler(this.AfterGridSelChanged);
			AdjustableDataItem wa = wtn.FirstAdjustable;

			colourCell(rows, cols, wa);
			UpdateCellsToFillGrid();
		}

		public float ZValue
		{
			get {return z;}
		}

/*********************************************************

		Function to handle the highlighting of the
		current cell kept in track by the main UI

*********************************************************/

		

		public void frmGrid_HighlightCurrent(PribeRa.RuntimeDataValues wcrtd)
		{
			if(wtn == null)
				return;

			AdjustableDataItem wa = wtn.FirstAdjustable;

			if (wa == null)
				return;

			if (wa.IsTable)
			{

				//First find the column to use
				
                try
                {
				    // A failed heading lookup, such as a non-numeric heading, leaves the marker
				    // where it was instead of throwing into the runtime update.
				    wtn.CurrentCol = FindCol(wa, wcrtd);

                }
                catch(Exception)
                {
                    return;
                }
    
				if (wtn.CurrentCol == -1)
					return;

				wtn.CurrentRow = FindRow(wa, wcrtd.Load);
				
				// Check that we are visible, so if visible scroll and select, else just highlight cell

				int gap = RightCol - LeftCol;

				// In scroll mode, the view shifts by half its width when the live column comes
				// within two columns of either edge. The left column is kept at 1 or more.
				if (ScrollOn)
				{
					
					int pos = 1;
					if ((RightCol - wtn.CurrentCol) < 2)
					{
						pos = LeftCol + (gap/2);
						if (pos + gap/2 > Cols.Count-1)
							pos = Cols.Count-1;
						LeftCol = pos;
					}
					else if ((wtn.CurrentCol - LeftCol)  < 2)
					{
						pos = LeftCol - (gap/2);
						if (pos < 1)
							pos = 1;
						LeftCol = pos;
					}

					Select(wtn.CurrentRow, wtn.CurrentCol);
				}

				//See if the current column is different from the one we've got

				
				if (wtn.CurrentRow != wtn.LastRow || wtn.CurrentCol != wtn.LastCol || wtn.StateChanged || wtn.ForceSample)
				{
					//Restore the old ones (as long as we are not at the top corner!)

					if (wtn.LastRow != -1 && wtn.LastCol != -1)
					{
						colourCell(wtn.LastRow, wtn.LastCol, wa);
						wtn.StateChanged = false;
						wtn.ForceSample = false;

						switch (ts)
						{
							case(TraceState.TRACE_ON):
								// Trace on: the new cell and a Bresenham line back to the previous
								// cell turn grey. Fast movement therefore leaves a continuous
								// trail instead of isolated cells.
								greyCell(wtn.CurrentRow, wtn.CurrentCol);

								//Ok, so let's interpolate between them (only in trace mode - off or on)

								InterpolateLine(wtn, wtn.LastCol, wtn.LastRow, wtn.CurrentCol, wtn.CurrentRow);

								break;
							case(TraceState.TRACE_OFF):
							// Off and hold both move a single white marker. The previous cell gets
							// back the style saved when it was marked, and z takes the numeric
							// value under the marker.
							case(TraceState.TRACE_HOLD):
								restoreOldCellStyle(wtn.LastRow, wtn.LastCol);
								saveNewCellStyle(wtn.CurrentRow, wtn.CurrentCol);
								whiteCell(wtn.CurrentRow, wtn.CurrentCol);
								z = float.Parse(this[wtn.CurrentRow, wtn.CurrentCol].ToString());
								break;
						}
						
						
					}


					//Because of a AfterRow/ColumnChange event, need to set LastCol if it's the first time
					
					if (wtn.LastCol == -1 && wtn.LastRow == -1)
					{
						wtn.ForceSample = true;

					}

					wtn.LastCol = wtn.CurrentCol;
					wtn.LastRow = wtn.CurrentRow;
				}
			}
		}

		public float ZValue_FuelMap
		{
			get {return z_FuelMap;}
		}

			

		/// <summary>
		/// Variant for the fuel map. The marker is restyled on every call instead of only on
		/// movement, and trace mode greys the current cell without drawing the line to the previous
		/// one. z_FuelMap is reset to 0 each call, so it is non-zero only in off or hold mode.
		/// </summary>
		public void frmGrid_HighlightCurrent_FuelMap(PribeRa.RuntimeDataValues wcrtd)
		{
			if(wtn == null)
				return;

			AdjustableDataItem wa = wtn.FirstAdjustable;

			if (wa == null)
				return;

			if (wa.IsTable)
			{

				//First find the column to use
				
				wtn.CurrentCol = FindCol(wa, wcrtd);

				if (wtn.CurrentCol == -1)
					return;


				wtn.CurrentRow = FindRow(wa, wcrtd.Load);
				
				// Check that we are visible, so if visible scroll and select, else just highlight cell

				int gap = RightCol - LeftCol;

				if (ScrollOn)
				{
					
					int pos = 1;
					if ((RightCol - wtn.CurrentCol) < 2)
					{
						pos = LeftCol + (gap/2);
						if (pos + gap/2 > Cols.Count-1)
							pos = Cols.Count-1;
						LeftCol = pos;
					}
					else if ((wtn.CurrentCol - LeftCol)  < 2)
					{
						pos = LeftCol - (gap/2);
						if (pos < 1)
							pos = 1;
						LeftCol = pos;
					}

					Select(wtn.CurrentRow, wtn.CurrentCol);
				}
	
				//Restore the old ones (as long as we are not at the top corner!)

				wtn.StateChanged = false;
				wtn.ForceSample = false;
				z_FuelMap = 0;

				switch (ts)
				{
					case(TraceState.TRACE_ON):
						greyCell(wtn.CurrentRow, wtn.CurrentCol);

						//Ok, so let's interpolate between them (only in trace mode - off or on)

						int startRow = (wtn.CurrentRow<wtn.LastRow)?wtn.CurrentRow:wtn.LastRow;
						int endRow = (wtn.CurrentRow<wtn.LastRow)?wtn.LastRow:wtn.CurrentRow;

						int startCol = (wtn.CurrentCol<wtn.LastCol)?wtn.CurrentCol:wtn.LastCol;
						int endCol = (wtn.CurrentCol<wtn.LastCol)?wtn.LastCol:wtn.CurrentCol;

						break;
					case(TraceState.TRACE_OFF):
					case(TraceState.TRACE_HOLD):
						restoreOldCellStyle(wtn.LastRow, wtn.LastCol);
						saveNewCellStyle(wtn.CurrentRow, wtn.CurrentCol);
						whiteCell(wtn.CurrentRow, wtn.CurrentCol);
						z_FuelMap = float.Parse(this[wtn.CurrentRow, wtn.CurrentCol].ToString());
						break;
				}
					
				//Because of a AfterRow/ColumnChange event, need to set LastCol if it's the first time
					
				if (wtn.LastCol == -1 && wtn.LastRow == -1)
				{
					wtn.ForceSample = true;

				}

				wtn.LastCol = wtn.CurrentCol;
				wtn.LastRow = wtn.CurrentRow;
			}
		}
		public float ZValue_MCO
		{
			get {return z_MCO;}
		}

		/// <summary>
		/// Variant for tables whose axes are chosen by the xaxis/yaxis codes. wtn_new and wa_new
		/// describe that table, but styles are saved and restored through this grid's own wtn.
		/// </summary>
		public void frmGrid_HighlightCurrent_MCO(PribeRa.RuntimeDataValues wcrtd, WolfTreeNode wtn_new, uint xaxis, uint yaxis, AdjustableDataItem wa_new, GridAxis gax)
		{
			if(wtn_new == null)
				return;

			AdjustableDataItem wa = wtn_new.FirstAdjustable;

			if (wa == null)
				return;

			if (wa.IsTable)
			{
				//First find the column to use
				
				wtn_new.CurrentCol = FindCol_MCO(wa_new, wcrtd, gax, xaxis);

				if (wtn_new.CurrentCol == -1)
					return;


				wtn_new.CurrentRow = FindRow_MCO(wa_new, wcrtd, yaxis);
				
				// Check that we are visible, so if visible scroll and select, else just highlight cell

				int gap = RightCol - LeftCol;

				if (ScrollOn)
				{
					
					int pos = 1;
					if ((RightCol - wtn_new.CurrentCol) < 2)
					{
						pos = LeftCol + (gap/2);
						if (pos + gap/2 > Cols.Count-1)
							pos = Cols.Count-1;
						LeftCol = pos;
					}
					else if ((wtn_new.CurrentCol - LeftCol)  < 2)
					{
						pos = LeftCol - (gap/2);
						if (pos < 1)
							pos = 1;
						LeftCol = pos;
					}

					Select(wtn_new.CurrentRow, wtn_new.CurrentCol);
				}

				if (wtn_new.CurrentRow != wtn_new.LastRow || wtn_new.CurrentCol != wtn_new.LastCol || wtn_new.StateChanged || wtn_new.ForceSample)
				{
					//Restore the old ones (as long as we are not at the top corner!)

					if (wtn_new.LastRow != -1 && wtn_new.LastCol != -1)
					{
						wtn_new.StateChanged = false;
						wtn_new.ForceSample = false;


						switch (ts)
						{
							case(TraceState.TRACE_ON):
								greyCell(wtn_new.CurrentRow, wtn_new.CurrentCol);

								//Ok, so let's interpolate between them (only in trace mode - off or on)

								InterpolateLine(wtn_new, wtn_new.LastCol, wtn_new.LastRow, wtn_new.CurrentCol, wtn_new.CurrentRow);

								break;
							case(TraceState.TRACE_OFF):
							case(TraceState.TRACE_HOLD):
								restoreOldCellStyle(wtn_new.LastRow, wtn_new.LastCol);
								saveNewCellStyle(wtn_new.CurrentRow, wtn_new.CurrentCol);
								whiteCell(wtn_new.CurrentRow, wtn_new.CurrentCol);
								z_MCO = float.Parse(this[wtn_new.CurrentRow, wtn_new.CurrentCol].ToString());
								break;
						}
						
						
					}


					//Because of a AfterRow/ColumnChange event, need to set LastCol if it's the first time
					
					if (wtn_new.LastCol == -1 && wtn_new.LastRow == -1)
					{
						wtn_new.ForceSample = true;
					}

					wtn_new.LastCol = wtn_new.CurrentCol;
					wtn_new.LastRow = wtn_new.CurrentRow;
				}
			}
		}

		public float Z_TuneValue
		{
			get {return z_Tune;}
		}


		private int Col_SelfTune;
		private int Row_SelfTune;

		private float z = 0;
		private float z_FuelMap = 0;
		private float z_MCO = 0;
		private float z_Tune = 0;
		/// <summary>
		/// Returns the ECU address of the cell in wa_Fuel_Map under the live point, found through
		/// the self-tuning map. Column and row are made zero-based. A lookup result of -1 for the
		/// column returns 0. Row and column keep their last values when the table test fails.
		/// </summary>
		public int frmGrid_SelfTuning(WolfTreeNode wtn_SelfTune, AdjustableDataItem wa_SelfTune, PribeRa.RuntimeDataValues wcrtd, WolfTreeNode wtn_FuelMap, AdjustableDataItem wa_Fuel_Map)
		{
			if(wtn_SelfTune == null)
			{
				MessageBox.Show("Can't find Self Tuning Map to Trim!");
				return 0;
			}
			if(wa_SelfTune == null)
				return 0;

			if (wa_SelfTune.IsTable)
			{
				//First find the column to use
				Col_SelfTune = FindCol_FuelMap(wa_SelfTune, wcrtd, wtn_FuelMap);
				if (Col_SelfTune > 0)
					Col_SelfTune--;

				if (Col_SelfTune == -1)
					return 0;


				Row_SelfTune = FindRow_FuelMap(wa_SelfTune, wcrtd.Load, wtn_FuelMap);
				if (Row_SelfTune > 0)
					Row_SelfTune--;
			}
			return getOffset(wa_Fuel_Map, Row_SelfTune, Col_SelfTune);
		}	

		/***********************************************************
		 * Functions to handle highlighting the correct cell on the 
		 * WolfGrid
		 ***********************************************************/

		private void saveNewCellStyle(int row, int col)
		{
			CellStyle cs = this.GetCellStyle(row, col);
			wtn.SetStyle(row-1, col-1, cs);
		}

		private void greyCell(int row, int col)
		{
			CellRange crCurrent = this.GetCellRange(row, col);
			crCurrent.Style = csTrace;
		}

		private void whiteCell(int row, int col)
		{
			//Get a valid cell range for the MAP cell (note we don't need to save the style here, because it's already been done in the last traversal)

			CellRange crCurrent = this.GetCellRange(row, col);
			
			
			//Save the state of the cell so we can reinstate it when we leave it

			wtn.SetStyle(row-1, col-1, crCurrent.Style);

			// Now highlight the current, white to distinguish it from the others

			crCurrent.Style = csCurrent;
		}

		/// <summary>
		/// Row or column 0 is a header or the unset start position and is never restored. Failures
		/// are ignored so a stale position cannot stop the runtime update.
		/// </summary>
		private void restoreOldCellStyle(int row, int col)
		{
			//And restore the old ones

			if (row > 0 && col > 0)
			{
				try
				{
					CellRange crRestore = this.GetCellRange(row, col);
					CellStyle csRestore = wtn.GetStyle(row-1, col-1);

					if (csRestore != null)
					{
						crRestore.Style = csRestore;
					}
				}
				catch
				{
				}
			}
		}

		/// <summary>
		/// Greys every cell on the integer line between two cells, start and end included. Doubling
		/// dx and dy lets the error term stay in integers. Example: (1,1) to (4,2) greys (1,1),
		/// (2,1), (3,2), (4,2).
		/// </summary>
		private void InterpolateLine(WolfTreeNode wtn, int x1, int y1, int x2, int y2)
		{
			int dy = y2 - y1;
			int dx = x2 - x1;
			int stepx, stepy;

			if (dy < 0)
			{
				dy = -dy;
				stepy = -1;
			}
			else
				stepy = 1;
			if (dx < 0)
			{
				dx = -dx;
				stepx = -1;
			}
			else
				stepx = 1;
			
			dy <<= 1;
			dx <<= 1;


			greyCell(y1, x1);

			//Bresenham lines

			if (dx > dy) 
			{
				int fraction = dy - (dx >> 1);
				while (x1 != x2) 
				{
					if (fraction >= 0) 
					{
						y1 += stepy;
						fraction -= dx;
					}
					x1 += stepx;
					fraction += dy;
					greyCell(y1, x1);
				}
				
			} 
			else 
			{
				int fraction = dx - (dy >> 1);
				while (y1 != y2) 
				{
					if (fraction >= 0) 
					{
						x1 += stepx;
						fraction -= dy;
					}
					y1 += stepy;
					fraction += dx;
					greyCell(y1, x1);

				}      
			}	
		}

		//***********************************************************
		//Helpful function to find the current column, having
		//been passed the X axis, and the current load.
		//***********************************************************

		private int FindCol(AdjustableDataItem wa, PribeRa.RuntimeDataValues rtdValues)
		{
			double srch = 0;

			if (wa.xAxis is xRPM)
				srch = rtdValues.RPM;
			else if (wa.xAxis is xETemp)
				srch = rtdValues.EngTemp;
			else if (wa.xAxis is xLoad)
				srch = rtdValues.Load;
			else if (wa.xAxis is xATemp)
				srch = rtdValues.AirTemp;
			else if (wa.xAxis is xBattV)
				srch = rtdValues.Battery;
			else
			    return -1;

			return GetColumnFromHeadingMatch(srch);
		}
		public int FindCol_Fuel(AdjustableDataItem wa, PribeRa.RuntimeDataValues rtdValues)
		{
			double srch = 0;

			if (wa.xAxis is xRPM)
				srch = rtdValues.RPM;
			else if (wa.xAxis is xETemp)
				srch = rtdValues.EngTemp;
			else if (wa.xAxis is xLoad)
				srch = rtdValues.Load;
			else if (wa.xAxis is xATemp)
				srch = rtdValues.AirTemp;
			else if (wa.xAxis is xBattV)
				srch = rtdValues.Battery;
			else
				return -1;

			return GetColumnFromHeadingMatch(srch);
		}

		private int FindCol_MCO(AdjustableDataItem wa, PribeRa.RuntimeDataValues rtdValues, GridAxis gax, uint xaxis)
		{
			double srch = 0;

			// The axis class decides the runtime channel. The xaxis code chooses among channels
			// that share one axis class. A code not listed leaves the search value at 0, which
			// matches the first column.
			if (gax is xRPM32)
				srch = rtdValues.RPM;
			else if (gax is xTemp32)
			{
				if(xaxis == 22u)
				    srch = rtdValues.EngTemp;
				else if (xaxis == 23u)
				    srch = rtdValues.AirTemp;
			}
			else if (gax is xLoad32)
			{
				if(xaxis == 21u)
				    srch = rtdValues.TPOS;
				else
    				srch = rtdValues.Load;
            }
			else if (gax is xBattVolt32)
				srch = rtdValues.Battery;
			else if (gax is xPsi32)
				srch = rtdValues.Boost;
			else if (gax is xVSpeed32)
				srch = rtdValues.VehicleSpeed;
			else if (gax is xAD5Volt32)
			{
				if(xaxis == 24u)
				    srch = rtdValues.Oxygen;
				else
				    srch = rtdValues.Oxygen2;
			}
			else if (gax is xLambda32)
			{
				if(xaxis == 25u)
				    srch = rtdValues.AFR;
				else
				    srch = rtdValues.AFR2;
			}
			else if (gax is x100Int32)
			{
				if(xaxis == 35u)
					srch = rtdValues.Idle;
				else if(xaxis == 31u)
					srch = rtdValues.Duty;
				else if ((xaxis >= 37u && xaxis <= 42u) || xaxis == 59u || xaxis == 60u)
					srch = rtdValues.Outputs1;
			}
			else if (gax is xPM1024_32)
			{
				if((xaxis >= 1u && xaxis <= 13u) || xaxis == 61u || xaxis == 62u)
					srch = rtdValues.AuxHLOutputsHigh;
			}
			else if (gax is x64Int32)
				srch = rtdValues.NoiseCounter;
			else if (gax is xIgn32)
				srch = rtdValues.Ignition;
			else if (gax is x32mS32)
				srch = rtdValues.Injection;
			else
    			return -1;

			return GetColumnFromHeadingMatch(srch);
		}

		private int FindCol_FuelMap(AdjustableDataItem wa, PribeRa.RuntimeDataValues rtdValues, WolfTreeNode wtn_SelfTuning)
		{
			double srch = 0;
			int pos = 1;
			// Looks up only when this grid is showing the self-tuning node. Otherwise it returns
			// 1.
			if (wtn == wtn_SelfTuning)
			{
				if (wa.xAxis is xRPM)
					srch = rtdValues.RPM;
				else if (wa.xAxis is xETemp)
					srch = rtdValues.EngTemp;
				else if (wa.xAxis is xLoad)
					srch = rtdValues.Load;
				else if (wa.xAxis is xATemp)
					srch = rtdValues.AirTemp;
				else if (wa.xAxis is xBattV)
					srch = rtdValues.Battery;
				else
				    return -1;
	
				pos = GetColumnFromHeadingMatch(srch);
			}
			return pos;
		}

		//converts a load (or RPM) into a row and column into the grid

		private int GetColumnFromHeadingMatch(double searchVal)
		{
			int pos = 0;
			
			string hv = "";
			double hvd = 0;
			
			// Skips leading non-numeric headings, such as the axis title in column 0, so pos ends
			// one past the first numeric heading.
			do
			{
				hv = this[0, pos].ToString();
				pos++;
			}
			while (!(double.TryParse(hv, out hvd)));

			// Operator precedence makes this "hidden OR (greater AND not last)". Hidden columns
			// are always skipped, even at the end.
			while (!Cols[pos].Visible || searchVal > double.Parse(this[0, pos].ToString()) && pos < Cols.Count - 1)

			{
				pos++;
				hv = this[0, pos].ToString();
			}

			
			
			if (pos > 1)
			{
				int previousVisibleCol = FindPreviousVisibleCol(pos);
				string hv1 = this[0, previousVisibleCol].ToString();;
				hv = this[0, pos].ToString();;

				if (searchVal-double.Parse(hv1) < (double.Parse(hv) - searchVal))
					pos = previousVisibleCol;
			}

			return pos;
		}


		/// <summary>
		/// Returns the visible row whose label is nearest to searchVal. Labels fall from top to
		/// bottom, so the scan moves down while the search is below the label. The cleanupRowNames
		/// flag is not used in the body.
		/// </summary>
		private int GetRowFromHeadingMatch(double searchVal, bool cleanupRowNames = true)
		{
			int pos = 0;
			
			string hv = "";
			
			do
			{
				pos++;
				hv = FormatRowName(this[pos, 0].ToString());
			}
			while (!Rows[pos].Visible || searchVal < double.Parse(hv) && pos < this.Rows.Count - 1);
			
			if (pos > 1)
			{
				int previousVisibleRow = FindPreviousVisibleRow(pos);
				string hv1 = FormatRowName(this[previousVisibleRow, 0].ToString());
				
				if (double.Parse(hv1) - searchVal < searchVal - double.Parse(hv))
					pos = previousVisibleRow;
			}
			
			return pos;
		}

		/// <summary>
		/// Row labels may carry a boost suffix after '|'. Only the part before it is returned, so
		/// it can be parsed as a number.
		/// </summary>
		private string FormatRowName(string name)
		{
			double num;
			if(!Double.TryParse(name, out num))
			{
				// The Row names contains something like "6000|-0.1233"
				// We just need the number before the pipe, so strip out
				// everything after the pipe.

				string[] tokens = name.Split(new [] { '|' });
				return tokens[0].Trim();
			}

			return name;
		}

		//***********************************************************
		//Helpful function to find the current row, having
		//been passed the Y axis, and the current load.
		//***********************************************************

		private int FindRow(AdjustableDataItem wa, double load)
		{

			double srch = load;

			int inc = 1;
			if (wa.Is3DGraph)
				inc = GetRowFromHeadingMatch(srch);

			return inc;
		}

		public int FindRow_Fuel(AdjustableDataItem wa, double load)
		{
		
			double srch = load;

			int inc = 1;
			if (wa.Is3DGraph)
				inc = GetRowFromHeadingMatch(srch);

			return inc;

			
		}

		private int FindRow_MCO(AdjustableDataItem wa, PribeRa.RuntimeDataValues rtdValues, uint xaxis)
		{
		
			double srch = 0;


			// xaxis is a channel code chosen by the caller. Unlisted codes return -1 as the row.
			if(xaxis == 14u)
				srch = rtdValues.RPM;
			else if(xaxis == 22u)
				srch = rtdValues.EngTemp;
			else if(xaxis == 23u)
				srch = rtdValues.AirTemp;
			else if(xaxis == 21u)
				srch = rtdValues.TPOS;
			else if((xaxis == 15u) || (xaxis == 18u) || (xaxis == 19u))
				srch = rtdValues.Load;
			else if(xaxis == 28u)
				srch = rtdValues.Battery;
			else if(xaxis == 16u)
				srch = rtdValues.Boost;
			else if(xaxis == 20u)
				srch = rtdValues.VehicleSpeed;
			else if(xaxis == 24u)
				srch = rtdValues.Oxygen;
			else if(xaxis == 26u)
				srch = rtdValues.Oxygen2;
			else if(xaxis == 25u)
				srch = rtdValues.AFR;
			else if(xaxis == 27u)
				srch = rtdValues.AFR2;
			else if(xaxis == 35u)
				srch = rtdValues.Idle;
			else if(xaxis == 31u)
				srch = rtdValues.Duty;
			else if ((xaxis >= 37u && xaxis <= 42u) || xaxis == 59u || xaxis == 60u)
				srch = rtdValues.Outputs1;
			else if ((xaxis >= 1u && xaxis <= 13u) || xaxis == 61u || xaxis == 62u)
				srch = rtdValues.AuxHLOutputsHigh;
			else if(xaxis == 32u)
				srch = rtdValues.NoiseCounter;
			else if(xaxis == 30u)
				srch = rtdValues.Ignition;
			else if(xaxis == 29u)
				srch = rtdValues.Injection;
			else if (xaxis >= 44u && xaxis <= 58u)
				srch = rtdValues.Outputs2;
			else
				return -1;
			
			int inc = 1;
			inc = GetRowFromHeadingMatch(srch);

			return inc;

			
		}

		private int FindRow_FuelMap(AdjustableDataItem wa, double load, WolfTreeNode wtn_SelfTuning)
		{
		
			double srch = load;

			int inc = 1;
			if (wtn == wtn_SelfTuning)
			{
				if (wa.Is3DGraph)
					inc = GetRowFromHeadingMatch(srch);
			}
			return inc;			
		}

		/// <summary>
		/// Maps a value to a colour ramp by its share of (maxValue - minValue), scaled to 0..1490.
		/// Each band moves one channel by up to 225 from 15 toward 240 or back. Example: range 255
		/// and value 128 give 747. Red 15, green 240 and blue 240 - 157 = 83. The value is not
		/// offset by minValue. Zero range divides a float by 0, and unparsable text counts as 0.
		/// </summary>
		public  Color deriveCellColour(object cellData, int minValue, int maxValue)
		{
			byte red = (byte)240;
			byte green = (byte)15;
			byte blue = (byte)100;

			int range = maxValue;

			range -= minValue;

			double value;
			float r;
			if (!double.TryParse(cellData.ToString(), System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.CurrentCulture.NumberFormat, out value))
				value = 0;
			r = (float)value;
			r /= (float)range;

			r *= 1490;

			int c = (int)r;
			// The bands are: blue up, red down, green up, blue down, red up, green down. At 1265
			// and above, the result stays at (240, 15, 15).
			if (c < 140)
			{
				blue += (byte)c;
			}
			else
			{
				blue = (byte)240;
				if (c < 365)
				{
					red -= ((byte)(c - 140));
				}
				else
				{
					red = (byte)15;
					if (c < 590)
					{
						green += ((byte)(c - 365));
					}
					else
					{
						green = (byte)240;

						if (c < 815)
						{
							blue -= ((byte)(c - 590));
						}
						else
						{
							blue = (byte)15;

							if (c < 1040)
							{
								red += ((byte)(c - 815));
							}
							else
							{
								red = (byte)240;

								if (c < 1265)
								{
									green -= ((byte)(c - 1040));
								}
								else
								{
									green = (byte)15;
								}
							}
						}
					}
				}
			}
			return System.Drawing.Color.FromArgb((int)red, (int)green, (int)blue);
		}

		/// <summary>
		/// Each distinct cell text gets a named style of its own, so cells with equal values share
		/// one style object. Setting font or colour on it affects every such cell.
		/// </summary>
		private void colourCell(int row, int col, AdjustableDataItem wa)
		{
			string cellValue = this.GetData(row, col).ToString();

			if (cellValue != null)
			{
				Color c = deriveCellColour(cellValue, (short)wa.ECUDataType.MinValue, (short)wa.ECUDataType.MaxValue);

				CellRange cr = this.GetCellRange(row, col);
				// Styles.Add is used as get-or-create here. The text is the style name.
				CellStyle cs = this.Styles.Add(this[row, col].ToString());
	
				cs.TextAlign = TextAlignEnum.CenterCenter;
			
				cs.BackColor = c;

				cr.Style = cs;

	    		if (bSmallGrid && wa.Is3DGraph)
	    		{
	    			cs.Font = smallSanSerif;
	    		}
	    		else
	    		{
	    			cs.Font = largeSanSerif;
	    		}
			}
		}
		
		private void NocolourCell(int row, int col, AdjustableDataItem wa)
		{
			string cellValue = this.GetData(row, col).ToString();

			if (cellValue != null)
			{
				CellRange cr = this.GetCellRange(row, col);

				CellStyle cs = this.Styles.Add(this[row, col].ToString());
	
				cs.TextAlign = TextAlignEnum.CenterCenter;
			
				cs.BackColor = System.Drawing.Color.White;

				cr.Style = this.Styles[this[row,col].ToString()];
			}
		}

		/// <summary>
		/// Picks the edited item: the single item for tables, or the row's item for lists. Text
		/// items limit input to MaxValue characters and other items to 10.
		/// </summary>
		public void OnSetupEditor(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
		{
			C1.Win.C1FlexGrid.C1FlexGrid grid = (C1.Win.C1FlexGrid.C1FlexGrid)sender;

			if(wtn.AdjustableItems.Count == 0)
				return;


            AdjustableDataItem ai = null;
            if(wtn.AdjustableItems.Count == 1)
            {
		        ai = wtn.FirstAdjustable;
            }
            else
            {
                ai = wtn.AdjustableItems[e.Row - 1];
            }
            WolfDataType wa = ai.ECUDataType;

			TextBox tb = grid.Editor as TextBox;

			//we only expect to handle text type fields in here

            if(tb != null)
            {
                if (ai.TextType)
                {
                    tb.MaxLength = wa.MaxValue;
                }
                else
                {
                    tb.MaxLength = 10;
                }
                
            }

			if(tb != null)
				{
					// A one-shot handler: the first click in the new editor selects all its text
					// and then detaches, so later clicks place the caret normally.
					tb.MouseDown += new MouseEventHandler(tb_MouseDown);
				}

		}

		private void tb_MouseDown(object sender, MouseEventArgs e)
		{
		    TextBox tb = sender as TextBox;
		    if(tb != null)
            {
        		tb.MouseDown -= new MouseEventHandler(tb_MouseDown);
				tb.SelectAll();
			}
		}


		/// <summary>
		/// Splits a buffer into 32-byte blocks at consecutive offsets, then sends the rest.
		/// Example: 70 bytes at offset 100 go out as 32 at 100, 32 at 132 and 6 at 164. An empty
		/// buffer sends nothing, but SendRefresh still runs.
		/// </summary>
		public static void OnAddToQueueWrapper(ushort start, byte[] buffer)
		{
			int totaltodo = buffer.Length;
			byte[] byToSend = null;
			ushort currentStart = start;
			for (int i=0; i < buffer.Length / 32; i++)
			{
				byToSend = new byte[32];
				Array.Copy(buffer, i * 32, byToSend, 0, byToSend.Length);
				OnAddToQueue(currentStart, byToSend);
				currentStart += 32;
				totaltodo -= byToSend.Length;
			}

			//That's if there's some left

			if (totaltodo != 0)
			{
				byToSend = new byte[totaltodo];
				Array.Copy(buffer, buffer.Length - totaltodo, byToSend, 0, byToSend.Length);
				OnAddToQueue(currentStart, byToSend);
			}

			SendRefresh();
		}


		/// <summary>
		/// Cancels the edit when a table cell is not a number. For the Description row, the name is
		/// updated first. An edit of an incrementable item also checks each character,
		/// allowing only one leading '=', '+' or '-' (a second '-' after '=' only if negatives are
		/// allowed), digits and '.'.
		/// </summary>
		public void GridValidateEdit(object sender, C1.Win.C1FlexGrid.ValidateEditEventArgs e)
		{
			string newItem = Editor.Text;
			WolfDataType wa = null;

			if(wtn.AdjustableItems.Count == 0)
				return;

            AdjustableDataItem ai = null;

            if(wtn.AdjustableItems.Count == 1)
            {
                ai = wtn.FirstAdjustable;
            }
            else
            {
                ai = wtn.AdjustableItems[e.Row - 1];
            }

            wa = ai.ECUDataType;
            System.Type columnDataType = Cols[e.Col].DataType;
            string rowName = (string)this[e.Row, 0];

			if (ai.IsTable)
			{
				// if it's a table then all columns should be numbers

				double newNum = 0;
				if (!double.TryParse(newItem, out newNum))
				{
					e.Cancel = true;
					FinishEditing(true);
					return;
				}
			}
            //As well as taking keys from the Grid, this also handles when you type in text (assuming it's a CE)

			if (columnDataType == typeof(string) && rowName == "Description")
			{
				wtn.UpdateDisplayName(newItem);
				Main.DescriptionFieldUpdated();		
			}

                if(wa.Count == 0 && wa.Incrementable)
                {
                    //let's check to see if it's an absolute or a delta change, based on the first character

                    int j=0;

                    for (; j < newItem.Length; j++)
                    {

                        // If the item is allowed to have a minus sign in it...
                        if(ai.ECUDataType.MinValue < 0)
                        {
                            if ((j != 0 && j != 1 && newItem[j] == '-') || (j != 0 && (newItem[j] == '=' || newItem[j] == '+')) || (!(char.IsNumber(newItem,j) || newItem[j] == '.') && newItem[0] != '=' && newItem[0] != '-' && newItem[0] != '+'))
                            {
                                e.Cancel = true;
                                FinishEditing(true);
                            }

                        }
                        else if ((newItem.Length > 1 && newItem[0] == '=' && newItem[1] == '-') || (j != 0 && (newItem[j] == '=' || newItem[j] == '+' || newItem[j] == '-')) || (!(char.IsNumber(newItem,j) || newItem[j] == '.') && newItem[0] != '=' && newItem[0] != '+' && newItem[0] != '-'))
                        {
                            e.Cancel = true;
                            FinishEditing(true);
                        }
                    }

                    if (newItem.StartsWith("="))
                        newItem = newItem.Remove(0, 1);
    				
    				double ditem = 0;
    				if (!(double.TryParse(newItem, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.CurrentCulture.NumberFormat, out ditem)))
    				{
    					e.Cancel = true;
    					FinishEditing(true);
    				}
                }
		}

        /// <summary>
        /// Writes one cell of a table and queues only that cell's bytes. Grid rows are flipped
        /// against memory, so grid row 1 is the last memory row (see getOffset).
        /// </summary>
        public void AdjustItem(AdjustableDataItem wa, int row, int col, string strNewItem)
        {
			int bytesToUpdate = wa.ECUDataType.BytesNeeded;
			byte[] data = new byte[bytesToUpdate];

			object refVal = null;
		
			string dItem = wa.VerifyValue(strNewItem, ref refVal);

			this[row, col] = dItem;

			colourCell(row, col, wa);

            wa.SetValue(col - 1, row - 1, refVal);			
			data = wa.GetBuffer(col - 1, row - 1);
			
			int bytesInRow = wa.xAxis.Count;
			int rowsInGrid = wa.yAxis.Count;

			int o = (rowsInGrid - 1 - (row - 1)) * bytesInRow * bytesToUpdate +
					(col - 1) * bytesToUpdate;

			OnAddToQueue(Convert.ToUInt16(o + wa.Offset), data);

			SendRefresh();

			//And tell the Main that we've changed the grid (requires some updating)

			OnAfterGridChange(wa, true);
        }

		/// <summary>
		/// For list and runtime nodes, only a selection within column 1 is allowed, so names and
		/// raw values cannot be selected for editing.
		/// </summary>
		private void BeforeSelChanged(object sender, C1.Win.C1FlexGrid.RangeEventArgs e)
		{
			AdjustableDataItem wa = wtn.FirstAdjustable;

			//Only want to jump to one cell at a time if we are going to edit

			if (wa.IsAdjustable || wa.IsRTD)
			{
				CellRange cr = e.NewRange;

				if (cr.c1 != 1 || cr.c2 != 1)
				{
					e.Cancel = true;
					return;
				}

				e.Cancel = false;
			}
		}

		/// <summary>
		/// Saves the text before editing for non-list items. A later relative entry such as "+3" is
		/// added to this value. In OptimizeSend and AdjustItems this applies only to the edited
		/// cell, whose grid text already holds the typed delta.
		/// </summary>
		public void OnStartEdit(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
		{
			//Runtime data can't be edited

			if (wtn != null && wtn.FolderID == 0xFFFF)
			{
				e.Cancel = true;
				return;
			}

			AdjustableDataItem wa = wtn.FirstAdjustable;

			if (!wa.IsTable)
				wa = wtn.AdjustableItems[e.Row - 1];

			//Remember the starting value so relative edits can be applied to it

			if (wa.ECUDataType.Count == 0)
			{
				strStartEdit = this[e.Row, e.Col].ToString();
				startEditRow = e.Row;
				startEditCol = e.Col;
				return;
			}

			strStartEdit = null;
		}

		/// <summary>
		/// Tables apply the typed text to the whole selection. List rows apply it to that row's
		/// item only.
		/// </summary>
		public void GridAfterEdit(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
		{
			if(wtn.AdjustableItems.Count == 0)
				return;

			AdjustableDataItem wa = wtn.FirstAdjustable;

			if (wa.IsTable)
			{
				string newItem = (string)this[e.Row, e.Col];
				AdjustItems(wa, newItem);
				OnAfterGridChange(wa, true);
			}
			else
			{
				wa = wtn.AdjustableItems[e.Row - 1];
				string newItem = this[e.Row, e.Col].ToString();
				AdjustItem(wa, newItem, true);
			}

			startEditRow = startEditCol = -1;

			this.AutoSizeCols(0, 1, Rows.Count-1, Cols.Count-5, 0, C1.Win.C1FlexGrid.AutoSizeFlags.IgnoreHidden);
			Main.ResizeGrid();
		}

		/// <summary>
		/// Finds an item by its upper-cased control name, selects its row (index + 1) and applies
		/// the value without notifying listeners. Returns null if no item matches.
		/// </summary>
		public string AdjustItemWithName(string strName, string strValue)
		{
			string result = null;
			int i = -1;
			AdjustableDataItem aI = wtn.FindControlName(strName.ToUpper(), out i);

			if (aI != null)
			{
				Select(++i, 1);
				result = AdjustItem(aI, strValue, false);
			}

			return result;
		}

		/// <summary>
		/// Each call pushes one undo entry holding the item's whole old buffer, taken before the
		/// change.
		/// </summary>
		public string AdjustItem(AdjustableDataItem wa, string strNewItem, bool bNotifyListeners)
		{
			//Keep the old data for the undo function

			byte[] oldData = wa.GetBuffer();
			UndoTransaction ut = new UndoTransaction();
			ut.Add(wa.Offset, oldData);
			undoStack.Push(ut);

			int bytesToUpdate = wa.ECUDataType.BytesNeeded;
			byte[] data = new byte[bytesToUpdate];

			string newItem = strNewItem;

			// Absolute entries ("=x" or starting with a digit), list values and text are used as
			// typed. Anything else is treated as a delta on strStartEdit when StartEdit ran for
			// the selected cell, or else on that cell's current value.
			if (IsAbsolute(strNewItem) || wa.ECUDataType.Count != 0 || wa.TextType)
			{
				if (newItem.StartsWith("="))
					newItem = newItem.Remove(0, 1);
			}
			else
			{
				string startValue = (RowSel == startEditRow && ColSel == startEditCol && strStartEdit != null) ? strStartEdit : this[RowSel, ColSel].ToString();
				double res = double.Parse(startValue) + double.Parse(newItem.ToString());
				newItem = res.ToString();
			}

			string dItem = wa.VerifyValue(newItem);
			// Writes to the current selection, so callers must select the item's row first, as
			// AdjustItemWithName does.
			this[RowSel, ColSel] = dItem;

			data = wa.GetBuffer();
			OnAddToQueue(wa.Offset, data);

			if (bNotifyListeners)
				OnAfterGridChange(wa, false);

			SendRefresh();

			return dItem;
		}

		/// <summary>
		/// KeyDown sets swallowEvent for keys it handled. This drops the KeyPress that follows, so
		/// the key does not also start or enter an edit. The flag covers one KeyPress only.
		/// </summary>
		public void OnKeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (swallowEvent)
			{
				e.Handled = true;
			}
			else
			{
				e.Handled = false;
			}
			swallowEvent = false;
		}

		private void OnCopyText(object sender, System.EventArgs e)
		{
			IDataObject obj = Clipboard.GetDataObject();
			if(obj != null && lastMouseRow >= 0)
			{
				Clipboard.SetDataObject(Folder.TrimStart(new char[]{}) + " >> " + this[lastMouseRow, 0].ToString());
			}
		}

		public void OnMouseDown(object sender, System.Windows.Forms.MouseEventArgs e) 
		{
			if(wtn.AdjustableItems.Count == 0)
				return;

			AdjustableDataItem wa = wtn.FirstAdjustable;

			// Right-click opens the multi-change dialog: for the selection on tables, or for the
			// clicked value cell on lists. Pulldown items are skipped, and lastMouseRow feeds Copy
			// Text.
			if(e.Button == MouseButtons.Right)
			{
				if (wa.IsTable)
				{
					ChangeMultiple();
				}
		
				if (wa.IsAdjustable)
				{
					//Check for the header

					if(MouseRow == 0)
						return;

					if(MouseCol != 0)
					{
						wa = wtn.AdjustableItems[MouseRow - 1];
						if (wa.ECUDataType.IsPulldown)
							return;

						Row = MouseRow;
						Col = MouseCol;

						ChangeSingle();
					}

					lastMouseRow = MouseRow;
				}
			}
		}

		private void ChangeMultiple()
		{
			if(wtn == null || wtn.AdjustableItems.Count == 0)
				return;

			frmGridMultiChange fmc = new frmGridMultiChange(wtn);

			DialogResult dr = fmc.ShowDialog();
			
			if (dr == DialogResult.OK)
			{
				if (fmc.EditText.Length == 0)
					return;

				AdjustableDataItem wa = wtn.FirstAdjustable;

				AdjustItems(wa, fmc.EditText);

				OnAfterGridChange(wa, true);
			}
		}

		private void ChangeSingle()
		{
			frmGridMultiChange fmc = new frmGridMultiChange(wtn);

			DialogResult dr = fmc.ShowDialog();
			
			if (dr == DialogResult.OK)
			{
				if (fmc.EditText.Length == 0)
					return;

				if(wtn == null || wtn.AdjustableItems.Count == 0)
					return;

                AdjustableDataItem wa = wtn.AdjustableItems[RowSel - 1];

    			AdjustItem(wa, fmc.EditText, true);
			}
		}

		//***********************************************
		//Function to FindPrevious and FindNext visible
		//cols. Used for selecting ALT+ (change multiple)
		//from the grid.
		//***********************************************

		private int FindPreviousVisibleCol(int col)
		{
			int curCol = col;

			while (curCol-1 > 0)
			{
				if (Cols[--curCol].Visible)
					break;
			}

			return curCol;
		}

		/// <summary>
		/// Returns the next visible column, or the last column when none follows.
		/// </summary>
		private int FindNextVisibleCol(int col)
		{
			int curCol = col;

			while (curCol+1 < Cols.Count)
			{
				if (Cols[++curCol].Visible)
					break;
			}

			return curCol;
		}

		public int FindNextVisibleCol_New(int col)
		{
			int curCol = col;

			while (curCol+1 < Cols.Count)
			{
				if (Cols[++curCol].Visible)
					break;
			}

			return curCol;
		}
		private int FindPreviousVisibleRow(int row)
		{
			int curRow = row;

			while (curRow-1 > 0)
			{
				if (Rows[--curRow].Visible)
					break;
			}

			return curRow;
		}

		private int FindNextVisibleRow(int row)
		{
			int curRow = row;

			while (curRow+1 < Rows.Count)
			{
				if (Rows[++curRow].Visible)
					break;
			}

			return curRow;
		}
		public int FindNextVisibleRow_New(int row)
		{
			int curRow = row;

			while (curRow+1 < Rows.Count)
			{
				if (Rows[++curRow].Visible)
					break;
			}

			return curRow;
		}
		//**************************************************
		//This function adds an undo transaction as appropriate
		//to handle CTRL+Z
		//**************************************************

		private void AddUndoTransaction(AdjustableDataItem wa, int r1, int c1, int r2, int c2)
		{
			//Construct a stream of the data that we are about to update (for the undo function)

			ushort o = 0;
			byte[] d = null;

			d = new byte[((c2 - c1 + 1) * wa.ECUDataType.BytesNeeded)];

			UndoTransaction ut = new UndoTransaction();

			for (int rowVar = r1; rowVar <= r2; rowVar++)
			{
				byte[] tmpData = null;


				int copyIndex = 0;

				for (int colVar = c1; colVar <= c2; colVar++)
				{
					tmpData = wa.GetBuffer(colVar-1, rowVar-1);
					Array.Copy(tmpData, 0, d, copyIndex, tmpData.Length);
					copyIndex += tmpData.Length;
				}

				byte[] toSend = null;
				o = getOffset(wa, rowVar-1, c1-1);

				for (int i = 0; i < d.Length / 32; i++)
				{
					toSend = new byte[32];
					Array.Copy(d, i * 32, toSend, 0, toSend.Length);
					ut.Add(o, toSend);
					o += 32;
					copyIndex -= toSend.Length;
				}

				//That's if there's some left

				if (copyIndex != 0)
				{
					toSend = new byte[copyIndex];
					Array.Copy(d, d.Length - copyIndex, toSend, 0, toSend.Length);
					ut.Add(o, toSend);
				}

				//And push it onto the undo stack
				if (rowVar == r2)
					undoStack.Push(ut);

			}
			
		}

		/// <summary>
		/// True for "=..." or a leading digit. "+5", "-5" or ".5" count as deltas.
		/// </summary>
		private bool IsAbsolute(string s)
		{
			bool rc = false;

			if (s.Length > 0)
			{
				if ((s[0] == '=') || char.IsNumber(s[0]))
					rc = true;
			}
			return rc;
		}

		///  optimized OnSend function
		///  TPack in FW is 63 bytes, Max byte send to FW at one time is 32
		///  Example of fuel table:
		///	 Row 1 = 04 bytes
		///	 Row 2 = 64 bytes
		///	 Row 3 = 64 bytes
		///	 Row 4 = 64 bytes
		///	 Row 5 = 64 bytes
		///	 Row 6 = 32 bytes
		///  we need to send 7 packages to update the whole table, add 6 add packages and 1 "update FW done"
		/// 
		///  also, we can make it faster: when user highlights band of cells, 
		///  we want to send packages for each row within the block
		///  example: highlight 4 x 4 cells
		///  previously we send 4 packages to update FW and 4 more packages @ "update FW done"
		///  now we only send 5 packages to update (4 @ "add" and 1 @ "update FW done")
		///  when we update tables, FW will check number of package, if it = 1, do update right away,
		///  otherwise it just put those packagd into EEPROM


		private void OptimizeSend(AdjustableDataItem wa, int r1, int c1, int r2, int c2, string strNewItem)
		{
		    ushort o = 0;
			if (strNewItem != null)
			{
				AddUndoTransaction(wa, r1, c1, r2, c2);
			}

			//see if the string is valid string, if not by string we could use number

			string newItem = null;

			if ((strNewItem != null) && IsAbsolute(strNewItem))
			{
				newItem = strNewItem;
				if (newItem.StartsWith("="))
					newItem = newItem.Remove(0, 1);
			}

			//read one row at a time

			for (int rowVar = r1; rowVar <= r2; rowVar++)
			{
				byte[] d = new byte[(c2 - c1 + 1)*wa.ECUDataType.BytesNeeded];
				
				byte[] tmpData = null;

				
				int copyIndex = 0;

				for (int colVar = c1; colVar <= c2; colVar++)
				{

					if (strNewItem != null && !IsAbsolute(strNewItem))
					{
						string tmpNewItem = this[rowVar, colVar].ToString();
						if (rowVar == startEditRow && colVar == startEditCol)
							tmpNewItem = strStartEdit;
						double res = double.Parse(tmpNewItem) + double.Parse(strNewItem.ToString());
						newItem = res.ToString();
					}

					if (newItem != null)
					{
						object re = null;
						string DItem = wa.VerifyValue(newItem, ref re);
						this[rowVar,  colVar] = DItem;

						//pass array data to new array (but we don't have axis index yet). Note that we use byte
						wa.SetValue(colVar - 1, rowVar - 1, re);

						colourCell(rowVar, colVar, wa);

						string tName = wtn.DataTable.Columns[colVar-1].ToString();
						wtn.DataTable.Rows[rowVar-1][tName] = DItem;
					}

					tmpData = wa.GetBuffer(colVar-1, rowVar-1);

					Array.Copy(tmpData, 0, d, copyIndex, tmpData.Length);

					copyIndex += tmpData.Length;
				}

				byte[] toSend = null;
				o = getOffset(wa, rowVar-1, c1-1);
				for (int i = 0; i < d.Length / 32; i++)
				{
   					toSend = new byte[32];
					Array.Copy(d, i * 32, toSend, 0, toSend.Length);
					OnAddToQueue(o, toSend);
					o += 32;
					copyIndex -= toSend.Length;
				}

				//That's if there's some left

				if (copyIndex != 0)
				{
					toSend = new byte[copyIndex];
					Array.Copy(d, d.Length - copyIndex, toSend, 0, toSend.Length);
					OnAddToQueue(o, toSend);
				}

			}

			SendRefresh();
		}

		/// <summary>
		/// Applies a value to the selection and interpolates hidden cells between the visible cells
		/// around it. Tables with an axis ratio of 1, or a selection with no gap on either side,
		/// skip interpolation and send directly.
		/// </summary>
		public void AdjustItems(AdjustableDataItem wa, string strNewItem)
		{
			CellRange cr = this.Selection;
			int leftmostCol = FindPreviousVisibleCol(cr.c1);
			int rightmostCol = FindNextVisibleCol(cr.c2);
			int topmostRow = FindPreviousVisibleRow(cr.r1);
			int bottommostRow = FindNextVisibleRow(cr.r2);
			byte bLambdaMap = 0;

			// FolderID 1041 selects the lambda path, which mirrors written bytes into mainMap and
			// uses the lambda interpolators.
			if(wa.FolderID == 1041)
				bLambdaMap = 1;
			else
				bLambdaMap = 0;
			//ok, first updates the data array with the required updated
			//at the same time, update the FW
			//(each different table in FW have a length of 64 bytes)

			if (wa.xAxis.AxisRatio == 1 && (wa.yAxis.AxisRatio == 1 || wa.yAxis.AxisRatio == 0) || (leftmostCol + 1 == rightmostCol && topmostRow + 1 == bottommostRow))
			{
				OptimizeSend(wa, cr.r1, cr.c1, cr.r2, cr.c2, strNewItem);
				return;
			}

			//First just set the destination cells to the new value,
			//or null (if as a result of the ctrl+. or ctrl+,)
			if (strNewItem != null)
			{
				AddUndoTransaction(wa, topmostRow, leftmostCol, bottommostRow, rightmostCol);
				for (int r = cr.r1; r <= cr.r2; r++)
				{
					for (int c = cr.c1; c <= cr.c2; c++)
					{
						string newItem;
						if (IsAbsolute(strNewItem))
						{
							if (strNewItem.StartsWith("="))
								strNewItem = strNewItem.Remove(0, 1);
							newItem = strNewItem; 
						}
						else
						{
							string tmpNewItem = this[r, c].ToString();
							if (r == startEditRow && c == startEditCol)
								tmpNewItem = strStartEdit;
							double res = double.Parse(tmpNewItem) + double.Parse(strNewItem.ToString());
							newItem = res.ToString();
						}

						//dItem will be the displayable version of the new item
						object refVal = null;
						string dItem = wa.VerifyValue(newItem, ref refVal);
						this[r, c] = dItem;

						//pass array data to new array (but we don't have axis index yet). Note that we use byte
						wa.SetValue(c-1, r-1, refVal);

                        if(bLambdaMap == 1)
						    mainMap[((15 - r - 1) * 128) + (c-1) + wa.Offset] = Convert.ToByte(refVal);
						
						colourCell(r, c, wa);
					}
				}
			}

			//Going to do this one row at once

			for (int cra = cr.r1; cra <= cr.r2; cra++)
			{
				if(Rows[cra].Visible)
				{
					if(bLambdaMap == 0)
					    InterpolateRow(wa, leftmostCol, rightmostCol, cra);
                    else
					    InterpolateRow_Lambda(wa, leftmostCol, rightmostCol, cra);
				}
			}

			//Here we go down each column.
			for (int cca = cr.c1; cca <= cr.c2; cca++)
			{
				if(Cols[cca].Visible)
				{
					if(bLambdaMap == 0)
				        InterpolateCol(wa, topmostRow, bottommostRow, cca);
					else
    					InterpolateCol_Lambda(wa, topmostRow, bottommostRow, cca);
				}
			}


			//Going to do this one row at once

			for (int rowVar = topmostRow; rowVar < bottommostRow; rowVar++)
			{
				if(bLambdaMap == 0)
					InterpolateRow(wa, leftmostCol, rightmostCol, rowVar);
				else
					InterpolateRow_Lambda(wa, leftmostCol, rightmostCol, rowVar);
			}
			//So we have the whole thing updated locally, now just send the update packets

			//Find out how many bytes per cell; then see how many fit in a 32-byte (Runtime packet)
			//And put them out there...

		    OptimizeSend(wa, topmostRow, leftmostCol, bottommostRow, rightmostCol, null);
		}

		//********************************************************
		//Column interpolation function
		//********************************************************

		private void InterpolateCol(AdjustableDataItem wa, int top, int bottom, int col)
		{
			double startVal = 0;
			double endVal = 0;
			double step = 0;
			int fillCounter = 0;

			for (int rowVar = top; rowVar < bottom; rowVar++)
			{
				if(Rows[rowVar].Visible)
				{
					startVal = Convert.ToDouble(this[rowVar, col]);
					int endRow = FindNextVisibleRow(rowVar);
					endVal = Convert.ToDouble(this[endRow, col]);
					step = (endVal - startVal) / (endRow - rowVar);
					fillCounter = 0;
				}

				object re = null;
				double newVal = startVal + fillCounter * step;
				fillCounter++;
				string DItem = wa.VerifyValue(newVal.ToString(), ref re);
				this[rowVar, col] = DItem;
				wa.SetValue(col - 1, rowVar - 1, re);

				colourCell(rowVar, col, wa);
			}
		}

		public void InterpolateCol_STune(AdjustableDataItem wa, int top, int bottom, int col)
		{
			double startVal = 0;
			double endVal = 0;
			double step = 0;
			int fillCounter = 0;

			for (int rowVar = top; rowVar < bottom; rowVar++)
			{
				if(Rows[rowVar].Visible)
				{
					startVal = Convert.ToDouble(this[rowVar, col]);
					int endRow = FindNextVisibleRow(rowVar);
					endVal = Convert.ToDouble(this[endRow, col]);
					step = (endVal - startVal) / (endRow - rowVar);
					fillCounter = 0;
				}

				object re = null;
				double newVal = startVal + fillCounter * step;
				fillCounter++;
				string DItem = wa.VerifyValue(newVal.ToString(), ref re);
				this[rowVar, col] = DItem;
				wa.SetValue(col - 1, rowVar - 1, re);

				colourCell(rowVar, col, wa);
			}
		}

		/// <summary>
		/// Like InterpolateCol, but each half of the span is filled only if that end's value in
		/// mainMap is non-zero. Otherwise that half is skipped.
		/// </summary>
		private void InterpolateCol_Lambda(AdjustableDataItem wa, int top, int bottom, int col)
		{
			double startVal = 0;
			double endVal = 0;
			double step = 0;
			int fillCounter = 0;

			for (int rowVar = top; rowVar < bottom;)
			{
				if (rowVar < (top + bottom)/2)
				{
					if (wa.GetECUValue(top-1, col - 1, mainMap) != 0)
					{
						if(Rows[rowVar].Visible)
						{
							startVal = Convert.ToDouble(this[rowVar, col]);
							int endRow = FindNextVisibleRow(rowVar);
							endVal = Convert.ToDouble(this[endRow, col]);
							step = (endVal - startVal) / (endRow - rowVar);
							fillCounter = 0;
						}

						object re = null;
						double newVal = startVal + fillCounter * step;
						fillCounter++;
						string DItem = wa.VerifyValue(newVal.ToString(), ref re);
						this[rowVar, col] = DItem;
						wa.SetValue(col - 1, rowVar - 1, re);

						colourCell(rowVar, col, wa);
						rowVar++;
					}
					else
					{
						rowVar = (top + bottom)/2;
					}
				}
				else
				{
					if (wa.GetECUValue(bottom-1, col - 1, mainMap) != 0)
					{
						if(Rows[rowVar].Visible)
						{
							startVal = Convert.ToDouble(this[rowVar, col]);
							int endRow = FindNextVisibleRow(rowVar);
							endVal = Convert.ToDouble(this[endRow, col]);
							step = (endVal - startVal) / (endRow - rowVar);
							fillCounter = 0;
						}

						object re = null;
						double newVal = startVal + fillCounter * step;
						fillCounter++;
						string DItem = wa.VerifyValue(newVal.ToString(), ref re);
						this[rowVar, col] = DItem;
						wa.SetValue(col - 1, rowVar - 1, re);

						colourCell(rowVar, col, wa);
						rowVar++;
					}
					else
					{
						rowVar = bottom;
					}
				}
			}
		}

		//*************************************************************
		//Row interpolation function
		//*************************************************************

		private void InterpolateRow(AdjustableDataItem wa, int left, int right, int row)
		{

			double startVal = 0;
			double endVal = 0;
			double step = 0;
			int fillCounter = 0;

			for (int col = left; col < right; col++)
			{
				if(Cols[col].Visible)
				{
					startVal = Convert.ToDouble(this[row, col]);
					int endCol = FindNextVisibleCol(col);
					endVal = Convert.ToDouble(this[row, endCol]);
					step = (endVal - startVal) / (endCol - col);
					fillCounter = 0;
				}
				object re = null;
				double newVal = startVal + fillCounter * step;
				fillCounter++;
				string DItem = wa.VerifyValue(newVal.ToString(), ref re);
				this[row, col] = DItem;
				wa.SetValue(col - 1, row - 1, re);

				colourCell(row, col, wa);
			}
		}

		public void InterpolateRow_STune(AdjustableDataItem wa, int left, int right, int row)
		{
			double startVal = 0;
			double endVal = 0;
			double step = 0;
			int fillCounter = 0;

			for (int col = left; col < right; col++)
			{
				if(Cols[col].Visible)
				{
					startVal = Convert.ToDouble(this[row, col]);
					int endCol = FindNextVisibleCol(col);
					endVal = Convert.ToDouble(this[row, endCol]);
					step = (endVal - startVal) / (endCol - col);
					fillCounter = 0;
				}
				object re = null;
				double newVal = startVal + fillCounter * step;
				fillCounter++;
				string DItem = wa.VerifyValue(newVal.ToString(), ref re);
				this[row, col] = DItem;
				wa.SetValue(col - 1, row - 1, re);

				colourCell(row, col, wa);
			}
		}

		private void InterpolateRow_Lambda(AdjustableDataItem wa, int left, int right, int row)
		{
			double startVal = 0;
			double endVal = 0;
			double step = 0;
			int fillCounter = 0;

			for (int col = left; col < right;)
			{

				if (col < (left + right)/2)
				{
					if (wa.GetECUValue(row - 1, left-1, mainMap) != 0)
					{
	
						if(Cols[col].Visible)
						{
							startVal = Convert.ToDouble(this[row, col]);
							int endCol = FindNextVisibleCol(col);
							endVal = Convert.ToDouble(this[row, endCol]);
							step = (endVal - startVal) / (endCol - col);
							fillCounter = 0;
						}
						object re = null;
						double newVal = startVal + fillCounter * step;
						fillCounter++;
						string DItem = wa.VerifyValue(newVal.ToString(), ref re);
						this[row, col] = DItem;
						wa.SetValue(col - 1, row - 1, re);
	
						colourCell(row, col, wa);
	
						col++;
					}
					else
					{
						col = (left + right)/2;
					}
				}
				else
				{
					if (wa.GetECUValue(row - 1, right-1, mainMap) != 0)
					{
						if(Cols[col].Visible)
						{
							startVal = Convert.ToDouble(this[row, col]);
							int endCol = FindNextVisibleCol(col);
							endVal = Convert.ToDouble(this[row, endCol]);
							step = (endVal - startVal) / (endCol - col);
							fillCounter = 0;
						}
						object re = null;
						double newVal = startVal + fillCounter * step;
						fillCounter++;
						string DItem = wa.VerifyValue(newVal.ToString(), ref re);
						this[row, col] = DItem;
						wa.SetValue(col - 1, row - 1, re);
	
						colourCell(row, col, wa);
	
						col++;
					}
					else
					{
						col = right;
					}
				}
			}
		}


		/// <summary>
		/// ECU address of a cell, with zero-based row and column. Memory stores the last grid row
		/// first. Example: 16 columns, 12 rows, 1 byte each, row 0 and column 2 give 11 * 16 + 2 =
		/// 178 plus Offset. The sum is cut to 16 bits.
		/// </summary>
		public ushort getOffset(AdjustableDataItem wa, int row, int col)
		{
			int bytesInRow = wa.xAxis.Count;
			int rowsInGrid = wa.yAxis.Count;
			ushort dataLen = wa.ECUDataType.BytesNeeded;

			return (ushort)((rowsInGrid - 1 - row) * bytesInRow * dataLen + 
					(col) * dataLen + wa.Offset);
		}

		/// <summary>
		/// Same as getOffset but without flipping the row.
		/// </summary>
		public ushort getOffset_FuelMap(AdjustableDataItem wa, int row, int col)
		{
			int bytesInRow = wa.xAxis.Count;
			int rowsInGrid = wa.yAxis.Count;



			ushort dataLen = wa.ECUDataType.BytesNeeded;

			return (ushort)((row) * bytesInRow * dataLen + 
				(col) * dataLen + wa.Offset);
		}


		/// <summary>
		/// After '.' or ',' a table re-sends the selection with null, so the values KeyDown
		/// incremented reach the ECU. List items were already sent in KeyDown, so listeners are
		/// only notified.
		/// </summary>
		public void OnKeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if(wtn == null || wtn.AdjustableItems.Count == 0)
				return;

			AdjustableDataItem wa = wtn.FirstAdjustable;

			//Handle . and , but ONLY with a single item (like the delta editing in a grid)
            if (e.KeyCode == Keys.OemPeriod || e.KeyCode == Keys.Oemcomma)
            {
                if (wa.IsTable)
                {
                    AdjustItems(wa, null);

                    OnAfterGridChange(wa, true);
                }

                if (wa.IsAdjustable)
                {
                    wa = wtn.AdjustableItems[RowSel-1];

                    OnAfterGridChange(wa, false);
                }
            }
			
			this.AutoSizeCols(0, 1, Rows.Count-1, Cols.Count-5, 0, C1.Win.C1FlexGrid.AutoSizeFlags.IgnoreHidden);
			Main.ResizeGrid();

		}

		/// <summary>
		/// Steps each selected cell up with '.' or down otherwise. Shift is passed through, and the
		/// changes stay local until KeyUp sends them.
		/// </summary>
		private void UpdateGrid(AdjustableDataItem wa, System.Windows.Forms.KeyEventArgs e)
		{
			CellRange cr = this.Selection;
			
			for (int r = cr.r1; r <= cr.r2; r++)
			{
				for (int c = cr.c1; c <= cr.c2; c++)
				{
					
					bool bChanged = false;
					
					if (e.KeyCode == Keys.OemPeriod)
						this[r, c] = wa.Increment(c-1, r-1, ref bChanged, e.Shift);
					else
						this[r, c] = wa.Decrement(c-1, r-1, ref bChanged, e.Shift);

					
					
					colourCell(r, c, wa);
				}
			}
		}

		private enum TraceState{TRACE_OFF, TRACE_ON, TRACE_HOLD};
		private TraceState ts = TraceState.TRACE_OFF;
		private bool swallowEvent;

		/// <summary>
		/// T cycles through off, on and hold. On greys the path of the live point, hold stops
		/// scrolling and keeps the trail, and off restores the colours. Offline presses are
		/// ignored.
		/// </summary>
		public void HandleTraceState()
		{
			//Don't allow scroll wheel TRACE when we are offline. Might cause the Grid to behave oddly

			if (!Online)
				return;

			wtn.StateChanged = true;
			//First step? Mark the current cell. 
			//Second step (still in trace mode? Mark the current cell, and interpolate)
			//Third step (out of trace mode?) - go back to normal
			switch (ts)
			{
				case(TraceState.TRACE_OFF):
					ts = TraceState.TRACE_ON;
					ScrollOn = true;
					Main.TraceOn();
					break;
				
				case(TraceState.TRACE_ON):
					wtn.StateChanged = true;
					ts = TraceState.TRACE_HOLD;
					Main.TraceHold();
					ScrollOn = false;
					break;

				case(TraceState.TRACE_HOLD):
					ts = TraceState.TRACE_OFF;
					Main.TraceOff();
					ScrollOn = true;
					RefreshGrid(true);
					break;
			}
		}


		public AdjustableDataItem FindAdjustable(string strName)
		{
			int inc = -1;
			return wtn.FindControlName(strName, out inc);
		}

		//We need these functions for the main configuration verification stuff

		private IEnumerator ie = null;

		/// <summary>
		/// These members share one enumerator field, so only one walk over the items can be active
		/// at a time. MoveNext and Current fail before GetEnumerator is called.
		/// </summary>
		public System.Collections.IEnumerator GetEnumerator()
		{
			ie = wtn.AdjustableItems.GetEnumerator();

			return ie;
		}

		public bool MoveNext()
		{
			
			return ie.MoveNext();
		}

		public object Current
		{
			get {return ie.Current;}
		}


		//**************************************************
		//AUTOMAPPER functions
		//**************************************************
		public void SimulateIncrementOnAdjustable(string strControlName)
		{
			if (wtn != null)
			{
				int i = -1;
				AdjustableDataItem aI = wtn.FindControlName(strControlName, out i);

				if (aI != null)
				{
					KeyEventArgs kea = new KeyEventArgs(Keys.OemPeriod);

					Select(++i, 1);

					OnKeyDown(this, kea);

					this.Refresh();
				}
			}
		}

		public void SimulateDropdownSelection(string strControlName, string strSelection)
		{
			if (wtn != null)
			{
				int i = -1;
				AdjustableDataItem aI = wtn.FindControlName(strControlName, out i);

				if (aI != null)
				{
					Select(++i, 1);
                    this[i,1] = strSelection;
                    AdjustItem(aI, strSelection, false);
				}
			}
			
		}

		/// <summary>
		/// Saves each row's text with a leading '=', so RestoreState applies it as an absolute
		/// value.
		/// </summary>
		public void SaveState()
		{
			int i = 0;
			foreach(AdjustableDataItem aI in wtn.AdjustableItems)
			{
				aI.SavedValue = "=" + this[++i,1].ToString();
			}
		}

		public void RestoreState()
		{
			int i = 0;
			foreach(AdjustableDataItem aI in wtn.AdjustableItems)
			{
				string temp = null;
				Select(++i, 1);
				if (aI.SavedValue.StartsWith("="))
					temp = aI.SavedValue.Remove(0, 1);
				string DItem = aI.VerifyValue(temp);
				this[RowSel, ColSel] = DItem;
				byte[] data = aI.GetBuffer();
				OnAddToQueue(aI.Offset, data);
			}	
			OnAfterGridChange(wtn.FirstAdjustable, true);
		}
			
		private int fyb = 0;
		private int adminentry = 0;

		

		/// <summary>
		/// Ctrl+Shift key sequences are tracked through counters. Any other key resets the fyb
		/// counter, and any key that breaks the A-D-M-I-N chain resets adminentry before the normal
		/// keys are handled.
		/// </summary>
		public void OnKeyDown(object sender, System.Windows.Forms.KeyEventArgs e) 
		{        
			if(wtn == null || wtn.AdjustableItems.Count == 0 || wtn.IsRTDFolder)
				return;

			AdjustableDataItem wa = wtn.FirstAdjustable;

			if (e.KeyCode == Keys.F && e.Control && e.Shift)
                fyb = 1;
            else if (e.KeyCode == Keys.Y && e.Control && fyb == 1 && e.Shift)
                fyb = 2;
            else if (e.KeyCode == Keys.B && e.Control && fyb == 2 && e.Shift)
            {
                Main.Decrypt();
                fyb = 0;
            }
            else
                fyb = 0;

			if (e.KeyCode == Keys.E && e.Control)
			{
				Main.ToggleEmulation();
			}

			if(e.KeyCode == Keys.A && e.Control && e.Shift)
			{
				adminentry = 1;
				swallowEvent = true;
				return;
			}	
			if(e.KeyCode == Keys.D && e.Control && adminentry == 1 && e.Shift)
			{
				adminentry = 2;
				swallowEvent = true;
				return;
			}
			if(e.KeyCode == Keys.M && e.Control && adminentry == 2 && e.Shift)
			{
				adminentry = 3;
				swallowEvent = true;
				return;
			}
			if(e.KeyCode == Keys.I && e.Control && adminentry == 3 && e.Shift)
			{
				adminentry = 4;
				swallowEvent = true;
				return;
			}
			if(e.KeyCode == Keys.N && e.Control && adminentry == 4 && e.Shift)
			{
				wr.SetAdminMode();
				Main.Close();
				adminentry = 0;
				swallowEvent = true;
				return;
			}

			adminentry = 0;
			if (e.KeyCode == Keys.N && e.Control)
			{
				Main.NormalColours(true);
				swallowEvent = true;
				return;
			}

			if (e.KeyCode == Keys.H && e.Control)
			{
				Main.ToggleHelp();
				swallowEvent = true;
				return;
			}	
		
			if (e.KeyCode == Keys.T)
			{
				HandleTraceState();
				swallowEvent = true;
				return;
			}

			//Undo function...

			if (e.KeyCode == Keys.Z && e.Control)
			{
				if (undoStack.Count == 0)
				{
					MessageBox.Show("Nothing to Undo");
					return;
				}

				UndoTransaction ut = (UndoTransaction)undoStack.Pop();

				foreach(UndoItem ui in ut)
				{
					OnAddToQueue(ui.Offset, ui.Data);					
				}
				SendRefresh();
				return;
			}

			// '.' and ',' change the value even while no cell is being edited. List items are sent
			// and pushed onto the undo stack right away, but only when Increment or Decrement
			// reports a change.
			if (wa.ECUDataType.Incrementable)
			{
				
				//In the case of a table, we need to go through the motions below (changing the color, 
				//updating the grid, etc). Hence the following if statement.
				
				if (e.KeyCode == Keys.OemPeriod || e.KeyCode == Keys.Oemcomma)
				{
					if (wa.IsTable)
					{
						UpdateGrid(wa, e);
					}
					else
					{
						CellRange cr = this.Selection;
						if (cr.c1 == 1)
						{
							wa = wtn.AdjustableItems[cr.r1-1];

							byte[] oldData = wa.GetBuffer();

							bool bChanged = false;

							if (e.KeyCode == Keys.OemPeriod)
                                this[cr.r1,cr.c1] = wa.Increment(out bChanged, e.Shift);
							else
                                this[cr.r1,cr.c1] = wa.Decrement(out bChanged, e.Shift);

							if (bChanged)
							{
								//Regenerate the buffer, and send it off

	                            UndoTransaction ut = new UndoTransaction();
	
								ut.Add(wa.Offset, oldData);
								undoStack.Push(ut);


								byte[] data = wa.GetBuffer();

								OnAddToQueue(wa.Offset, data);
							}


						}

					}
					swallowEvent = true;
					//Yes, ok, so this code causes the editor to increment even when you are changing the
					//data on the grid, and not the editing the cell itself. It seemed to make the program
					//more usefull to tuners. So if you are a new tuner, this will help preserve your sanity.

					return;
				}
				else
				{
					// Also handle shift-X/shift-Y changing of ratios

					if (wa.xAxis.AxisRatio == 0)
						return;
					
					bool bRefresh = false;
					
					if (e.KeyCode == Keys.X && !e.Control)
					{
						ChangeXAxisRatio(wa.xAxis.Increment);

						Main.setAxisStatusText();

						swallowEvent = true;

						bRefresh = true;
					}
				
					if (e.KeyCode == Keys.Y && !e.Control)
					{
						ChangeYAxisRatio(wa.yAxis.Increment);

						Main.setAxisStatusText();

						swallowEvent = true;
						bRefresh = true;
					}
					
					//If we did something that might require a redraw, then redraw

					if (bRefresh)
					{
						UpdateCellsToFillGrid();
					}
			}
			}
		}

		/// <summary>
		/// Shows every newRatio-th column from column 2, hiding the rest. The last column is never
		/// changed, so both ends stay visible. Example: ratio 2 shows columns 3, 5 and 7. A 2D
		/// chart is told which points to interpolate.
		/// </summary>
		public void ChangeXAxisRatio(byte newRatio)
		{
			if(wtn == null || wtn.AdjustableItems.Count == 0)
				return;

			AdjustableDataItem wa = wtn.FirstAdjustable;

			if (newRatio == 0)
			{
				MessageBox.Show("Tell Contoso Tuning you've got a bad Axis Ratio");
				return;
			}

			//Invert the visible states of the cells to turn them on and off


			int cnt=1;

			for (int i = 2; i < (Cols.Count-1); i++)
			{
				if (cnt == newRatio)
				{
					Cols[i].Visible = true;
					cnt = 0;
				}
				else
				{
					Cols[i].Visible = false;
				}
				cnt++;
			}
			if (wa.Is2DGraph)
			{
				bool[] colsToItp = new bool[Cols.Count - 1];
				for (int i=1; i<Cols.Count;i++)
				{
					if (wa.xAxis.AxisRatio==1)
					{
						colsToItp[i-1]=true;	
					}
					else
					{
						colsToItp[i-1]=Cols[i].Visible?true:false;
					}

				}
				wolf2D.InterPoints(colsToItp);
			}
		}


		/// <summary>
		/// Same pattern for rows, counted from the bottom row upward and leaving the top row and
		/// the bottom row unchanged.
		/// </summary>
		public void ChangeYAxisRatio(byte newRatio)
		{
			int cnt=1;

			for (ushort i = 2; i < (Rows.Count-1); i++)
			{
				if (cnt == newRatio)
				{
					Rows[((Rows.Count - i))].Visible = true;
					cnt = 0;
				}
				else
				{
					Rows[((Rows.Count - i))].Visible = false;
				}
				cnt++;
			}
		}



		public void OnDoubleClick(object sender, System.EventArgs e)
		{
			if(wtn == null || wtn.AdjustableItems.Count == 0)
				return;

			AdjustableDataItem wa = wtn.FirstAdjustable;

			C1.Win.C1FlexGrid.C1FlexGrid grid = (C1.Win.C1FlexGrid.C1FlexGrid)sender;

			//Only interested if we are double clicking a header that is list - dataval type
			
			if (wa.IsTable)
			{
				ChangeMultiple();
				grid.FinishEditing(true);
			}
		}


		//Function to adjust the grid height when we go into multi-input

		public int GetGridHeight()
		{
			int gHeight = 0;

			AdjustableDataItem wa = wtn.FirstAdjustable;

			if (wa == null)
			{
    			if (bSmallGrid)
    			{
    				gHeight = smallSize;
    			}
			    else
			    {
			        gHeight = regSize;
			    }
		        return gHeight;
			}

			//It's only big for 3D-Graphs

			if (wa.Is3DGraph)
			{
    			if (bSmallGrid)
    			{
    				gHeight = smallSize; 
    			}
			    else
			    {
			        gHeight = regSize;
			    }
			}
			else
				gHeight = 200;


			return gHeight;
		}
	}
}
