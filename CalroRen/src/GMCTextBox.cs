using System;
using System.Windows.Forms;

namespace CalroRen
{
	/// <summary>
	/// Textbox filter for signed numeric entry
	/// </summary>
	public class GMCTextBox : TextBox 
	{
		/// <summary>
		/// Allows digits, backspace (8), '-', '+', '=' and '.'; all other keys are swallowed.
		/// </summary>
		protected override void OnKeyPress(KeyPressEventArgs e) 
		{
			base.OnKeyPress (e);
			if (!Char.IsDigit(e.KeyChar) && e.KeyChar != '-' && e.KeyChar != 8 && e.KeyChar != '=' && e.KeyChar != '+' && e.KeyChar != '.')
				e.Handled = true;

		}
	}
}
