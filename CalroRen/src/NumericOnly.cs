/*
 * Text box that swallows every key press except digits and backspace (character 8).
 */
using System;
using System.Windows.Forms;

namespace CalroRen
{
	public class NumericOnly : TextBox
	{
		protected override void OnKeyPress(KeyPressEventArgs e) 
		{
			if (!Char.IsDigit(e.KeyChar) && e.KeyChar != 8)
				e.Handled = true;
		}
	}
}
