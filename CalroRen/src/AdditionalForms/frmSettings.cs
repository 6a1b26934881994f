/*
 * Edits, in place, the comm parameters object taken from the TAppFileParser. The constructor
 * copies its values into the controls. OnOK writes them back only after its check passes, then
 * closes with OK. Cancel leaves the object as it was.
 */
using System.IO.Ports;
using System.Windows.Forms;

namespace CalroRen
{
	/// <summary>
	/// Comm settings. OK writes the choices into the settings file's comm parameters, which the
	/// caller then saves and hands to the worker. Auto load is offered only when bALinclude.
	/// </summary>
	public class frmSettings : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lblPort;
		private System.Windows.Forms.ComboBox cbPort;
		private System.Windows.Forms.Label lblBaud;
		private System.Windows.Forms.ComboBox cbBaud;
		private System.Windows.Forms.CheckBox chkFixed;
		private System.Windows.Forms.CheckBox chkAutoLoad;
		private System.Windows.Forms.CheckBox chkVerify;
		private System.Windows.Forms.Label lblErrors;
		private System.Windows.Forms.NumericUpDown numErrors;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
		private PribeRa.PribeRaComms comms;

		public frmSettings(TAppFileParser tapp, bool bALinclude)
		{
			InitializeComponent();
			comms = tapp.Params;
			cbPort.Items.AddRange(SerialPort.GetPortNames());
			cbPort.Text = comms.Port;
			cbBaud.Text = comms.Baud.ToString();
			chkFixed.Checked = comms.Fixed;
			chkAutoLoad.Checked = comms.AutoLoad;
			// A hidden box still holds the stored value, so OK writes that value back unchanged.
			chkAutoLoad.Visible = bALinclude;
			chkVerify.Checked = comms.Verify;
			// The value is clamped into the spinner's 1 to 1000 range because NumericUpDown throws
			// outside Minimum and Maximum. For example, a stored 0 shows as 1 and is saved as 1 on
			// OK.
			numErrors.Value = System.Math.Max(numErrors.Minimum, System.Math.Min(numErrors.Maximum, comms.NumRTDErrors));
		}

		private void OnOK(object sender, System.EventArgs e)
		{
			int baud;
			// The port text must begin with COM, and the baud must parse to a positive integer.
			if (!cbPort.Text.StartsWith("COM") || !int.TryParse(cbBaud.Text, out baud) || baud <= 0)
			{
				MessageBox.Show("Choose a COM port and a baud rate.");
				return;
			}
			comms.Port = cbPort.Text;
			comms.Baud = baud;
			comms.Fixed = chkFixed.Checked;
			comms.AutoLoad = chkAutoLoad.Checked;
			comms.Verify = chkVerify.Checked;
			comms.NumRTDErrors = (int)numErrors.Value;
			DialogResult = DialogResult.OK;
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.lblPort = new System.Windows.Forms.Label();
			this.cbPort = new System.Windows.Forms.ComboBox();
			this.lblBaud = new System.Windows.Forms.Label();
			this.cbBaud = new System.Windows.Forms.ComboBox();
			this.chkFixed = new System.Windows.Forms.CheckBox();
			this.chkAutoLoad = new System.Windows.Forms.CheckBox();
			this.chkVerify = new System.Windows.Forms.CheckBox();
			this.lblErrors = new System.Windows.Forms.Label();
			this.numErrors = new System.Windows.Forms.NumericUpDown();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblPort
			// 
			this.lblPort.Location = new System.Drawing.Point(16, 19);
			this.lblPort.Name = "lblPort";
			this.lblPort.Size = new System.Drawing.Size(120, 16);
			this.lblPort.Text = "Port:";
			// 
			// cbPort
			// 
			this.cbPort.Location = new System.Drawing.Point(144, 16);
			this.cbPort.Name = "cbPort";
			this.cbPort.Size = new System.Drawing.Size(96, 21);
			this.cbPort.TabIndex = 0;
			// 
			// lblBaud
			// 
			this.lblBaud.Location = new System.Drawing.Point(16, 51);
			this.lblBaud.Name = "lblBaud";
			this.lblBaud.Size = new System.Drawing.Size(120, 16);
			this.lblBaud.Text = "Baud rate:";
			// 
			// cbBaud
			// 
			this.cbBaud.Items.AddRange(new object[] {"9600", "19200", "38400", "57600", "115200"});
			this.cbBaud.Location = new System.Drawing.Point(144, 48);
			this.cbBaud.Name = "cbBaud";
			this.cbBaud.Size = new System.Drawing.Size(96, 21);
			this.cbBaud.TabIndex = 1;
			// 
			// chkFixed
			// 
			this.chkFixed.Location = new System.Drawing.Point(16, 80);
			this.chkFixed.Name = "chkFixed";
			this.chkFixed.Size = new System.Drawing.Size(224, 20);
			this.chkFixed.TabIndex = 2;
			this.chkFixed.Text = "Fixed baud rate (do not step up)";
			// 
			// chkAutoLoad
			// 
			this.chkAutoLoad.Location = new System.Drawing.Point(16, 104);
			this.chkAutoLoad.Name = "chkAutoLoad";
			this.chkAutoLoad.Size = new System.Drawing.Size(224, 20);
			this.chkAutoLoad.TabIndex = 3;
			this.chkAutoLoad.Text = "Load the map on connect";
			// 
			// chkVerify
			// 
			this.chkVerify.Location = new System.Drawing.Point(16, 128);
			this.chkVerify.Name = "chkVerify";
			this.chkVerify.Size = new System.Drawing.Size(224, 20);
			this.chkVerify.TabIndex = 4;
			this.chkVerify.Text = "Verify the map after loading";
			// 
			// lblErrors
			// 
			this.lblErrors.Location = new System.Drawing.Point(16, 163);
			this.lblErrors.Name = "lblErrors";
			this.lblErrors.Size = new System.Drawing.Size(120, 16);
			this.lblErrors.Text = "Runtime data errors:";
			// 
			// numErrors
			// 
			this.numErrors.Location = new System.Drawing.Point(144, 160);
			this.numErrors.Maximum = 1000;
			this.numErrors.Minimum = 1;
			this.numErrors.Name = "numErrors";
			this.numErrors.Size = new System.Drawing.Size(96, 20);
			this.numErrors.TabIndex = 5;
			// 
			// btnOK
			// 
			this.btnOK.Location = new System.Drawing.Point(80, 196);
			this.btnOK.Name = "btnOK";
			this.btnOK.TabIndex = 6;
			this.btnOK.Text = "OK";
			this.btnOK.Click += new System.EventHandler(this.OnOK);
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(165, 196);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.TabIndex = 7;
			this.btnCancel.Text = "Cancel";
			// 
			// frmSettings
			// 
			this.AcceptButton = this.btnOK;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(256, 232);
			this.Controls.Add(this.lblPort);
			this.Controls.Add(this.cbPort);
			this.Controls.Add(this.lblBaud);
			this.Controls.Add(this.cbBaud);
			this.Controls.Add(this.chkFixed);
			this.Controls.Add(this.chkAutoLoad);
			this.Controls.Add(this.chkVerify);
			this.Controls.Add(this.lblErrors);
			this.Controls.Add(this.numErrors);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmSettings";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Comm Settings";
			this.ResumeLayout(false);
		}
		#endregion
	}
}
