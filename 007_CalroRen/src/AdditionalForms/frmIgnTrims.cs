using System.Windows.Forms;

namespace CalroRen
{
	/// <summary>
	/// Ignition trims in degrees: nine points (0, 4000 and 8000 rpm by 100, 50 and 0% load) that
	/// frmMain spreads over the ignition map, and one overall trim added to every cell. Applying
	/// zeroes the trims.
	/// </summary>
	public class frmIgnTrims : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label[] labels = new System.Windows.Forms.Label[6];
		private System.Windows.Forms.NumericUpDown[] trims = new System.Windows.Forms.NumericUpDown[9];
		private System.Windows.Forms.Label lblOverall;
		private System.Windows.Forms.NumericUpDown numOverall;
		private System.Windows.Forms.Button btnApply;
		private System.Windows.Forms.Button btnOverall;

		public delegate void IgnitionMapChanged(TrimVals tv, bool bFuel);
		public static event IgnitionMapChanged OnMapTrimmed;

		public delegate void IgnitionMapOverallChanged(double d);
		public static event IgnitionMapOverallChanged OnAfterIgnitionMapOverallChanged;

		public frmIgnTrims()
		{
			InitializeComponent();
		}

		private void OnApplyMap(object sender, System.EventArgs e)
		{
			DialogResult dr = MessageBox.Show("This Function will modify the ignition map by the current settings and will Zero the trims. Are you sure you want to proceed?", "Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
			if (dr == DialogResult.No) return;
			double[] d = new double[9];
			for (int i = 0; i < 9; i++)
			{
				d[i] = (double)trims[i].Value;
				trims[i].Value = 0;
			}
			if (OnMapTrimmed != null)
				OnMapTrimmed(new TrimVals(d[0], d[1], d[2], d[3], d[4], d[5], d[6], d[7], d[8]), false);
		}

		private void OnApplyOverallMap(object sender, System.EventArgs e)
		{
			DialogResult dr = MessageBox.Show("This Function will modify the ignition map by the current settings and will Zero the trims. Are you sure you want to proceed?", "Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
			if (dr == DialogResult.No) return;
			double d = (double)numOverall.Value;
			numOverall.Value = 0;
			if (OnAfterIgnitionMapOverallChanged != null)
				OnAfterIgnitionMapOverallChanged(d);
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			string[] names = {"100% load", "50% load", "0% load", "0 rpm", "4000 rpm", "8000 rpm"};
			this.lblOverall = new System.Windows.Forms.Label();
			this.numOverall = new System.Windows.Forms.NumericUpDown();
			this.btnApply = new System.Windows.Forms.Button();
			this.btnOverall = new System.Windows.Forms.Button();
			this.SuspendLayout();
			for (int i = 0; i < 6; i++)
			{
				labels[i] = new System.Windows.Forms.Label();
				labels[i].Location = (i < 3) ? new System.Drawing.Point(88 + i * 80, 12) : new System.Drawing.Point(16, 39 + (i - 3) * 28);
				labels[i].Size = new System.Drawing.Size(72, 16);
				labels[i].Text = names[i];
				this.Controls.Add(labels[i]);
			}
			for (int i = 0; i < 9; i++)
			{
				trims[i] = new System.Windows.Forms.NumericUpDown();
				trims[i].DecimalPlaces = 1;
				trims[i].Increment = 0.5M;
				trims[i].Location = new System.Drawing.Point(88 + (i % 3) * 80, 36 + (i / 3) * 28);
				trims[i].Maximum = 10;
				trims[i].Minimum = -10;
				trims[i].Size = new System.Drawing.Size(64, 20);
				trims[i].TabIndex = i;
				this.Controls.Add(trims[i]);
			}
			// 
			// btnApply
			// 
			this.btnApply.Location = new System.Drawing.Point(88, 124);
			this.btnApply.Name = "btnApply";
			this.btnApply.Size = new System.Drawing.Size(224, 23);
			this.btnApply.TabIndex = 9;
			this.btnApply.Text = "Apply Trims to Ignition Map";
			this.btnApply.Click += new System.EventHandler(this.OnApplyMap);
			// 
			// lblOverall
			// 
			this.lblOverall.Location = new System.Drawing.Point(16, 171);
			this.lblOverall.Name = "lblOverall";
			this.lblOverall.Size = new System.Drawing.Size(72, 16);
			this.lblOverall.Text = "Overall";
			// 
			// numOverall
			// 
			this.numOverall.DecimalPlaces = 1;
			this.numOverall.Increment = 0.5M;
			this.numOverall.Location = new System.Drawing.Point(88, 168);
			this.numOverall.Maximum = 10;
			this.numOverall.Minimum = -10;
			this.numOverall.Name = "numOverall";
			this.numOverall.Size = new System.Drawing.Size(64, 20);
			this.numOverall.TabIndex = 10;
			// 
			// btnOverall
			// 
			this.btnOverall.Location = new System.Drawing.Point(168, 166);
			this.btnOverall.Name = "btnOverall";
			this.btnOverall.Size = new System.Drawing.Size(144, 23);
			this.btnOverall.TabIndex = 11;
			this.btnOverall.Text = "Apply Overall Trim";
			this.btnOverall.Click += new System.EventHandler(this.OnApplyOverallMap);
			// 
			// frmIgnTrims
			// 
			this.ClientSize = new System.Drawing.Size(336, 208);
			this.Controls.Add(this.btnApply);
			this.Controls.Add(this.lblOverall);
			this.Controls.Add(this.numOverall);
			this.Controls.Add(this.btnOverall);
			this.Name = "frmIgnTrims";
			this.Text = "Ignition Trims";
			this.ResumeLayout(false);
		}
		#endregion
	}
}
