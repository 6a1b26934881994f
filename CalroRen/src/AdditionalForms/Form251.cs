/*
 * A dialog whose List property hands the caller the list box to fill; the label is docked at the
 * top and the list takes the rest.
 */
namespace CalroRen
{
	/// <summary>
	/// Lists the names of the unit's new data items when their data failed its CRC check.
	/// </summary>
	public class Form251 : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lblInfo;
		private System.Windows.Forms.ListBox lbItems;

		public Form251()
		{
			InitializeComponent();
		}

		public System.Windows.Forms.ListBox List
		{
			get { return lbItems; }
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.lblInfo = new System.Windows.Forms.Label();
			this.lbItems = new System.Windows.Forms.ListBox();
			this.SuspendLayout();
			// 
			// lblInfo
			// 
			this.lblInfo.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblInfo.Name = "lblInfo";
			this.lblInfo.Size = new System.Drawing.Size(320, 32);
			this.lblInfo.Text = "The ECU's new data failed its CRC check. It holds these items:";
			// 
			// lbItems
			// 
			this.lbItems.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lbItems.Name = "lbItems";
			// 
			// Form251
			// 
			this.ClientSize = new System.Drawing.Size(320, 300);
			this.Controls.Add(this.lbItems);
			this.Controls.Add(this.lblInfo);
			this.Name = "Form251";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "New Data Items";
			this.ResumeLayout(false);
		}
		#endregion
	}
}
