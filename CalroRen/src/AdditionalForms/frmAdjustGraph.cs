/*
 * Opening the dialog copies the chart view's seven values into original and loads them into seven
 * spin boxes; each later edit rebuilds the whole view from the boxes and redraws the chart. On
 * close, OK saves the view through WolfRegistry and any other result writes the copy back.
 */
using System;
using System.Windows.Forms;
using C1.Win.C1Chart3D;

namespace CalroRen
{
	/// <summary>
	/// Moves the 3D graph: rotation, X scale, zoom and shift of its view change the graph as they
	/// are edited. OK stores them in the registry, Cancel puts the old view back.
	/// </summary>
	public class frmAdjustGraph : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label[] labels = new System.Windows.Forms.Label[7];
		private System.Windows.Forms.NumericUpDown[] values = new System.Windows.Forms.NumericUpDown[7];
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
		private WolfChart3D chart;
		private PribeRa.WolfRegistry wolfReg;
		private float[] original;
		/// <summary>
		/// True while the constructor fills the boxes, so those changes do not reach the chart.
		/// </summary>
		private bool loading = true;

		public frmAdjustGraph(WolfChart3D chart, PribeRa.WolfRegistry wr)
		{
			this.chart = chart;
			wolfReg = wr;
			InitializeComponent();
			Chart3DView v = chart.ChartArea.View;
			original = new float[] {v.RotationX, v.RotationY, v.RotationZ, v.XScale,
				v.ViewportScale, v.ViewportHorizontalShift, v.ViewportVerticalShift};
			for (int i = 0; i < values.Length; i++)
				values[i].Value = Math.Max(values[i].Minimum, Math.Min(values[i].Maximum, (decimal)original[i]));
			loading = false;
		}

		private void SetView(float[] f)
		{
			Chart3DView v = chart.ChartArea.View;
			// Rotations are truncated, e.g. 37.9 becomes 37.
			v.RotationX = (int)f[0];
			v.RotationY = (int)f[1];
			v.RotationZ = (int)f[2];
			v.XScale = f[3];
			v.ViewportScale = f[4];
			v.ViewportHorizontalShift = f[5];
			v.ViewportVerticalShift = f[6];
			chart.Invalidate();
		}

		private void OnValueChanged(object sender, System.EventArgs e)
		{
			if (loading)
				return;
			float[] f = new float[values.Length];
			for (int i = 0; i < values.Length; i++)
				f[i] = (float)values[i].Value;
			SetView(f);
		}

		private void OnClosed(object sender, System.EventArgs e)
		{
			if (DialogResult == DialogResult.OK)
				wolfReg.Save3DParams(chart.ChartArea.View);
			else
				SetView(original);
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			string[] names = {"Rotation X", "Rotation Y", "Rotation Z", "X Scale", "Zoom", "Horizontal Shift", "Vertical Shift"};
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			for (int i = 0; i < names.Length; i++)
			{
				labels[i] = new System.Windows.Forms.Label();
				labels[i].Location = new System.Drawing.Point(16, 19 + i * 28);
				labels[i].Size = new System.Drawing.Size(104, 16);
				labels[i].Text = names[i] + ":";
				values[i] = new System.Windows.Forms.NumericUpDown();
				values[i].Location = new System.Drawing.Point(128, 16 + i * 28);
				values[i].Size = new System.Drawing.Size(88, 20);
				values[i].TabIndex = i;
				if (i < 3)
				{
					values[i].Maximum = 360;
					values[i].Increment = 5;
				}
				else
				{
					values[i].DecimalPlaces = 3;
					values[i].Increment = 0.025M;
					values[i].Minimum = (i < 5) ? 0.1M : -2;
					values[i].Maximum = (i < 5) ? 10 : 2;
				}
				values[i].ValueChanged += new System.EventHandler(this.OnValueChanged);
				this.Controls.Add(labels[i]);
				this.Controls.Add(values[i]);
			}
			// 
			// btnOK
			// 
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.Location = new System.Drawing.Point(56, 216);
			this.btnOK.Name = "btnOK";
			this.btnOK.Text = "OK";
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(141, 216);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Text = "Cancel";
			// 
			// frmAdjustGraph
			// 
			this.AcceptButton = this.btnOK;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(232, 252);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "frmAdjustGraph";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Adjust Graph";
			this.Closed += new System.EventHandler(this.OnClosed);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
