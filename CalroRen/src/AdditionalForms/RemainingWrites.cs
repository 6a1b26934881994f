/*
 * An always-on-top window with no control box; the caller moves the bar through Bar and the count
 * through Num.
 */
namespace CalroRen
{
	/// <summary>
	/// Shows how many queued writes to the unit are still to go; frmMain drives Bar and Num.
	/// </summary>
	public class RemainingWrites : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lblNum;
		private System.Windows.Forms.ProgressBar pbWrites;

		public RemainingWrites()
		{
			InitializeComponent();
		}

		public System.Windows.Forms.ProgressBar Bar
		{
			get { return pbWrites; }
		}

		public int Num
		{
			// Refresh repaints the label at once rather than at the next paint.
			set { lblNum.Text = "Writes remaining: " + value; lblNum.Refresh(); }
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.lblNum = new System.Windows.Forms.Label();
			this.pbWrites = new System.Windows.Forms.ProgressBar();
			this.SuspendLayout();
			// 
			// lblNum
			// 
			this.lblNum.Location = new System.Drawing.Point(16, 12);
			this.lblNum.Name = "lblNum";
			this.lblNum.Size = new System.Drawing.Size(288, 18);
			// 
			// pbWrites
			// 
			this.pbWrites.Location = new System.Drawing.Point(16, 36);
			this.pbWrites.Name = "pbWrites";
			this.pbWrites.Size = new System.Drawing.Size(288, 20);
			// 
			// RemainingWrites
			// 
			this.ClientSize = new System.Drawing.Size(320, 72);
			this.ControlBox = false;
			this.Controls.Add(this.lblNum);
			this.Controls.Add(this.pbWrites);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "RemainingWrites";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Writing to ECU";
			this.TopMost = true;
			this.ResumeLayout(false);
		}
		#endregion
	}
}
