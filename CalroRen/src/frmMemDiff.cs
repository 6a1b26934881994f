/*
 * Compares two byte maps and lists every adjustable whose raw value differs between them. Each
 * side comes from a PC file or from the owning frmMain's MAP, chosen with radio buttons. Browse
 * loads bytes into f1 or f2, and EnableVerify gates the Verify button on those arrays.
 * OnClickVerify picks the pair of maps and calls DoCompare. DoCompare walks the owner's tree
 * depth-first, and ProcessNode reads every adjustable from both maps and adds a list row when they
 * differ.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Text;
using PribeRa;

namespace CalroRen
{
	public class frmMemDiff : System.Windows.Forms.Form
	{
		/// <summary>
		/// Put back into a file label on Load if that label is empty.
		/// </summary>
		private const string noFile = "File: None Selected";

		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.PictureBox pictureBox_Folder_1;
		private System.Windows.Forms.PictureBox pictureBox_Screen_1;
		private System.Windows.Forms.PictureBox pictureBox_ArrowLR_1;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.PictureBox pictureBox3;
		private System.Windows.Forms.Button browse1;
		private System.Windows.Forms.Button browse2;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.ColumnHeader columnHeader2;
		private System.Windows.Forms.ColumnHeader columnHeader3;
		private System.Windows.Forms.ColumnHeader columnHeader4;
		private System.Windows.Forms.ColumnHeader columnHeader5;

		private System.Windows.Forms.RadioButton rbfScreen;
		private System.Windows.Forms.RadioButton rbfFile;
		private System.Windows.Forms.RadioButton rbtScreen;
		private System.Windows.Forms.RadioButton rbtFile;
		private System.Windows.Forms.Button btnDone;
		private System.Windows.Forms.Button btnVerify;

		/// <summary>
		/// Bytes loaded by Browse for the left (f1) and right (f2) sides. Each stays null until a
		/// file loads, and EnableVerify and OnClickVerify read them.
		/// </summary>
		private byte[] f1 = null;
		private byte[] f2 = null;
		/// <summary>
		/// Passed to PribeRaFile.OpenFile on every browse. The constructor replaces the V4 default.
		/// </summary>
		private PribeRaFile.FileVersion fv = PribeRaFile.FileVersion.V4; 
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.ProgressBar pbProcessing;
		private System.Windows.Forms.Label lblProcessing;
		private System.Windows.Forms.Label lblFile1;
		private System.Windows.Forms.Label lblFile2;
		private System.Windows.Forms.ColumnHeader columnHeader6;
		private System.Windows.Forms.ColumnHeader columnHeader7;
		private System.Windows.Forms.Label lblName;
		private System.Windows.Forms.ListView lvDiff;

		#region Define the DLL for handling the shrinking of the display file name

		/// <summary>
		/// Shortens a path to fit a character count by inserting an ellipsis. Only GetShortName
		/// calls it.
		/// </summary>
		[DllImport("shlwapi.dll", CharSet = CharSet.Auto)]
		private static extern bool PathCompactPathEx([Out] StringBuilder pszOut, string szPath, int cchMax, int dwFlags);

		#endregion

		/// <summary>
		/// Does not call InitializeComponent, so every control field stays null on this path.
		/// </summary>
		protected frmMemDiff() { }

		public frmMemDiff( PribeRaFile.FileVersion fv )
		{
			InitializeComponent();

			this.fv = fv;
		}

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
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmMemDiff));
			this.panel1 = new System.Windows.Forms.Panel();
			this.browse1 = new System.Windows.Forms.Button();
			this.rbfScreen = new System.Windows.Forms.RadioButton();
			this.rbfFile = new System.Windows.Forms.RadioButton();
			this.pictureBox_Folder_1 = new System.Windows.Forms.PictureBox();
			this.pictureBox_Screen_1 = new System.Windows.Forms.PictureBox();
			this.lblFile1 = new System.Windows.Forms.Label();
			this.btnDone = new System.Windows.Forms.Button();
			this.panel2 = new System.Windows.Forms.Panel();
			this.rbtScreen = new System.Windows.Forms.RadioButton();
			this.rbtFile = new System.Windows.Forms.RadioButton();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.pictureBox3 = new System.Windows.Forms.PictureBox();
			this.browse2 = new System.Windows.Forms.Button();
			this.lblFile2 = new System.Windows.Forms.Label();
			this.btnVerify = new System.Windows.Forms.Button();
			this.pictureBox_ArrowLR_1 = new System.Windows.Forms.PictureBox();
			this.lvDiff = new System.Windows.Forms.ListView();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
			this.pbProcessing = new System.Windows.Forms.ProgressBar();
			this.lblProcessing = new System.Windows.Forms.Label();
			this.lblName = new System.Windows.Forms.Label();
			this.panel1.SuspendLayout();
			this.panel2.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel1.Controls.Add(this.browse1);
			this.panel1.Controls.Add(this.rbfScreen);
			this.panel1.Controls.Add(this.rbfFile);
			this.panel1.Controls.Add(this.pictureBox_Folder_1);
			this.panel1.Controls.Add(this.pictureBox_Screen_1);
			this.panel1.Controls.Add(this.lblFile1);
			this.panel1.Location = new System.Drawing.Point(16, 16);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(232, 112);
			this.panel1.TabIndex = 13;
			// 
			// browse1
			// 
			this.browse1.Location = new System.Drawing.Point(136, 8);
			this.browse1.Name = "browse1";
			this.browse1.TabIndex = 19;
			this.browse1.Text = "Browse...";
			this.browse1.Click += new System.EventHandler(this.OnBrowse1Click);
			// 
			// rbfScreen
			// 
			this.rbfScreen.Location = new System.Drawing.Point(48, 80);
			this.rbfScreen.Name = "rbfScreen";
			this.rbfScreen.Size = new System.Drawing.Size(64, 24);
			this.rbfScreen.TabIndex = 4;
			this.rbfScreen.Text = "Screen";
			this.rbfScreen.Click += new System.EventHandler(this.FromCheck);
			// 
			// rbfFile
			// 
			this.rbfFile.Checked = true;
			this.rbfFile.Location = new System.Drawing.Point(48, 8);
			this.rbfFile.Name = "rbfFile";
			this.rbfFile.Size = new System.Drawing.Size(64, 24);
			this.rbfFile.TabIndex = 3;
			this.rbfFile.TabStop = true;
			this.rbfFile.Text = "PC File";
			this.rbfFile.Click += new System.EventHandler(this.FromCheck);
			// 
			// pictureBox_Folder_1
			// 
			this.pictureBox_Folder_1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox_Folder_1.Image")));
			this.pictureBox_Folder_1.Location = new System.Drawing.Point(8, 0);
			this.pictureBox_Folder_1.Name = "pictureBox_Folder_1";
			this.pictureBox_Folder_1.Size = new System.Drawing.Size(32, 32);
			this.pictureBox_Folder_1.TabIndex = 18;
			this.pictureBox_Folder_1.TabStop = false;
			// 
			// pictureBox_Screen_1
			// 
			this.pictureBox_Screen_1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox_Screen_1.Image")));
			this.pictureBox_Screen_1.Location = new System.Drawing.Point(8, 72);
			this.pictureBox_Screen_1.Name = "pictureBox_Screen_1";
			this.pictureBox_Screen_1.Size = new System.Drawing.Size(32, 32);
			this.pictureBox_Screen_1.TabIndex = 18;
			this.pictureBox_Screen_1.TabStop = false;
			// 
			// lblFile1
			// 
			this.lblFile1.Location = new System.Drawing.Point(8, 40);
			this.lblFile1.Name = "lblFile1";
			this.lblFile1.Size = new System.Drawing.Size(216, 32);
			this.lblFile1.TabIndex = 32;
			this.lblFile1.Text = "File: None Selected";
			// 
			// btnDone
			// 
			this.btnDone.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnDone.Location = new System.Drawing.Point(488, 472);
			this.btnDone.Name = "btnDone";
			this.btnDone.Size = new System.Drawing.Size(88, 24);
			this.btnDone.TabIndex = 11;
			this.btnDone.Text = "Close";
			this.btnDone.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// panel2
			// 
			this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel2.Controls.Add(this.rbtScreen);
			this.panel2.Controls.Add(this.rbtFile);
			this.panel2.Controls.Add(this.pictureBox1);
			this.panel2.Controls.Add(this.pictureBox3);
			this.panel2.Controls.Add(this.browse2);
			this.panel2.Controls.Add(this.lblFile2);
			this.panel2.Location = new System.Drawing.Point(296, 16);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(232, 112);
			this.panel2.TabIndex = 14;
			// 
			// rbtScreen
			// 
			this.rbtScreen.Location = new System.Drawing.Point(48, 80);
			this.rbtScreen.Name = "rbtScreen";
			this.rbtScreen.TabIndex = 4;
			this.rbtScreen.Text = "Screen";
			this.rbtScreen.Click += new System.EventHandler(this.ToCheck);
			// 
			// rbtFile
			// 
			this.rbtFile.Checked = true;
			this.rbtFile.Location = new System.Drawing.Point(48, 8);
			this.rbtFile.Name = "rbtFile";
			this.rbtFile.Size = new System.Drawing.Size(64, 24);
			this.rbtFile.TabIndex = 3;
			this.rbtFile.TabStop = true;
			this.rbtFile.Text = "PC File";
			this.rbtFile.Click += new System.EventHandler(this.ToCheck);
			// 
			// pictureBox1
			// 
			this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
			this.pictureBox1.Location = new System.Drawing.Point(8, 0);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(32, 32);
			this.pictureBox1.TabIndex = 21;
			this.pictureBox1.TabStop = false;
			// 
			// pictureBox3
			// 
			this.pictureBox3.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox3.Image")));
			this.pictureBox3.Location = new System.Drawing.Point(8, 72);
			this.pictureBox3.Name = "pictureBox3";
			this.pictureBox3.Size = new System.Drawing.Size(32, 32);
			this.pictureBox3.TabIndex = 19;
			this.pictureBox3.TabStop = false;
			// 
			// browse2
			// 
			this.browse2.Enabled = false;
			this.browse2.Location = new System.Drawing.Point(136, 8);
			this.browse2.Name = "browse2";
			this.browse2.TabIndex = 20;
			this.browse2.Text = "Browse...";
			this.browse2.Click += new System.EventHandler(this.OnBrowse2Click);
			// 
			// lblFile2
			// 
			this.lblFile2.Location = new System.Drawing.Point(8, 40);
			this.lblFile2.Name = "lblFile2";
			this.lblFile2.Size = new System.Drawing.Size(216, 32);
			this.lblFile2.TabIndex = 33;
			this.lblFile2.Text = "File: None Selected";
			// 
			// btnVerify
			// 
			this.btnVerify.Location = new System.Drawing.Point(584, 472);
			this.btnVerify.Name = "btnVerify";
			this.btnVerify.Size = new System.Drawing.Size(88, 24);
			this.btnVerify.TabIndex = 12;
			this.btnVerify.Text = "Start Verify";
			this.btnVerify.Click += new System.EventHandler(this.OnClickVerify);
			// 
			// pictureBox_ArrowLR_1
			// 
			this.pictureBox_ArrowLR_1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox_ArrowLR_1.Image")));
			this.pictureBox_ArrowLR_1.Location = new System.Drawing.Point(256, 56);
			this.pictureBox_ArrowLR_1.Name = "pictureBox_ArrowLR_1";
			this.pictureBox_ArrowLR_1.Size = new System.Drawing.Size(32, 32);
			this.pictureBox_ArrowLR_1.TabIndex = 18;
			this.pictureBox_ArrowLR_1.TabStop = false;
			// 
			// lvDiff
			// 
			this.lvDiff.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
															  this.columnHeader1,
															  this.columnHeader2,
															  this.columnHeader3,
															  this.columnHeader4,
															  this.columnHeader5,
															  this.columnHeader6,
															  this.columnHeader7});
			this.lvDiff.FullRowSelect = true;
			this.lvDiff.HideSelection = false;
			this.lvDiff.Location = new System.Drawing.Point(16, 168);
			this.lvDiff.Name = "lvDiff";
			this.lvDiff.Size = new System.Drawing.Size(656, 296);
			this.lvDiff.TabIndex = 31;
			this.lvDiff.View = System.Windows.Forms.View.Details;
			// 
			// columnHeader1
			// 
			this.columnHeader1.Text = "Folder";
			this.columnHeader1.Width = 107;
			// 
			// columnHeader2
			// 
			this.columnHeader2.Text = "Name";
			this.columnHeader2.Width = 163;
			// 
			// columnHeader3
			// 
			this.columnHeader3.Text = "Offset";
			this.columnHeader3.Width = 53;
			// 
			// columnHeader4
			// 
			this.columnHeader4.Text = "Left Converted";
			this.columnHeader4.Width = 90;
			// 
			// columnHeader5
			// 
			this.columnHeader5.Text = "Right Converted";
			this.columnHeader5.Width = 90;
			// 
			// columnHeader6
			// 
			this.columnHeader6.Text = "Left Raw";
			this.columnHeader6.Width = 70;
			// 
			// columnHeader7
			// 
			this.columnHeader7.Text = "Right Raw";
			this.columnHeader7.Width = 70;
			// 
			// pbProcessing
			// 
			this.pbProcessing.Location = new System.Drawing.Point(320, 136);
			this.pbProcessing.Name = "pbProcessing";
			this.pbProcessing.Size = new System.Drawing.Size(353, 23);
			this.pbProcessing.TabIndex = 32;
			// 
			// lblProcessing
			// 
			this.lblProcessing.Location = new System.Drawing.Point(16, 144);
			this.lblProcessing.Name = "lblProcessing";
			this.lblProcessing.Size = new System.Drawing.Size(64, 16);
			this.lblProcessing.TabIndex = 33;
			this.lblProcessing.Text = "Processing:";
			// 
			// lblName
			// 
			this.lblName.Location = new System.Drawing.Point(80, 144);
			this.lblName.Name = "lblName";
			this.lblName.Size = new System.Drawing.Size(232, 16);
			this.lblName.TabIndex = 34;
			// 
			// frmMemDiff
			// 
			this.AcceptButton = this.btnVerify;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.btnDone;
			this.ClientSize = new System.Drawing.Size(688, 508);
			this.Controls.Add(this.lblName);
			this.Controls.Add(this.lblProcessing);
			this.Controls.Add(this.pbProcessing);
			this.Controls.Add(this.lvDiff);
			this.Controls.Add(this.pictureBox_ArrowLR_1);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.btnDone);
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.btnVerify);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmMemDiff";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Compare File/Screen Maps";
			this.Load += new System.EventHandler(this.frmMemDiff_Load);
			this.panel1.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// Syncs labels and Browse buttons with the radio state, so a form reopened with earlier
		/// selections starts consistent.
		/// </summary>
		private void frmMemDiff_Load(object sender, System.EventArgs e)
		{
			lvDiff.Items.Clear();

			if ( lblFile1.Text.Length == 0 ) lblFile1.Text = noFile;
			if ( lblFile2.Text.Length == 0 ) lblFile2.Text = noFile;

			lblFile1.Enabled = rbfFile.Checked;
			lblFile2.Enabled = rbtFile.Checked;
			browse1.Enabled = rbfFile.Checked;
			browse2.Enabled = rbtFile.Checked;

			pbProcessing.Value = 0;
			EnableVerify();
		}

		/// <summary>
		/// Screen on both sides is not allowed. Choosing Screen here while the right side is Screen
		/// flips the right side back to PC File.
		/// </summary>
		private void FromCheck(object sender, System.EventArgs e)
		{
			browse1.Enabled = rbfFile.Checked;

			if ( rbfScreen.Checked && rbtScreen.Checked ) 
			{
				rbtFile.Checked = true;
				browse2.Enabled = true;
			}
			EnableVerify();
		}

		/// <summary>
		/// Mirror of FromCheck: a right-side Screen choice pushes the left side back to PC File.
		/// </summary>
		private void ToCheck(object sender, System.EventArgs e)
		{
			browse2.Enabled = rbtFile.Checked;

			if ( rbfScreen.Checked && rbtScreen.Checked )
			{
				browse1.Enabled = true;
				rbfFile.Checked = true;
			}
			EnableVerify();
		}

		/// <summary>
		/// A side set to Screen needs nothing here. A side set to PC File needs loaded, non-empty
		/// bytes. For example, a loaded left file with the right side on Screen enables Verify.
		/// </summary>
		private void EnableVerify()
		{
			bool enabled = true;
			if ( rbfFile.Checked )
			{
				if ( f1 == null || f1.Length == 0 )
				{
					enabled = false;
				}
			}
			if ( rbtFile.Checked )
			{
				if ( f2 == null || f2.Length == 0 )
				{
					enabled = false;
				}
			}

			btnVerify.Enabled = enabled;
		}

		private void OnClickVerify(object sender, System.EventArgs e)
		{
			DialogResult result = DialogResult.None;

			// Only the file-to-file case checks sizes. For 1024 and 2048 bytes the prompt names
			// 1024. Yes goes on to DoCompare, and No stops.
			if ( rbfFile.Checked && rbtFile.Checked ) 
			{
				if ( f1.Length > f2.Length || f2.Length > f1.Length )
				{
					int len = f1.Length > f2.Length ? f2.Length : f1.Length;
					result = MessageBox.Show("File 1 is " + f1.Length.ToString() + " and File 2 is " + f2.Length.ToString() + 
						" Do you just want to compare the first " + len.ToString() + "bytes",
						"",
						MessageBoxButtons.YesNo,
						MessageBoxIcon.Question
						);
					if ( result == DialogResult.No )
						return;
				}

				DoCompare(f1, f2);
			}

			if ( rbfFile.Checked && rbtScreen.Checked )
			{
				// Owner must be a frmMain, or the cast throws. With no owner, nothing is compared.
				frmMain form = (frmMain)Owner;
				if ( form != null )
				{
					DoCompare(f1, form.MAP);
				}
			}

			if ( rbfScreen.Checked && rbtFile.Checked )
			{
				frmMain form = (frmMain)Owner;
				if ( form != null )
				{
					DoCompare(form.MAP, f2);
				}
			}
		}

		/// <summary>
		/// The progress maximum is the tree's adjustable count, because ProcessNode adds 1 per
		/// item. With no owner the list stays empty, so "Maps are identical" is still shown.
		/// </summary>
		private void DoCompare(byte[] src, byte[] dest)
		{
			lvDiff.Items.Clear();
			lvDiff.Refresh();

			pbProcessing.Value = 0;
			pbProcessing.Maximum = 0;
			frmMain form = (frmMain) Owner;
			if ( form != null ) 
			{
				WolfTree tree = (form.Tree);
				pbProcessing.Maximum = tree.CountAdjustables();
				RecurseCompare(form.Tree.Nodes, src, dest);
			}

			if ( lvDiff.Items.Count == 0 )
				MessageBox.Show("Maps are identical");
		}

		/// <summary>
		/// Pre-order: a node is processed before its children. Every node in the collection must be
		/// a WolfTreeNode, or the foreach cast throws.
		/// </summary>
		public void RecurseCompare(TreeNodeCollection nodes, byte[] src, byte[] dest)
		{
			foreach ( WolfTreeNode tn in nodes ) 
			{
				ProcessNode(tn, src, dest);
				RecurseCompare(tn.Nodes, src, dest);
			}
		}

		public void Online(bool bOnline)
		{
		}

		/// <summary>
		/// Rows are chosen only by comparing the raw uint values. The converted strings from
		/// SetValue are shown but never compared.
		/// </summary>
		private void ProcessNode(WolfTreeNode wtn, byte[] src, byte[] dest)
		{
			// Each value is read with the node set up for its own map (SetupNodeForMap).
			foreach( AdjustableDataItem wa in wtn.AdjustableItems )
			{
				uint valSrc = 0;
				uint valDest = 0;

				pbProcessing.Value += 1;
				lblName.Text = wa.Name;
				lblName.Refresh();

				if ( wa.IsTable ) 
				{
					for(int col = 0; col < wa.xAxis.Count; col++)
					{
						for(int row = 0; row < wa.yAxis.Count; row++)
						{
							// Setup sits inside the cell loop, so both maps are set up again for
							// every row/column pair.
							SetupNodeForMap(wtn, src);
							// GetECUValue takes (row, col) while SetValue takes (col, row).
							valSrc = wa.GetECUValue(row, col, src );
							string srcd = wa.SetValue( col, row, src );

							SetupNodeForMap(wtn, dest);
							valDest = wa.GetECUValue( row, col, dest );
							string destd = wa.SetValue( col, row, dest );

							if ( valSrc != valDest ) 
							{
								// GetOffset is given 1-based indices. The cell at row 0, column 2
								// asks for GetOffset(1, 3).
								int offset = wa.GetOffset(row + 1, col + 1);

								// Sub-items follow the column headers: folder, name, offset, left
								// and right converted, left and right raw.
								ListViewItem lvi = lvDiff.Items.Add(wtn.Text);
								lvi.SubItems.Add(wa.Name);
								lvi.SubItems.Add(offset.ToString());

								lvi.SubItems.Add(srcd);
								lvi.SubItems.Add(destd);

								lvi.SubItems.Add(valSrc.ToString());
								lvi.SubItems.Add(valDest.ToString());

								lvDiff.Refresh();
							}
						}
					}
				} 
				else
				{
					SetupNodeForMap(wtn, src);
					valSrc = wa.GetECUValue(src);
					string srcd = wa.SetValue( src );

					SetupNodeForMap(wtn, dest);
					valDest = wa.GetECUValue(dest);
					string destd = wa.SetValue( dest );

					if ( valSrc != valDest ) 
					{
						int offset = wa.Offset;							

						ListViewItem lvi = lvDiff.Items.Add(wtn.Text);
						lvi.SubItems.Add(wa.Name);
						lvi.SubItems.Add(offset.ToString());

						lvi.SubItems.Add(srcd);
						lvi.SubItems.Add(destd);

						lvi.SubItems.Add(valSrc.ToString());
						lvi.SubItems.Add(valDest.ToString());

						lvDiff.Refresh();
					}
				}
			}

			// Set after every node, so the label reads "Complete" between nodes as well as at the
			// end.
			lblName.Text = "Complete";
			lblName.Refresh();
		}

		private void SetupNodeForMap(WolfTreeNode wtn, byte[] map)
		{
			// Hysteresis input is set up only for nodes that flag it.
			wtn.SetupMultiInputVariable(map);
			if ( wtn.ContainsHysterisis )
			{
				wtn.SetupHysterisisInputVariable(map);
			}
		}

		private void OnBrowse1Click(object sender, System.EventArgs e)
		{
			bool check = false;
			// If OpenFile returns null or empty, f1 holds that result, the label keeps its old
			// text, and EnableVerify turns Verify off while PC File is chosen.
			f1 = PribeRaFile.OpenFile(fv, null, ref check);

			if ( f1 != null && f1.Length > 0 )
			{
				lblFile1.Text = GetShortName(PribeRaFile.Name, 50);
			}
			EnableVerify();
		}

		private void OnBrowse2Click(object sender, System.EventArgs e)
		{
			bool check = false;
			f2 = PribeRaFile.OpenFile(fv, null, ref check);

			if ( f2 != null && f2.Length > 0 )
			{
				lblFile2.Text = GetShortName(PribeRaFile.Name, 50);
			}
			EnableVerify();
	
		}

		private string GetShortName(string longName, int maxLen)
		{
			// The buffer holds more than cchMax characters. With maxLen 50 the compacted path is
			// at most 49 characters plus the terminator.
			StringBuilder sb = new StringBuilder(maxLen + maxLen + 2);
			bool ret = false;
			try
			{
				ret = PathCompactPathEx(sb, longName, maxLen, 0);
			}
			catch ( DllNotFoundException )
			{
				// No shlwapi on this platform (Mono): the full path is shown.
			}
			// If the call fails or shlwapi is absent, the full path is returned unchanged.
			if ( ret )
			{
				return sb.ToString();

			}
			return longName;
		}
	}
}
