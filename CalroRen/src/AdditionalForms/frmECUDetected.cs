namespace CalroRen
{
	/// <summary>
	/// Shown by frmMain.ShowECUFound while the worker reads the unit's information after the
	/// first ping, and hidden again when that is done.
	/// </summary>
	public class frmECUDetected : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lblFound;

		public frmECUDetected()
		{
			InitializeComponent();
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.lblFound = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// lblFound
			// 
			this.lblFound.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblFound.Name = "lblFound";
			this.lblFound.Text = "ECU detected. Reading ECU information, please wait...";
			this.lblFound.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// frmECUDetected
			// 
			this.ClientSize = new System.Drawing.Size(320, 64);
			this.ControlBox = false;
			this.Controls.Add(this.lblFound);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "frmECUDetected";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "ECU Detected";
			this.TopMost = true;
			this.ResumeLayout(false);
		}
		#endregion
	}
}
