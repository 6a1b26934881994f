/*
 * Each axis holds a ratio of 1, 2, 4 or 8, or 0 for none, which SetRatio turns into a combo index
 * and the getters turn back as 1 << index.
 */
namespace CalroRen
{
	/// <summary>
	/// Picks the ratio of grid cells to table cells for the X and Y axes (1:1 to 1:8; Y stops at
	/// 1:4). A ratio of 0 means the axis has no resolution to choose and is left unchanged.
	/// </summary>
	public class frmAxisResolution : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lblX;
		private System.Windows.Forms.ComboBox cbX;
		private System.Windows.Forms.Label lblY;
		private System.Windows.Forms.ComboBox cbY;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
		private byte x;
		private byte y;

		public frmAxisResolution()
		{
			InitializeComponent();
		}

		public byte xAxis
		{
			get { return x == 0 ? x : (byte)(1 << cbX.SelectedIndex); }
			set { x = value; SetRatio(cbX, value); }
		}

		public byte yAxis
		{
			get { return y == 0 ? y : (byte)(1 << cbY.SelectedIndex); }
			set { y = value; SetRatio(cbY, value); }
		}

		private static void SetRatio(System.Windows.Forms.ComboBox cb, byte ratio)
		{
			cb.Enabled = ratio != 0;
			int i = 0;
			// Takes the first index whose power of two reaches the ratio, stopping at the last
			// item: 3 selects 1:4, 8 on Y selects 1:4, and 0 selects 1:1 with the box disabled.
			while (i < cb.Items.Count - 1 && (1 << i) < ratio)
				i++;
			cb.SelectedIndex = i;
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.lblX = new System.Windows.Forms.Label();
			this.cbX = new System.Windows.Forms.ComboBox();
			this.lblY = new System.Windows.Forms.Label();
			this.cbY = new System.Windows.Forms.ComboBox();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblX
			// 
			this.lblX.Location = new System.Drawing.Point(16, 19);
			this.lblX.Name = "lblX";
			this.lblX.Size = new System.Drawing.Size(64, 16);
			this.lblX.Text = "X Axis:";
			// 
			// cbX
			// 
			this.cbX.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbX.Items.AddRange(new object[] {"1:1", "1:2", "1:4", "1:8"});
			this.cbX.Location = new System.Drawing.Point(88, 16);
			this.cbX.Name = "cbX";
			this.cbX.Size = new System.Drawing.Size(80, 21);
			this.cbX.TabIndex = 0;
			// 
			// lblY
			// 
			this.lblY.Location = new System.Drawing.Point(16, 51);
			this.lblY.Name = "lblY";
			this.lblY.Size = new System.Drawing.Size(64, 16);
			this.lblY.Text = "Y Axis:";
			// 
			// cbY
			// 
			this.cbY.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbY.Items.AddRange(new object[] {"1:1", "1:2", "1:4"});
			this.cbY.Location = new System.Drawing.Point(88, 48);
			this.cbY.Name = "cbY";
			this.cbY.Size = new System.Drawing.Size(80, 21);
			this.cbY.TabIndex = 1;
			// 
			// btnOK
			// 
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.Location = new System.Drawing.Point(16, 88);
			this.btnOK.Name = "btnOK";
			this.btnOK.TabIndex = 2;
			this.btnOK.Text = "OK";
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(101, 88);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.TabIndex = 3;
			this.btnCancel.Text = "Cancel";
			// 
			// frmAxisResolution
			// 
			this.AcceptButton = this.btnOK;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(192, 124);
			this.Controls.Add(this.lblX);
			this.Controls.Add(this.cbX);
			this.Controls.Add(this.lblY);
			this.Controls.Add(this.cbY);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmAxisResolution";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Axis Resolution";
			this.ResumeLayout(false);
		}
		#endregion
	}
}
