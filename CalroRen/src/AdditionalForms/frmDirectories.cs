namespace CalroRen
{
	/// <summary>
	/// frmMain only declares a field of this form and never creates it, so it has no controls.
	/// </summary>
	public class frmDirectories : System.Windows.Forms.Form
	{
		public frmDirectories()
		{
			this.Name = "frmDirectories";
			this.Text = "Directories";
		}
	}
}
