/*
 * The constructor sets both bar maxima from the channel and sample counts; ResetData,
 * IncrementData and IncrementSeries then move the bars.
 */
namespace CalroRen
{
	/// <summary>
	/// Progress while a datalog is turned into chart series: one bar counts the channels, the
	/// other the samples of the channel being filled.
	/// </summary>
	public class frmDatalogLoad : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lblSeries;
		private System.Windows.Forms.ProgressBar pbSeries;
		private System.Windows.Forms.Label lblData;
		private System.Windows.Forms.ProgressBar pbData;

		public frmDatalogLoad(int series, int samples)
		{
			InitializeComponent();
			pbSeries.Maximum = series;
			pbData.Maximum = samples;
		}

		public void ResetData()
		{
			pbData.Value = 0;
		}

		public void IncrementData()
		{
			// Steps past the maximum are ignored, so extra calls leave the bar full rather than
			// throwing.
			if (pbData.Value < pbData.Maximum)
				pbData.Value++;
			// The loading loop keeps the UI thread busy, so the bar repaints itself every 100 steps.
			if (pbData.Value % 100 == 0)
				pbData.Update();
		}

		public void IncrementSeries()
		{
			if (pbSeries.Value < pbSeries.Maximum)
				pbSeries.Value++;
			// Repaints the whole form, both bars included, once per channel step.
			Refresh();
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.lblSeries = new System.Windows.Forms.Label();
			this.pbSeries = new System.Windows.Forms.ProgressBar();
			this.lblData = new System.Windows.Forms.Label();
			this.pbData = new System.Windows.Forms.ProgressBar();
			this.SuspendLayout();
			// 
			// lblSeries
			// 
			this.lblSeries.Location = new System.Drawing.Point(16, 12);
			this.lblSeries.Name = "lblSeries";
			this.lblSeries.Size = new System.Drawing.Size(368, 16);
			this.lblSeries.Text = "Channels:";
			// 
			// pbSeries
			// 
			this.pbSeries.Location = new System.Drawing.Point(16, 32);
			this.pbSeries.Name = "pbSeries";
			this.pbSeries.Size = new System.Drawing.Size(368, 20);
			// 
			// lblData
			// 
			this.lblData.Location = new System.Drawing.Point(16, 64);
			this.lblData.Name = "lblData";
			this.lblData.Size = new System.Drawing.Size(368, 16);
			this.lblData.Text = "Samples:";
			// 
			// pbData
			// 
			this.pbData.Location = new System.Drawing.Point(16, 84);
			this.pbData.Name = "pbData";
			this.pbData.Size = new System.Drawing.Size(368, 20);
			// 
			// frmDatalogLoad
			// 
			this.ClientSize = new System.Drawing.Size(400, 120);
			this.ControlBox = false;
			this.Controls.Add(this.lblSeries);
			this.Controls.Add(this.pbSeries);
			this.Controls.Add(this.lblData);
			this.Controls.Add(this.pbData);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "frmDatalogLoad";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Loading Datalog";
			this.TopMost = true;
			this.ResumeLayout(false);
		}
		#endregion
	}
}
