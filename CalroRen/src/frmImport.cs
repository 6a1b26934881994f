/*
 * A modal dialog that loads a V4 map file and rebuilds its values into a 65536-byte image laid out
 * by the V5 folder tree. The constructor decrypts and parses a mapping file into alternate-name
 * and direct-value tables. Browse loads the V4 bytes and walks both trees. It lists and logs V4
 * adjustables that have no V5 match or that differ in size, and V5 adjustables that have no
 * same-named V4 one, then enables Import. Import copies each matched value from the V4 bytes to
 * the V5 item's offset, falling back to the alternate names, and applies the direct values last;
 * the result is read through ImportedMap.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using PribeRa;

namespace CalroRen
{
	/// <summary>
	/// Summary description for frmImport.
	/// </summary>
	public class frmImport : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;

		private ExtendedDotNET.Controls.Progress.ProgressBar verifyBar;
		private WolfTree wolfTree4;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.ColumnHeader columnHeader2;
		private System.Windows.Forms.ColumnHeader columnHeader3;
		private System.Windows.Forms.Button btnBrowse;
		private System.Windows.Forms.ListView lv4;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.ListView lv5;
		private System.Windows.Forms.ColumnHeader columnHeader4;
		private System.Windows.Forms.ColumnHeader columnHeader5;
		private System.Windows.Forms.ColumnHeader columnHeader6;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.ColumnHeader columnHeader7;
		private System.Windows.Forms.ColumnHeader columnHeader8;
		private WolfTree wolfTree5;
		/// <summary>
		/// Writers for the match log and the V5 written log; OnBrowse creates them and its finally
		/// block closes them.
		/// </summary>
		private System.IO.StreamWriter sw1 = null;
		private System.IO.StreamWriter sw2 = null;
		/// <summary>
		/// Adjustable counts of the V4 and V5 trees, taken in OnBrowse; they set the progress
		/// maximum and divide every percentage, so OnImport relies on OnBrowse having run first.
		/// </summary>
		private int maxV4 = 0;
		private int maxV5 = 0;
		/// <summary>
		/// Raw bytes of the file opened in OnBrowse; OnImport reads every source value from here at
		/// each V4 item's Offset.
		/// </summary>
		private byte[] v4Map;
		string assVersion = "";
		/// <summary>
		/// Filled by ParseAlternateNames: the key is the V5 name from a mapping line's second field
		/// and the value is the V4 name from its first field, so several V5 names may share one V4
		/// name but each V5 name appears once.
		/// </summary>
		Hashtable htAltNames = new Hashtable();
		/// <summary>
		/// Also keyed by V5 name, but the value is the numeric text from the first field, which
		/// PatchDirectValues writes into the image.
		/// </summary>
		Hashtable htDirect = new Hashtable();
		private System.Windows.Forms.Label lblCompat;
		private System.Windows.Forms.Button btnExit;
		private System.Windows.Forms.Label lblAction;
		string strEncodedName;
		/// <summary>
		/// Null until OnImport runs; after that, the 65536-byte image built from the V4 map.
		/// </summary>
		public byte [] ImportedMap
		{
			get
			{
				return newFile;
			}
		}
		private System.Windows.Forms.Button btnImport;
		byte [] newFile = null;


		private frmImport()
		{
		
		}
		/// <summary>
		/// The mapping tables are parsed here, before any file is browsed; the parser shows its own
		/// errors and its result is not passed to the caller.
		/// </summary>
		public frmImport(WolfTree wt4, WolfTree wt5, string assVersion, string strEncodedName)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			wolfTree4			= wt4;
			wolfTree5			= wt5;
			this.assVersion		= assVersion;
			this.strEncodedName = strEncodedName;

			ParseAlternateNames();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.verifyBar					= new ExtendedDotNET.Controls.Progress.ProgressBar();
			this.btnExit					= new System.Windows.Forms.Button();
			this.lblAction					= new System.Windows.Forms.Label();
			this.lv4						= new System.Windows.Forms.ListView();
			this.columnHeader1				= new System.Windows.Forms.ColumnHeader();
			this.columnHeader2				= new System.Windows.Forms.ColumnHeader();
			this.columnHeader3				= new System.Windows.Forms.ColumnHeader();
			this.columnHeader7				= new System.Windows.Forms.ColumnHeader();
			this.btnBrowse					= new System.Windows.Forms.Button();
			this.label2						= new System.Windows.Forms.Label();
			this.lv5						= new System.Windows.Forms.ListView();
			this.columnHeader4				= new System.Windows.Forms.ColumnHeader();
			this.columnHeader5				= new System.Windows.Forms.ColumnHeader();
			this.columnHeader6				= new System.Windows.Forms.ColumnHeader();
			this.columnHeader8				= new System.Windows.Forms.ColumnHeader();
			this.label3						= new System.Windows.Forms.Label();
			this.lblCompat					= new System.Windows.Forms.Label();
			this.btnImport					= new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// verifyBar
			// 
			this.verifyBar.BarOffset = 1;
			this.verifyBar.Caption = "0%";
			this.verifyBar.CaptionColor = System.Drawing.Color.Black;
			this.verifyBar.CaptionMode = ExtendedDotNET.Controls.Progress.ProgressCaptionMode.PercentageAndCurval;
			this.verifyBar.CaptionShadowColor = System.Drawing.Color.White;
			this.verifyBar.ChangeByMouse = false;
			this.verifyBar.DashSpace = 2;
			this.verifyBar.DashWidth = 8;
			this.verifyBar.Edge = ExtendedDotNET.Controls.Progress.ProgressBarEdge.Flat;
			this.verifyBar.EdgeColor = System.Drawing.Color.Gray;
			this.verifyBar.EdgeLightColor = System.Drawing.Color.LightGray;
			this.verifyBar.EdgeWidth = 1;
			this.verifyBar.FloodPercentage = 0.2F;
			this.verifyBar.FloodStyle = ExtendedDotNET.Controls.Progress.ProgressFloodStyle.Center;
			this.verifyBar.Invert = false;
			this.verifyBar.Location = new System.Drawing.Point(96, 16);
			this.verifyBar.MainColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(255)), ((System.Byte)(0)));
			this.verifyBar.Maximum = 514;
			this.verifyBar.Minimum = 0;
			this.verifyBar.Name = "verifyBar";
			this.verifyBar.Orientation = ExtendedDotNET.Controls.Progress.ProgressBarDirection.Horizontal;
			this.verifyBar.ProgressBackColor = System.Drawing.Color.White;
			this.verifyBar.ProgressBarStyle = ExtendedDotNET.Controls.Progress.ProgressStyle.Default;
			this.verifyBar.SecondColor = System.Drawing.Color.White;
			this.verifyBar.Shadow = true;
			this.verifyBar.ShadowOffset = 1;
			this.verifyBar.Size = new System.Drawing.Size(560, 24);
			this.verifyBar.Step = 1;
			this.verifyBar.TabIndex = 5;
			this.verifyBar.TextAntialias = true;
			this.verifyBar.Value = 0;
			// 
			// btnExit
			// 
			this.btnExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnExit.Location = new System.Drawing.Point(808, 536);
			this.btnExit.Name = "btnExit";
			this.btnExit.TabIndex = 6;
			this.btnExit.Text = "Cancel";
			// 
			// lblAction
			// 
			this.lblAction.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, (System.Drawing.FontStyle.Bold), System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblAction.Location = new System.Drawing.Point(16, 18);
			this.lblAction.Name = "lblAction";
			this.lblAction.Size = new System.Drawing.Size(72, 16);
			this.lblAction.TabIndex = 8;
			this.lblAction.Text = "Analyzing:";
			// 
			// lv4
			// 
			this.lv4.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																				  this.columnHeader1,
																				  this.columnHeader2,
																				  this.columnHeader3,
																				  this.columnHeader7});
			this.lv4.FullRowSelect = true;
			this.lv4.Location = new System.Drawing.Point(8, 64);
			this.lv4.Name = "lv4";
			this.lv4.Size = new System.Drawing.Size(880, 216);
			this.lv4.TabIndex = 9;
			this.lv4.View = System.Windows.Forms.View.Details;
			// 
			// columnHeader1
			// 
			this.columnHeader1.Text = "Folder Name";
			this.columnHeader1.Width = 450;
			// 
			// columnHeader2
			// 
			this.columnHeader2.Text = "Adjustable Name";
			this.columnHeader2.Width = 150;
			// 
			// columnHeader3
			// 
			this.columnHeader3.Text = "Status";
			this.columnHeader3.Width = 100;
			// 
			// columnHeader7
			// 
			this.columnHeader7.Text = "Reference Name";
			this.columnHeader7.Width = 150;
			// 
			// btnBrowse
			// 
			this.btnBrowse.Location = new System.Drawing.Point(808, 16);
			this.btnBrowse.Name = "btnBrowse";
			this.btnBrowse.TabIndex = 10;
			this.btnBrowse.Text = "Browse...";
			this.btnBrowse.Click += new System.EventHandler(this.OnBrowse);
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(8, 48);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(216, 16);
			this.label2.TabIndex = 12;
			this.label2.Text = "Unmatched Adjustables from Import File";
			// 
			// lv5
			// 
			this.lv5.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																				  this.columnHeader4,
																				  this.columnHeader5,
																				  this.columnHeader6,
																				  this.columnHeader8});
			this.lv5.FullRowSelect = true;
			this.lv5.Location = new System.Drawing.Point(8, 312);
			this.lv5.Name = "lv5";
			this.lv5.Size = new System.Drawing.Size(880, 216);
			this.lv5.TabIndex = 13;
			this.lv5.View = System.Windows.Forms.View.Details;
			// 
			// columnHeader4
			// 
			this.columnHeader4.Text = "Folder Name";
			this.columnHeader4.Width = 450;
			// 
			// columnHeader5
			// 
			this.columnHeader5.Text = "Adjustable Name";
			this.columnHeader5.Width = 150;
			// 
			// columnHeader6
			// 
			this.columnHeader6.Text = "Status";
			this.columnHeader6.Width = 100;
			// 
			// columnHeader8
			// 
			this.columnHeader8.Text = "Reference Name";
			this.columnHeader8.Width = 150;
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(8, 296);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(240, 16);
			this.label3.TabIndex = 14;
			this.label3.Text = "Unwritten V550 Adjustables from Imported File";
			// 
			// lblCompat
			// 
			this.lblCompat.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, (System.Drawing.FontStyle.Bold), System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblCompat.Location = new System.Drawing.Point(664, 18);
			this.lblCompat.Name = "lblCompat";
			this.lblCompat.Size = new System.Drawing.Size(136, 16);
			this.lblCompat.TabIndex = 15;
			this.lblCompat.Text = "Compatibility: 0%";
			// 
			// btnImport
			// 
			this.btnImport.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnImport.Enabled = false;
			this.btnImport.Location = new System.Drawing.Point(720, 536);
			this.btnImport.Name = "btnImport";
			this.btnImport.TabIndex = 16;
			this.btnImport.Text = "Import";
			this.btnImport.Click += new System.EventHandler(this.OnImport);
			// 
			// frmImport
			// 
			this.AcceptButton = this.btnImport;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(894, 568);
			this.Controls.Add(this.btnImport);
			this.Controls.Add(this.lblCompat);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.lv5);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.btnBrowse);
			this.Controls.Add(this.lv4);
			this.Controls.Add(this.lblAction);
			this.Controls.Add(this.btnExit);
			this.Controls.Add(this.verifyBar);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmImport";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "File Import";
			this.Load += new System.EventHandler(this.OnLoad);
			this.ResumeLayout(false);

		}
		#endregion

		private void OnLoad(object sender, System.EventArgs e)
		{
			lv4.Items.Clear();
			lv5.Items.Clear();

		}

		/// <summary>
		/// Walks the V4 tree depth-first, each node's items before its children, looking up each
		/// item in V5 by exact name and then through htAltNames. A found item counts as a match
		/// even when its element count or data width differs; those cases add a row to lv4 and,
		/// when sw is given, a CSV line. An item that is not found is listed as missing. A null sw
		/// lets the caller count matches without logging.
		/// </summary>
		void CrossReferenceAdjustableNames(System.Windows.Forms.TreeNodeCollection v4nodes, ref int matchCount, System.IO.StreamWriter sw )
		{
			ListViewItem lvi = null;

			foreach(WolfTreeNode node in v4nodes)
			{
				foreach(AdjustableDataItem item in node.AdjustableItems)
				{
					AdjustableDataItem v5Item = wolfTree5.FindAdjustableNasty(item.NastyName);
					
					if(v5Item == null && htAltNames.ContainsValue(item.NastyName))
					{
						// When one V4 name maps to several V5 names, v5Item ends as the last one
						// the list returns, and only that one is compared.
						foreach(AdjustableDataItem a5 in FindAdjustablesNastyList(item.NastyName))
							v5Item = a5;
					}

					if(v5Item != null)
					{
						matchCount++;
						if(v5Item.Size != item.Size)
						{
							lvi = this.lv4.Items.Add(node.GetFolderPath());
							lvi.SubItems.Add(item.Name);
							lvi.SubItems.Add("Different Sizes. V5 = " +  v5Item.Size + " V4 = " + item.Size);
							lvi.SubItems.Add(item.NastyName);

							if(sw != null)
							{
								sw.WriteLine(node.GetFolderPath() + "," + 
									item.Name + "Different Sizes. V5 = " +  v5Item.Size + " V4 = " + item.Size + "," +
									item.NastyName);
							}

						}
						if(v5Item.ECUDataType.BytesNeeded != item.ECUDataType.BytesNeeded)
						{
							lvi = this.lv4.Items.Add(node.GetFolderPath());
							lvi.SubItems.Add(item.Name);
							lvi.SubItems.Add("Different Datatype Sizes. V5 = " + 
								v5Item.ECUDataType.BytesNeeded + " V4 = " 
								+ item.ECUDataType.BytesNeeded);
							lvi.SubItems.Add(item.NastyName);

							if(sw != null)
							{
								sw.WriteLine(node.GetFolderPath() + "," + 
									item.Name + "Different Datatype Sizes. V5 = " + 
									v5Item.ECUDataType.BytesNeeded + " V4 = " + 
									item.ECUDataType.BytesNeeded + 
									"," +item.NastyName);
							}
						}
					}
					else
					{
						string fullPath = node.GetFolderPath();
						lvi = this.lv4.Items.Add(fullPath);
						lvi.SubItems.Add(item.Name);
						lvi.SubItems.Add("Missing in V5");
						lvi.SubItems.Add(item.NastyName);
						
						if(sw != null)
						{
							sw.WriteLine(fullPath + "," + item.Name + ",Missing in V5," + item.NastyName);
						}
					}

					
					// One step per V4 item, so the bar reaches maxV4 after a full pass; for
					// example 50 of 200 shows 25%.
					verifyBar.Value++;
					double dPercentComp = Math.Round((double)((double)verifyBar.Value/(double)maxV4)*100,0);
					verifyBar.Caption	= dPercentComp.ToString()+"%";
					verifyBar.Refresh();
				}
				CrossReferenceAdjustableNames(node.Nodes, ref matchCount, sw);
			}
		}

		/// <summary>
		/// Lists V5 items whose exact name has no V4 item, skipping folders flagged IsRTDFolder;
		/// this lookup does not consult htAltNames.
		/// </summary>
		void FindNoneReferencedNames(System.Windows.Forms.TreeNodeCollection v5nodes, ref int matchCount, System.IO.StreamWriter sw )
		{
			ListViewItem lvi = null;
			foreach(WolfTreeNode node in v5nodes)
			{
				foreach(AdjustableDataItem item in node.AdjustableItems)
				{
					AdjustableDataItem v4Item = wolfTree4.FindAdjustableNasty(item.NastyName);

					if(v4Item == null && !node.IsRTDFolder)
					{
						string fullPath = node.GetFolderPath();
						lvi = this.lv5.Items.Add(fullPath);
						lvi.SubItems.Add(item.Name);
						lvi.SubItems.Add("Not setup in V5");
						lvi.SubItems.Add(item.NastyName);
						
						if(sw != null)
						{
							sw.WriteLine(fullPath + "," + item.Name + ",Not setup in V5," + item.NastyName);
						}
					}

					verifyBar.Value++;
					double dPercentComp = Math.Round((double)((double)verifyBar.Value/(double)maxV5)*100,0);
					verifyBar.Caption	= dPercentComp.ToString()+"%";
					verifyBar.Refresh();
				}
				FindNoneReferencedNames(node.Nodes, ref matchCount, sw);
			}
		}

		/// <summary>
		/// Clears both lists and disables Import, so Import can only run after a complete analysis
		/// of the newly chosen file.
		/// </summary>
		private void OnBrowse(object sender, System.EventArgs e)
		{
			bool bChanged	= false;
			lv4.Items.Clear();
			lv5.Items.Clear();
			btnImport.Enabled = false;



			// Analysis goes on only when bytes come back and bChanged stays false.
			v4Map = PribeRaFile.OpenFile(PribeRaFile.FileVersion.V4, null, ref bChanged);
			if(v4Map != null && !bChanged)
			{
				try
				{
					// Log names come from the opened name with its last .wmf removed, so
					// maps\car.wmf gives maps\car IMPORT MATCH LOG.csv; a name without .wmf makes
					// Remove throw, and the catch below reports it.
					this.sw1 = new System.IO.StreamWriter(PribeRaFile.Name.Remove(PribeRaFile.Name.LastIndexOf(".wmf"),4) + " IMPORT MATCH LOG.csv");
					this.sw2 = new System.IO.StreamWriter(PribeRaFile.Name.Remove(PribeRaFile.Name.LastIndexOf(".wmf"),4) + " V500 WRITTEN LOG.csv");

					if(sw1 != null && sw2 != null)
					{
						
						lblAction.Text = "Counting:";
						lblAction.Refresh();
						this.maxV4	= wolfTree4.CountAdjustables();
						this.maxV5	= wolfTree5.CountAdjustables();
						this.verifyBar.Minimum = 0;
						this.verifyBar.Maximum = this.maxV4;
						int matchCount = 0;

						sw1.WriteLine("Wolf V550 PC Software," + assVersion);
						sw1.WriteLine("IMPORT CONVERSION REPORT\n");
						this.verifyBar.Value = 0;
						// This first pass has no writer and only counts matches, so the
						// compatibility percentage can be written at the top of the log before the
						// detail rows; the rows it added to the list are then cleared.
						CrossReferenceAdjustableNames(wolfTree4.Nodes, ref matchCount, null);
						lv4.Items.Clear();
			
						// Percentage of V4 items that found a V5 counterpart, rounded to one
						// decimal: 150 of 200 gives 75.
						double dConvert = Math.Round((double)((double)matchCount/(double)maxV4)*100.0,1);

						sw1.WriteLine("Adjustables directly converted to V550:," + dConvert + "%");
						sw1.WriteLine("Filename Imported:," + FileNameOnly(PribeRaFile.Name));
						DateTime dateTime = new DateTime(System.DateTime.Now.Ticks);
						string dt = string.Format("\"{0} {1}\"", dateTime.ToLongDateString(),dateTime.ToLongTimeString());
						sw1.WriteLine("Date and Time of Import:," + dt + "\n");

						sw1.WriteLine("Unmatched Adjustables from Imported File:\n");
						sw1.WriteLine("FOLDER,ADJUSTABLE NAME, STATUS, REFERENCE NAME");
						this.verifyBar.Value = 0;
						lblAction.Text = "Analyzing:";
						lblAction.Refresh();
						matchCount = 0;
						// The second pass repeats the walk to fill lv4 and write each row to the
						// match log; matchCount is reset first, so it ends with the same total.
						CrossReferenceAdjustableNames(wolfTree4.Nodes, ref matchCount, sw1);

						lblCompat.Text = "Compatibility: " + dConvert + "%";
						sw2.WriteLine("Wolf V550 PC Software," + assVersion);
						sw2.WriteLine("IMPORT CONVERSION REPORT\n");

						this.verifyBar.Maximum = this.maxV5;
						this.verifyBar.Value = 0;
						lblAction.Text = "Counting:";
						lblAction.Refresh();
						// Same two-pass pattern for V5: a silent pass, then a logging pass that
						// fills lv5 and writes to sw2.
						FindNoneReferencedNames(wolfTree5.Nodes, ref matchCount, null);
						lv5.Items.Clear();

						// matchCount still holds the V4 match total from the second
						// cross-reference pass, here divided by the V5 count.
						dConvert = Math.Round((double)((double)matchCount/(double)maxV5)*100.0,1);

						sw2.WriteLine("Adjustables directly converted to V550:," + dConvert + "%");
						sw2.WriteLine("Filename Imported:," + FileNameOnly(PribeRaFile.Name));
						dateTime = new DateTime(System.DateTime.Now.Ticks);
						sw2.WriteLine("Date and Time of Import:," + dt + "\n");

						sw2.WriteLine("Unwritten V550 Adjustables from Imported file:\n");
						sw2.WriteLine("FOLDER, ADJUSTABLE NAME, STATUS, REFERENCE NAME");
						this.verifyBar.Value = 0;
						lblAction.Text = "Analyzing:";
						lblAction.Refresh();
						FindNoneReferencedNames(wolfTree5.Nodes, ref matchCount, sw2);
						// Reached only when every step above finished without an exception.
						btnImport.Enabled = true;
						this.Text = "File Import: " + PribeRaFile.Name;
					}
				}
				catch(Exception ex)
				{
					// Any failure, including creating a log file, is shown in full and leaves
					// Import disabled; the finally block then closes whichever writers were
					// opened.
					MessageBox.Show(ex.ToString());
				}
				finally
				{
					if(sw1 != null)
					{
						sw1.Close();
					}
					if(sw2 != null)
					{
						sw2.Close();
					}
				}
			}
		}

		/// <summary>
		/// Returns the text after the last backslash, so maps\car.wmf gives car.wmf; a name with no
		/// backslash comes back unchanged.
		/// </summary>
		string FileNameOnly(string strFullName)
		{
			int lastIndex = 0;
			string strFileNameOnly = strFullName;
			if((lastIndex=strFullName.LastIndexOf("\\")) != -1)
			{
				strFileNameOnly = strFullName.Substring(lastIndex+1, strFullName.Length-lastIndex-1);
			}

			return strFileNameOnly;
		}
		

		

		/// <summary>
		/// Runs for the OK button. It allocates a zeroed image, so any V5 offset that is never
		/// written stays 0, copies the V4 values in, and applies the direct values last so they
		/// override anything copied.
		/// </summary>
		private void OnImport(object sender, System.EventArgs e)
		{
			newFile = new byte[65536];

			if(newFile != null)
			{
				lblAction.Text		= "Importing: ";
				verifyBar.Value		= 0;
				verifyBar.Maximum	= maxV4;

				OnImport(wolfTree4.Nodes, ref newFile);

				PatchDirectValues();
			}
		}

		/// <summary>
		/// Returns every V5 item whose mapping line named strV4NastyName in its first field; the
		/// table's key is the V5 name, which is why Key and Value are read swapped. A mapped V5
		/// name that is missing from the tree is reported and left out, so the list may be empty.
		/// </summary>
		ArrayList FindAdjustablesNastyList(string strV4NastyName)
		{
			ArrayList alAdjitems = new ArrayList();

			IDictionaryEnumerator en = htAltNames.GetEnumerator();   
			while(en.MoveNext())
			{
				string key		= en.Value.ToString();
				string strValue	= en.Key.ToString();

				if(key == strV4NastyName)
				{
					AdjustableDataItem adjItem = wolfTree5.FindAdjustableNasty(strValue);
					if(adjItem != null)
					{
						alAdjitems.Add(adjItem);
					}
					else
					{
						MessageBox.Show("The V4 name " + strV4NastyName + " was mapped to a V5 name of " + strValue + " but the V5 Folder doesn't contain an adjustable of that name");
					}
				}
			}
			return alAdjitems;
		}

		

		/// <summary>
		/// Walks the V4 tree in the same order as CrossReferenceAdjustableNames and writes each
		/// item's bytes into newFile at the V5 offset. An exact-name match copies Size times width
		/// bytes, using the V4 element count. Items found only through htAltNames go through the
		/// conversion branches below; items with neither are skipped but still advance the bar.
		/// </summary>
		void OnImport(System.Windows.Forms.TreeNodeCollection v4nodes, ref byte [] newFile )
		{

			foreach(WolfTreeNode node in v4nodes)
			{
				foreach(AdjustableDataItem item in node.AdjustableItems)
				{
					AdjustableDataItem v5Item = wolfTree5.FindAdjustableNasty(item.NastyName);

					if(v5Item == null)
					{

						if(htAltNames.ContainsValue(item.NastyName))
						{
							ArrayList alV5Items = FindAdjustablesNastyList(item.NastyName);
							foreach(AdjustableDataItem v5Item1 in alV5Items)
							{
								// When the element counts differ, the single value at the V4
								// offset is repeated into each V5 element, provided both widths
								// match. For example, a 2-byte V5 table of 4 elements at offset
								// 256 gets the same two bytes at 256, 258, 260 and 262.
								if(item.Size != v5Item1.Size)
								{
									int dBytesNeeded = v5Item1.ECUDataType.BytesNeeded;
									if(dBytesNeeded == item.ECUDataType.BytesNeeded)
									{
										for(int i=0;i<v5Item1.Size;i++)
										{
											System.Array.Copy(this.v4Map, item.Offset, newFile, 
												v5Item1.Offset + i * dBytesNeeded, dBytesNeeded );
										}
									}
									else
									{
										MessageBox.Show("You Cannot map the V4 single adjustable " + 
											item.Name + " with a Data Size of "+
											item.ECUDataType.BytesNeeded + " to a V5 table type " + 
											v5Item1.Name + " with a Data Size of " + dBytesNeeded);
									}

								}
								else
								{
									if(item.ECUDataType.BytesNeeded!=v5Item1.ECUDataType.BytesNeeded)
									{
									
										// When the counts match but the widths differ, only a
										// 2-byte V4 value going into a 1-byte V5 item is
										// converted, and only its first element.
										if(item.ECUDataType.BytesNeeded == 2 && v5Item1.ECUDataType.BytesNeeded == 1)
										{

											// Reads the value high byte first and caps it at 255:
											// bytes 0x01,0x2C give 300, stored as 255, while bytes
											// 0x00,0x64 give 100.
											UInt16 dV4value = (UInt16)((v4Map[item.Offset] * 256) + v4Map[item.Offset+1]);
											byte V5value = 255;
											if(dV4value < 255)
											{
												V5value = Convert.ToByte(dV4value);
											}
											newFile[v5Item1.Offset] = V5value;
										}
										else
										{
											MessageBox.Show("Error V4 Data Size is " + item.ECUDataType.BytesNeeded 
												+ " for " + item.Name + " and V5 Data Size is " + 
												v5Item1.ECUDataType.BytesNeeded 
												+ " for " + v5Item1.Name);
										}

									}

									else
	
									{
										// Same count and same width: a straight copy of Size times
										// width bytes, sized by the V5 item.
										System.Array.Copy(this.v4Map, item.Offset, newFile, v5Item1.Offset, 
											v5Item1.Size * v5Item1.ECUDataType.BytesNeeded);
									}
								}
							}
						
						}
					}
					else
					{
						System.Array.Copy(this.v4Map, item.Offset, newFile, v5Item.Offset, item.Size * item.ECUDataType.BytesNeeded);
					}




					verifyBar.Value++;
					double dPercentComp = Math.Round((double)((double)verifyBar.Value/(double)maxV4)*100,0);
					verifyBar.Caption	= dPercentComp.ToString()+"%";
					verifyBar.Refresh();
				}
				OnImport(node.Nodes, ref newFile);
			}
		}

		/// <summary>
		/// Writes each htDirect number into the V5 item named by its key, parsed at the item's
		/// width and repeated into every element. Widths other than 1, 2 or 4 leave arrBuf null, so
		/// that item is skipped, as is a failed 2- or 4-byte parse.
		/// </summary>
		private void PatchDirectValues()
		{
			IDictionaryEnumerator en = htDirect.GetEnumerator();
			while(en.MoveNext())
			{
				string key	= en.Key.ToString();
				string value = en.Value.ToString();

				AdjustableDataItem v5Item = wolfTree5.FindAdjustableNasty(key);
				if(v5Item != null)
				{
					int bytesNeeded = v5Item.ECUDataType.BytesNeeded;
					byte [] arrValue = new byte[bytesNeeded];
					byte[] arrBuf = null;
					
					switch(bytesNeeded)
					{
						case 1:
							try
							{
								arrValue[0] = (byte)byte.Parse(value);
							}
							catch
							{
								MessageBox.Show("Error Directly patching " + value + " to " + key);
							}
							break;
						case 2:
							try
							{
								arrBuf = BitConverter.GetBytes(Convert.ToUInt16(value));
							}
							catch
							{
								MessageBox.Show("Error Directly patching " + value + " to " + key); 
							}
							break;
						case 4:
							try
							{
								arrBuf = BitConverter.GetBytes(Convert.ToUInt32(value));
							}
							catch
							{
								MessageBox.Show("Error Directly patching " + value + " to " + key); 
							}
							break;
					}

					if(bytesNeeded!=1 && arrBuf == null)
					{
						continue;
					}

					//If it's not a single byte, we need to make it big-endian instead
					if(bytesNeeded!=1)
					{
						// BitConverter returns the machine's byte order, which is little-endian on
						// typical PCs, and this loop reverses it: 300 as UInt16 comes back as
						// 0x2C,0x01 and is stored as 0x01,0x2C.
						for(int n=0;n<bytesNeeded;n++)
						{
							arrValue[n] = (byte)arrBuf[(bytesNeeded-n)-1];
						}
					}

					if(v5Item.Size==1)
					{
						Array.Copy(arrValue, 0, newFile, v5Item.Offset, bytesNeeded);
					}
					else
					{
						// A table gets the same value in every element, stepping forward by the
						// width each time.
						for(int i=0;i<v5Item.Size;i++)
						{
							Array.Copy(arrValue, 0, newFile, v5Item.Offset + (i * bytesNeeded), bytesNeeded);
						}
					}
				}
				else
				{
					MessageBox.Show("The Version 5 Folder Tree does not contain an adjustable item with the name " + key + " Contact GALRILOR");
				}
			}
		}

		#region Parse BIN
		bool ParseAlternateNames()
		{
			bool bRetVal		= true;
			string strBuffer	= "";
			string strLastGood	="";
			int nLineNum		= 0;
			System.IO.StreamReader aReader = null;
			
			htAltNames.Clear();
			htDirect.Clear();

			IxdeLio enc = new IxdeLio();
			try
			{
				aReader = enc.DecryptFile(strEncodedName);

				System.Text.RegularExpressions.Regex commaRegEx = new System.Text.RegularExpressions.Regex(" *, *"); 

				while((strBuffer = aReader.ReadLine())!=null)
				{
					nLineNum++;
					if(strBuffer.Length == 0)
					{
						// Do Nothing the line is empty
					}
					else if(strBuffer.StartsWith("#"))
					{
						// Do Nothing this is a comment
					}
					else if(strBuffer.StartsWith("//"))
					{
						// Do Nothing this is a comment
					}
					else if(strBuffer.StartsWith("/*"))
					{
						// Do Nothing this is the start of a comment block
					}
					else
					{
						string [] strArray;
						strArray = commaRegEx.Split(strBuffer);

						if(strArray.Length > 1)
						{
							if(!PribeRaGeneral.IsNumeric(strArray[0]))
							{
								// Hashtable.Add throws when a second field repeats, which ends
								// parsing through the catch below and shows the failing line and
								// its number.
								htAltNames.Add(strArray[1], strArray[0]);
							}
							else
							{
								htDirect.Add(strArray[1], strArray[0]);
							}
						}
						else
						{
							MessageBox.Show("Corrupt " + strEncodedName + " file. Contact GALRILOR");
							bRetVal= false;
							break;
						}
						// Kept so that the exception message can show the last line parsed before
						// the failure.
						strLastGood = strBuffer;
					}
				}
			}
			catch(Exception e)
			{
				bRetVal = false;
				MessageBox.Show(e.ToString() + 
					" Error in line [" + strBuffer + "]" +
					":Line Number " + nLineNum +
					" Last Good Line was [" + strLastGood + "]" +
					"Filename = " + strEncodedName);
			}
			return bRetVal;
		}
		#endregion


	}
}
