/*
 * The title shows the node's text when a node is given; EditText returns the box text without
 * outer spaces and leaves its parsing to the caller.
 */
namespace CalroRen
{
	/// <summary>
	/// Asks for the text that WolfGrid applies to the selected cells: a value to set (12 or =12)
	/// or an amount to add (+2, -2).
	/// </summary>
	public class frmGridMultiChange : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lblHint;
		private GMCTextBox txtEdit;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;

		public frmGridMultiChange(WolfTreeNode wtn)
		{
			InitializeComponent();
			if (wtn != null)
				this.Text = wtn.Text;
		}

		public string EditText
		{
			// Trim turns " +2 " into "+2".
			get { return txtEdit.Text.Trim(); }
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.lblHint = new System.Windows.Forms.Label();
			this.txtEdit = new GMCTextBox();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblHint
			// 
			this.lblHint.Location = new System.Drawing.Point(16, 12);
			this.lblHint.Name = "lblHint";
			this.lblHint.Size = new System.Drawing.Size(248, 32);
			this.lblHint.Text = "New value (e.g. 12 or =12), or the amount to add (e.g. +2 or -2):";
			// 
			// txtEdit
			// 
			this.txtEdit.Location = new System.Drawing.Point(16, 48);
			this.txtEdit.Name = "txtEdit";
			this.txtEdit.Size = new System.Drawing.Size(248, 20);
			this.txtEdit.TabIndex = 0;
			// 
			// btnOK
			// 
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.Location = new System.Drawing.Point(104, 80);
			this.btnOK.Name = "btnOK";
			this.btnOK.TabIndex = 1;
			this.btnOK.Text = "OK";
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(189, 80);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.TabIndex = 2;
			this.btnCancel.Text = "Cancel";
			// 
			// frmGridMultiChange
			// 
			this.AcceptButton = this.btnOK;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(280, 116);
			this.Controls.Add(this.lblHint);
			this.Controls.Add(this.txtEdit);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmGridMultiChange";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Change Values";
			this.ResumeLayout(false);
		}
		#endregion
	}
}
