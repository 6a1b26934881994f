/*
 * A small, always-on-top, borderless progress window for reading the map. Callers size the bar
 * through Blocks and advance it with Increment.
 */
namespace CalroRen
{
	/// <summary>
	/// Progress of a full map read: one step per 32-byte block, Blocks steps in all.
	/// </summary>
	public class frmReadAllProgress : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lblReading;
		private System.Windows.Forms.ProgressBar pbRead;

		public frmReadAllProgress()
		{
			InitializeComponent();
		}

		public int Blocks
		{
			get { return pbRead.Maximum; }
			set { pbRead.Maximum = value; }
		}

		public void Reset()
		{
			pbRead.Value = 0;
		}

		public void Increment()
		{
			// This guard is needed because ProgressBar.Value throws when set above Maximum, so
			// extra calls after the last block are ignored.
			if (pbRead.Value < pbRead.Maximum)
				pbRead.Value++;
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.lblReading = new System.Windows.Forms.Label();
			this.pbRead = new System.Windows.Forms.ProgressBar();
			this.SuspendLayout();
			// 
			// lblReading
			// 
			this.lblReading.Location = new System.Drawing.Point(16, 12);
			this.lblReading.Name = "lblReading";
			this.lblReading.Size = new System.Drawing.Size(368, 18);
			this.lblReading.Text = "Reading the map from the ECU...";
			// 
			// pbRead
			// 
			this.pbRead.Location = new System.Drawing.Point(16, 36);
			this.pbRead.Maximum = 512;
			this.pbRead.Name = "pbRead";
			this.pbRead.Size = new System.Drawing.Size(368, 20);
			// 
			// frmReadAllProgress
			// 
			this.ClientSize = new System.Drawing.Size(400, 72);
			this.ControlBox = false;
			this.Controls.Add(this.lblReading);
			this.Controls.Add(this.pbRead);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "frmReadAllProgress";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Reading ECU";
			this.TopMost = true;
			this.ResumeLayout(false);
		}
		#endregion
	}
}
