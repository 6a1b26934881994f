/*
 * Text box filter that lets through digits, backspace, the current culture's decimal separator,
 * group separator and negative sign, and a space when AllowSpace is set; every other key is marked
 * handled so it never reaches the text.
 */
using System;
using System.Globalization;
using System.Windows.Forms;

namespace CalroRen
{
	public class NumericTextBox : TextBox
	{
		bool allowSpace = false;
		bool allowEquals = false;

		protected override void OnKeyPress(KeyPressEventArgs e)
		{
			base.OnKeyPress(e);
			// Separators are compared as whole strings against the one-character key, so a
			// multi-character culture symbol never matches.
			NumberFormatInfo numberFormatInfo = CultureInfo.CurrentCulture.NumberFormat;
			string decimalSeparator = numberFormatInfo.NumberDecimalSeparator;
			string groupSeparator = numberFormatInfo.NumberGroupSeparator;
			string negativeSign = numberFormatInfo.NegativeSign;

			string keyInput = e.KeyChar.ToString();

			if (Char.IsDigit(e.KeyChar))
			{
				// Digits are OK
			}

				// decimal separator, group separator, and negative sign are OK

			else if (keyInput.Equals(decimalSeparator) || keyInput.Equals(groupSeparator) ||
				keyInput.Equals(negativeSign))
			{
			}
				// Handle backspace key
			else if (e.KeyChar == 8) return;
			else if (allowSpace && e.KeyChar == ' ')
			{
			}
				// Consume this invalid key
			else
			{
				e.Handled = true;
			}
		}

		public bool AllowEquals
		{
			get { return allowEquals; }
			set { allowEquals = value; }
		}

		/// <summary>
		/// int.Parse runs on each read, so empty text throws.
		/// </summary>
		public int IntValue
		{
			get { return int.Parse(Text); }
		}

		public decimal DecimalValue
		{
			get {return decimal.Parse(Text); }
		}

		public bool AllowSpace
		{
			set { allowSpace = value; }
			get { return allowSpace; }
		}
	}
}
