/*
 * A fixed-size about box whose twelve centred labels are built in a loop and reached through Line1
 * to Line12. OK is both the accept and the cancel button, so Enter and Esc both close it with OK.
 */
namespace CalroRen
{
	/// <summary>
	/// About box: twelve text lines set by frmMain from tapp.cfg and two copyright notices that
	/// the caller may hide.
	/// </summary>
	public class frmAbout : System.Windows.Forms.Form
	{
		/// <summary>
		/// Line N reads and writes lines[N - 1]; the array length sets how many labels the loop
		/// builds.
		/// </summary>
		private System.Windows.Forms.Label[] lines = new System.Windows.Forms.Label[12];
		private System.Windows.Forms.Label lblCopyright1;
		private System.Windows.Forms.Label lblCopyright2;
		private System.Windows.Forms.Button btnOK;

		public frmAbout()
		{
			InitializeComponent();
		}

		public string Line1 { get { return lines[0].Text; } set { lines[0].Text = value; } }
		public string Line2 { get { return lines[1].Text; } set { lines[1].Text = value; } }
		public string Line3 { get { return lines[2].Text; } set { lines[2].Text = value; } }
		public string Line4 { get { return lines[3].Text; } set { lines[3].Text = value; } }
		public string Line5 { get { return lines[4].Text; } set { lines[4].Text = value; } }
		public string Line6 { get { return lines[5].Text; } set { lines[5].Text = value; } }
		public string Line7 { get { return lines[6].Text; } set { lines[6].Text = value; } }
		public string Line8 { get { return lines[7].Text; } set { lines[7].Text = value; } }
		public string Line9 { get { return lines[8].Text; } set { lines[8].Text = value; } }
		public string Line10 { get { return lines[9].Text; } set { lines[9].Text = value; } }
		public string Line11 { get { return lines[10].Text; } set { lines[10].Text = value; } }
		public string Line12 { get { return lines[11].Text; } set { lines[11].Text = value; } }

		/// <summary>
		/// Write-only; both notices show unless set to false.
		/// </summary>
		public bool Copyright1 { set { lblCopyright1.Visible = value; } }
		public bool Copyright2 { set { lblCopyright2.Visible = value; } }

		#region Windows Form Designer generated code
		/// <summary>
		/// Label i sits at y = 16 + 20 * i, so the twelfth ends at 236 + 18 = 254, above the first
		/// notice at 264.
		/// </summary>
		private void InitializeComponent()
		{
			this.lblCopyright1 = new System.Windows.Forms.Label();
			this.lblCopyright2 = new System.Windows.Forms.Label();
			this.btnOK = new System.Windows.Forms.Button();
			this.SuspendLayout();
			for (int i = 0; i < lines.Length; i++)
			{
				lines[i] = new System.Windows.Forms.Label();
				lines[i].Location = new System.Drawing.Point(16, 16 + i * 20);
				lines[i].Name = "lblLine" + (i + 1);
				lines[i].Size = new System.Drawing.Size(400, 18);
				lines[i].TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
				this.Controls.Add(lines[i]);
			}
			// 
			// lblCopyright1
			// 
			this.lblCopyright1.Location = new System.Drawing.Point(16, 264);
			this.lblCopyright1.Name = "lblCopyright1";
			this.lblCopyright1.Size = new System.Drawing.Size(400, 18);
			this.lblCopyright1.Text = "Copyright \u00a9. All rights reserved.";
			this.lblCopyright1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblCopyright2
			// 
			this.lblCopyright2.Location = new System.Drawing.Point(16, 284);
			this.lblCopyright2.Name = "lblCopyright2";
			this.lblCopyright2.Size = new System.Drawing.Size(400, 18);
			this.lblCopyright2.Text = "This program is protected by copyright law.";
			this.lblCopyright2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// btnOK
			// 
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.Location = new System.Drawing.Point(178, 312);
			this.btnOK.Name = "btnOK";
			this.btnOK.Text = "OK";
			// 
			// frmAbout
			// 
			this.AcceptButton = this.btnOK;
			this.CancelButton = this.btnOK;
			this.ClientSize = new System.Drawing.Size(432, 348);
			this.Controls.Add(this.lblCopyright1);
			this.Controls.Add(this.lblCopyright2);
			this.Controls.Add(this.btnOK);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmAbout";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "About";
			this.ResumeLayout(false);
		}
		#endregion
	}
}
