namespace CalroRen
{
	/// <summary>
	/// Floating help window. Url opens help\html\&lt;Url&gt;\index.html, NodeName the page of a tree
	/// folder (falling back to the help index), and NodeTag names the page in the title bar.
	/// </summary>
	public class frmHelpWindow : System.Windows.Forms.Form
	{
		private CalroRen.ElbeTra.HtmlHelpDisplayBrowser helpBrowser;

		public frmHelpWindow()
		{
			InitializeComponent();
		}

		public string Url
		{
			set { helpBrowser.SetHelpDisplayUrl(value); }
		}

		public string NodeName
		{
			set { helpBrowser.SetHelpDisplay(value); }
		}

		public string NodeTag
		{
			set { this.Text = (value == null || value.Length == 0) ? "Help" : "Help - " + value; }
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.helpBrowser = new CalroRen.ElbeTra.HtmlHelpDisplayBrowser();
			this.SuspendLayout();
			// 
			// helpBrowser
			// 
			this.helpBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
			this.helpBrowser.Name = "helpBrowser";
			// 
			// frmHelpWindow
			// 
			this.ClientSize = new System.Drawing.Size(550, 385);
			this.Controls.Add(this.helpBrowser);
			this.Name = "frmHelpWindow";
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "Help";
			this.ResumeLayout(false);
		}
		#endregion
	}
}
