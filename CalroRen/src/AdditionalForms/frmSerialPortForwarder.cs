/*
 * Lets the user pick a port and baud rate for the manager's serial forwarder, stores them in the
 * registry, and starts or stops the forwarder. Setup must run after construction and before the
 * form is used, since every handler relies on the registry and manager it stores. After each start
 * or stop, ShowState asks the manager again whether the forwarder runs. While it runs, ShowState
 * locks the port and baud choices.
 */
using System.Collections.Generic;
using System.IO.Ports;
using System.Windows.Forms;

namespace CalroRen
{
	/// <summary>
	/// Pass-through settings: the port and baud rate that the sample serial forwarder copies the
	/// unit's read data to, kept in the registry, and Start/Stop of that forwarder.
	/// </summary>
	public class frmSerialPortForwarder : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lblPort;
		private System.Windows.Forms.ComboBox cbPort;
		private System.Windows.Forms.Label lblBaud;
		private System.Windows.Forms.ComboBox cbBaud;
		private System.Windows.Forms.Label lblStatus;
		private System.Windows.Forms.Button btnStart;
		private System.Windows.Forms.Button btnStop;
		private System.Windows.Forms.Button btnClose;
		private PribeRa.WolfRegistry wolfReg;
		private DataForwardingManager dfm;
		private const string strPortKey = "ForwarderPort";
		private const string strBaudKey = "ForwarderBaud";

		public frmSerialPortForwarder()
		{
			InitializeComponent();
		}

		public void Setup(PribeRa.WolfRegistry wr, DataForwardingManager manager)
		{
			wolfReg = wr;
			dfm = manager;
			cbPort.Items.AddRange(SerialPort.GetPortNames());
			// Without stored values the combos show COM2 and 38400. The stored port need not be
			// among the port names found now.
			cbPort.Text = wolfReg.GetRegistryString(strPortKey, "COM2");
			cbBaud.Text = wolfReg.GetRegistryString(strBaudKey, "38400");
			ShowState();
		}

		private void ShowState()
		{
			bool running = dfm.IsForwarderRunning(dfm.SerialPortForwaderName);
			lblStatus.Text = running ? "Forwarder running" : "Forwarder stopped";
			btnStart.Enabled = cbPort.Enabled = cbBaud.Enabled = !running;
			btnStop.Enabled = running;
		}

		private void OnStart(object sender, System.EventArgs e)
		{
			int baud;
			// Nothing is stored unless this check passes. The baud text, not the parsed number, is
			// what gets saved and handed to the forwarder.
			if (cbPort.Text.Length == 0 || !int.TryParse(cbBaud.Text, out baud) || baud <= 0)
			{
				MessageBox.Show("Choose a port and a baud rate.");
				return;
			}
			wolfReg.SetRegistryString(strPortKey, cbPort.Text);
			wolfReg.SetRegistryString(strBaudKey, cbBaud.Text);
			Dictionary<string, object> settings = new Dictionary<string, object>();
			settings.Add("Com", cbPort.Text);
			settings.Add("Baud", cbBaud.Text);
			dfm.StartForwarder(dfm.SerialPortForwaderName, settings);
			ShowState();
		}

		private void OnStop(object sender, System.EventArgs e)
		{
			dfm.StopForwarder(dfm.SerialPortForwaderName);
			ShowState();
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.lblPort = new System.Windows.Forms.Label();
			this.cbPort = new System.Windows.Forms.ComboBox();
			this.lblBaud = new System.Windows.Forms.Label();
			this.cbBaud = new System.Windows.Forms.ComboBox();
			this.lblStatus = new System.Windows.Forms.Label();
			this.btnStart = new System.Windows.Forms.Button();
			this.btnStop = new System.Windows.Forms.Button();
			this.btnClose = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblPort
			// 
			this.lblPort.Location = new System.Drawing.Point(16, 19);
			this.lblPort.Name = "lblPort";
			this.lblPort.Size = new System.Drawing.Size(72, 16);
			this.lblPort.Text = "Port:";
			// 
			// cbPort
			// 
			this.cbPort.Location = new System.Drawing.Point(96, 16);
			this.cbPort.Name = "cbPort";
			this.cbPort.Size = new System.Drawing.Size(120, 21);
			this.cbPort.TabIndex = 0;
			// 
			// lblBaud
			// 
			this.lblBaud.Location = new System.Drawing.Point(16, 51);
			this.lblBaud.Name = "lblBaud";
			this.lblBaud.Size = new System.Drawing.Size(72, 16);
			this.lblBaud.Text = "Baud rate:";
			// 
			// cbBaud
			// 
			this.cbBaud.Items.AddRange(new object[] {"9600", "19200", "38400", "57600", "115200"});
			this.cbBaud.Location = new System.Drawing.Point(96, 48);
			this.cbBaud.Name = "cbBaud";
			this.cbBaud.Size = new System.Drawing.Size(120, 21);
			this.cbBaud.TabIndex = 1;
			// 
			// lblStatus
			// 
			this.lblStatus.Location = new System.Drawing.Point(16, 84);
			this.lblStatus.Name = "lblStatus";
			this.lblStatus.Size = new System.Drawing.Size(264, 16);
			// 
			// btnStart
			// 
			this.btnStart.Location = new System.Drawing.Point(16, 112);
			this.btnStart.Name = "btnStart";
			this.btnStart.TabIndex = 2;
			this.btnStart.Text = "Start";
			this.btnStart.Click += new System.EventHandler(this.OnStart);
			// 
			// btnStop
			// 
			this.btnStop.Location = new System.Drawing.Point(104, 112);
			this.btnStop.Name = "btnStop";
			this.btnStop.TabIndex = 3;
			this.btnStop.Text = "Stop";
			this.btnStop.Click += new System.EventHandler(this.OnStop);
			// 
			// btnClose
			// 
			this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnClose.Location = new System.Drawing.Point(205, 112);
			this.btnClose.Name = "btnClose";
			this.btnClose.TabIndex = 4;
			this.btnClose.Text = "Close";
			// 
			// frmSerialPortForwarder
			// 
			this.CancelButton = this.btnClose;
			this.ClientSize = new System.Drawing.Size(296, 148);
			this.Controls.Add(this.lblPort);
			this.Controls.Add(this.cbPort);
			this.Controls.Add(this.lblBaud);
			this.Controls.Add(this.cbBaud);
			this.Controls.Add(this.lblStatus);
			this.Controls.Add(this.btnStart);
			this.Controls.Add(this.btnStop);
			this.Controls.Add(this.btnClose);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmSerialPortForwarder";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Pass Through Settings";
			this.ResumeLayout(false);
		}
		#endregion
	}
}
