/*
 * A fixed modal question whose answer comes back through DialogResult: Enter picks Save (OK) and
 * Escape picks Don't Save (Cancel).
 */
namespace CalroRen
{
	/// <summary>
	/// Asked before another map replaces an edited one: OK means save first (Save As), Cancel
	/// means go on without saving.
	/// </summary>
	public class frmSaveChanges : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lblQuestion;
		private System.Windows.Forms.Button btnSave;
		private System.Windows.Forms.Button btnDontSave;

		public frmSaveChanges()
		{
			InitializeComponent();
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.lblQuestion = new System.Windows.Forms.Label();
			this.btnSave = new System.Windows.Forms.Button();
			this.btnDontSave = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblQuestion
			// 
			this.lblQuestion.Location = new System.Drawing.Point(16, 16);
			this.lblQuestion.Name = "lblQuestion";
			this.lblQuestion.Size = new System.Drawing.Size(272, 32);
			this.lblQuestion.Text = "The current map has changed. Do you want to save it first?";
			// 
			// btnSave
			// 
			this.btnSave.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnSave.Location = new System.Drawing.Point(64, 60);
			this.btnSave.Name = "btnSave";
			this.btnSave.TabIndex = 0;
			this.btnSave.Text = "Save";
			// 
			// btnDontSave
			// 
			this.btnDontSave.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnDontSave.Location = new System.Drawing.Point(152, 60);
			this.btnDontSave.Name = "btnDontSave";
			this.btnDontSave.TabIndex = 1;
			this.btnDontSave.Text = "Don't Save";
			// 
			// frmSaveChanges
			// 
			this.AcceptButton = this.btnSave;
			this.CancelButton = this.btnDontSave;
			this.ClientSize = new System.Drawing.Size(304, 96);
			this.Controls.Add(this.lblQuestion);
			this.Controls.Add(this.btnSave);
			this.Controls.Add(this.btnDontSave);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmSaveChanges";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Save Changes";
			this.ResumeLayout(false);
		}
		#endregion
	}
}
