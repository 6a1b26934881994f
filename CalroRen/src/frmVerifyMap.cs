/*
 * Dialog that lists the BadItem entries handed to it, one row each, and lets the user jump to a
 * selected entry's folder in the given frmControlView. Rows are filled on Load, choosing a row
 * calls back into frmControlView, and Done closes the form.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

namespace CalroRen
{
	public class frmVerifyMap : System.Windows.Forms.Form
	{
		private System.Windows.Forms.ColumnHeader colFolder;
		private System.Windows.Forms.ColumnHeader colDescription;
		private System.Windows.Forms.ColumnHeader colOffset;
		private System.Windows.Forms.ColumnHeader colValue;
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.ListView lv;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button btnDone;
		private System.Windows.Forms.ColumnHeader colRange;
		private System.Windows.Forms.ColumnHeader colMap;
		/// <summary>
		/// Holds the list given to the constructor. OnLoad casts every element to BadItem, so any
		/// other element type throws there.
		/// </summary>
		ArrayList al;
		frmControlView fcv;

		private ArrayList myBadItemList
		{
			get{return al;}
			set{al=value;}
		}

		public frmVerifyMap(ArrayList bil, frmControlView fcv)
		{
			this.fcv = fcv;
			InitializeComponent();
			myBadItemList = bil;
		}

		// Clean up any resources being used.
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

		#region Windows Form Designer generated code

		// Required method for Designer support - do not modify the contents of this method with the code editor
		private void InitializeComponent()
		{
			this.lv = new System.Windows.Forms.ListView();
			this.colFolder = new System.Windows.Forms.ColumnHeader();
			this.colDescription = new System.Windows.Forms.ColumnHeader();
			this.colOffset = new System.Windows.Forms.ColumnHeader();
			this.colValue = new System.Windows.Forms.ColumnHeader();
			this.colRange = new System.Windows.Forms.ColumnHeader();
			this.colMap = new System.Windows.Forms.ColumnHeader();
			this.label1 = new System.Windows.Forms.Label();
			this.btnDone = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lv
			// 
			this.lv.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																				 this.colFolder,
																				 this.colDescription,
																				 this.colOffset,
																				 this.colValue,
																				 this.colRange,
																				 this.colMap});
			this.lv.FullRowSelect = true;
			this.lv.Location = new System.Drawing.Point(16, 56);
			this.lv.MultiSelect = false;
			this.lv.Name = "lv";
			this.lv.Size = new System.Drawing.Size(792, 304);
			this.lv.TabIndex = 0;
			this.lv.View = System.Windows.Forms.View.Details;
			this.lv.SelectedIndexChanged += new System.EventHandler(this.OnItemChanged);
			// 
			// colFolder
			// 
			this.colFolder.Text = "Location";
			this.colFolder.Width = 258;
			// 
			// colDescription
			// 
			this.colDescription.Text = "Description";
			this.colDescription.Width = 147;
			// 
			// colOffset
			// 
			this.colOffset.Text = "Offset";
			// 
			// colValue
			// 
			this.colValue.Text = "Value";
			// 
			// colRange
			// 
			this.colRange.Text = "Raw Value Range";
			this.colRange.Width = 104;
			// 
			// colMap
			// 
			this.colMap.Text = "Map Loaction";
			this.colMap.Width = 83;
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(16, 24);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(640, 16);
			this.label1.TabIndex = 1;
			this.label1.Text = "The Following Items have been determined to contain corrupt values. Click on the" +
				" Selection to go to the respective Folder.";
			// 
			// btnDone
			// 
			this.btnDone.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnDone.Location = new System.Drawing.Point(736, 376);
			this.btnDone.Name = "btnDone";
			this.btnDone.TabIndex = 2;
			this.btnDone.Text = "Done";
			this.btnDone.Click += new System.EventHandler(this.OnDone);
			// 
			// frmVerifyMap
			// 
			this.AcceptButton = this.btnDone;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.btnDone;
			this.ClientSize = new System.Drawing.Size(832, 430);
			this.ControlBox = false;
			this.Controls.Add(this.btnDone);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.lv);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
			this.MaximizeBox = false;
			this.Name = "frmVerifyMap";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Verify Loaded Map";
			this.TopMost = true;
			this.Load += new System.EventHandler(this.OnLoad);
			this.ResumeLayout(false);

		}
		#endregion

		private void OnLoad(object sender, System.EventArgs e)
		{
			lv.Items.Clear();
			ListViewItem item;

			foreach(BadItem bi in myBadItemList)
			{
				item = lv.Items.Add(bi.strLoc);
				// The row's Tag keeps the BadItem so that OnItemChanged can get it back from the
				// selected row.
				item.Tag = bi;
				item.SubItems.Add(bi.strName);
				item.SubItems.Add(bi.strOffset);
				item.SubItems.Add(bi.strValue);
				// Four subitems fill the Description, Offset, Value and Raw Value Range columns.
				// The sixth column gets no subitem.
				item.SubItems.Add(bi.strRange);
			}
		}

		private void OnDone(object sender, System.EventArgs e)
		{
			Close();
		}

		private void OnItemChanged(object sender, System.EventArgs e)
		{
			// SelectedIndexChanged also fires when a selection is cleared, and the count check
			// skips that case. MultiSelect is off, so index 0 is the only selection.
			if(lv.SelectedItems.Count > 0)
			{
				int index = lv.SelectedItems[0].Index;
				ListViewItem item = lv.Items[index];
				BadItem bi = (BadItem)item.Tag;
				// Looks up the item's FolderID in the control view and selects that folder's tree
				// item. The dialog itself stays open.
				fcv.SelectTreeItem(fcv.FindFolder(bi.FolderID));
			}
		}

	}
}
