/*
 * The constructor fills in the dead time; OK parses all three boxes and, only when they pass,
 * stores the factor, sets apply and closes. Cancel leaves apply false and the factor at 1.
 */
using System.Windows.Forms;

namespace CalroRen
{
	/// <summary>
	/// Rescales the map for other injectors: the pulse time above the dead time is multiplied by
	/// old flow / new flow. Apply is set only when all three numbers are valid.
	/// </summary>
	public class frmFuelRescaler : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lblDeadTime;
		private System.Windows.Forms.TextBox txtDeadTime;
		private System.Windows.Forms.Label lblOldFlow;
		private System.Windows.Forms.TextBox txtOldFlow;
		private System.Windows.Forms.Label lblNewFlow;
		private System.Windows.Forms.TextBox txtNewFlow;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
		private bool apply;
		private double deadTime;
		private double factor = 1;

		public frmFuelRescaler(string deadTime)
		{
			InitializeComponent();
			txtDeadTime.Text = deadTime;
		}

		public bool Apply
		{
			get { return apply; }
		}

		public double DeadTime
		{
			get { return deadTime; }
		}

		public double MultiplyingFactor
		{
			get { return factor; }
		}

		private void OnOK(object sender, System.EventArgs e)
		{
			double oldFlow, newFlow;
			// Parsed in the current culture; a dead time of 0 passes, but flows must exceed 0,
			// which keeps the division below from dividing by zero.
			if (!double.TryParse(txtDeadTime.Text, out deadTime) || deadTime < 0
				|| !double.TryParse(txtOldFlow.Text, out oldFlow) || oldFlow <= 0
				|| !double.TryParse(txtNewFlow.Text, out newFlow) || newFlow <= 0)
			{
				MessageBox.Show("Enter the dead time and both injector flows as positive numbers.");
				return;
			}
			// E.g. old 440 and new 550 cc/min give 0.8.
			factor = oldFlow / newFlow;
			apply = true;
			// btnOK has no DialogResult of its own, so a failed check leaves the form open.
			DialogResult = DialogResult.OK;
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.lblDeadTime = new System.Windows.Forms.Label();
			this.txtDeadTime = new System.Windows.Forms.TextBox();
			this.lblOldFlow = new System.Windows.Forms.Label();
			this.txtOldFlow = new System.Windows.Forms.TextBox();
			this.lblNewFlow = new System.Windows.Forms.Label();
			this.txtNewFlow = new System.Windows.Forms.TextBox();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblDeadTime
			// 
			this.lblDeadTime.Location = new System.Drawing.Point(16, 19);
			this.lblDeadTime.Name = "lblDeadTime";
			this.lblDeadTime.Size = new System.Drawing.Size(160, 16);
			this.lblDeadTime.Text = "Injector dead time (ms):";
			// 
			// txtDeadTime
			// 
			this.txtDeadTime.Location = new System.Drawing.Point(184, 16);
			this.txtDeadTime.Name = "txtDeadTime";
			this.txtDeadTime.Size = new System.Drawing.Size(80, 20);
			this.txtDeadTime.TabIndex = 0;
			// 
			// lblOldFlow
			// 
			this.lblOldFlow.Location = new System.Drawing.Point(16, 51);
			this.lblOldFlow.Name = "lblOldFlow";
			this.lblOldFlow.Size = new System.Drawing.Size(160, 16);
			this.lblOldFlow.Text = "Old injector flow (cc/min):";
			// 
			// txtOldFlow
			// 
			this.txtOldFlow.Location = new System.Drawing.Point(184, 48);
			this.txtOldFlow.Name = "txtOldFlow";
			this.txtOldFlow.Size = new System.Drawing.Size(80, 20);
			this.txtOldFlow.TabIndex = 1;
			// 
			// lblNewFlow
			// 
			this.lblNewFlow.Location = new System.Drawing.Point(16, 83);
			this.lblNewFlow.Name = "lblNewFlow";
			this.lblNewFlow.Size = new System.Drawing.Size(160, 16);
			this.lblNewFlow.Text = "New injector flow (cc/min):";
			// 
			// txtNewFlow
			// 
			this.txtNewFlow.Location = new System.Drawing.Point(184, 80);
			this.txtNewFlow.Name = "txtNewFlow";
			this.txtNewFlow.Size = new System.Drawing.Size(80, 20);
			this.txtNewFlow.TabIndex = 2;
			// 
			// btnOK
			// 
			this.btnOK.Location = new System.Drawing.Point(104, 120);
			this.btnOK.Name = "btnOK";
			this.btnOK.TabIndex = 3;
			this.btnOK.Text = "OK";
			this.btnOK.Click += new System.EventHandler(this.OnOK);
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(189, 120);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.TabIndex = 4;
			this.btnCancel.Text = "Cancel";
			// 
			// frmFuelRescaler
			// 
			this.AcceptButton = this.btnOK;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(280, 156);
			this.Controls.Add(this.lblDeadTime);
			this.Controls.Add(this.txtDeadTime);
			this.Controls.Add(this.lblOldFlow);
			this.Controls.Add(this.txtOldFlow);
			this.Controls.Add(this.lblNewFlow);
			this.Controls.Add(this.txtNewFlow);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmFuelRescaler";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Injector Rescaler";
			this.ResumeLayout(false);
		}
		#endregion
	}
}
