/*
 * Shows a number or short text as a row of seven-segment cells. Setting Value, Digits, Decimals or
 * FixedDecimal runs Format, which writes Text; setting Text stores it and asks for a dynamic
 * redraw. OnPaintStatic draws the background and border, while OnPaintDynamic lays out Digits
 * equal cells inside the border, walks Text from its end to fill them right to left and hands each
 * cell's segment bits to PaintCell. PaintCell draws seven segments and a point, each slanted
 * through Lean by ItalicsOffset, and unlit segments are filled in OffColor rather than left out.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using GALDALOR.Instruments.Common;

namespace GALDALOR.Instruments.NumericLed
{
	/// <summary>
	/// Seven-segment display of Digits cells. Value shows with Decimals places; with FixedDecimal
	/// off, places are dropped until the number fits. A number that still needs more cells than
	/// Digits shows a dash in every cell. Text may be set directly (digits, '-', some letters).
	/// </summary>
	[LicenseProvider(typeof(BaseLicenseProvider))]
	[DefaultProperty("Value")]
	[Description("Numeric LED .NET Component")]
	public class NumericLed : BaseControl
	{
		// Segments a..g as bits 0..6: top, top right, bottom right, bottom, bottom left, top left, middle.
		const string Glyphs = "0123456789-ABCDEFHLNOPRU";
		/// <summary>
		/// Each entry is the mask for the Glyphs character at the same index, so both must keep the
		/// same order and length (24 each).
		/// </summary>
		static readonly byte[] Segments = { 0x3F, 0x06, 0x5B, 0x4F, 0x66, 0x6D, 0x7D, 0x07, 0x7F, 0x6F, 0x40,
			0x77, 0x7C, 0x39, 0x5E, 0x79, 0x71, 0x76, 0x38, 0x37, 0x3F, 0x73, 0x50, 0x3E };

		/// <summary>
		/// Kept even when Text is set directly, so a later change to Digits, Decimals or
		/// FixedDecimal formats it again and replaces that Text.
		/// </summary>
		private double _value;
		private string _text = "";
		private int _digits = 4;
		private int _decimals = 1;
		private bool _fixedDecimal;
		private int _segmentWidth = 2;
		private int _spacing = 2;
		private int _italicsOffset;
		private Color _onColor = Color.Red;
		private Color _offColor = Color.FromArgb(40, 0, 0);
		private NumericLedDisplayMode _displayMode = NumericLedDisplayMode.Number;

		public NumericLed() : base(BackgroundScale.DISABLED, false)
		{
		}

		public override Type GetBaseControlType()
		{
			return typeof(NumericLed);
		}

		[Bindable(true)]
		[DefaultValue(0d)]
		public double Value
		{
			get { return _value; }
			set
			{
				_value = value;
				Text = Format(value);
			}
		}

		[Description("The characters shown.")]
		public override string Text
		{
			get { return _text; }
			set
			{
				// Null is stored as an empty string, which paints every cell blank.
				_text = value ?? "";
				DynamicUpdate();
			}
		}

		[DefaultValue(4)]
		public int Digits
		{
			get { return _digits; }
			set { _digits = Math.Max(1, value); Text = Format(_value); }
		}

		[DefaultValue(1)]
		public int Decimals
		{
			get { return _decimals; }
			// Clamped to 0..10, so Format's loop always reaches places 0 and ends.
			set { _decimals = Math.Max(0, Math.Min(10, value)); Text = Format(_value); }
		}

		[DefaultValue(false)]
		public bool FixedDecimal
		{
			get { return _fixedDecimal; }
			set { _fixedDecimal = value; Text = Format(_value); }
		}

		[DefaultValue(NumericLedDisplayMode.Number)]
		public NumericLedDisplayMode DisplayMode
		{
			get { return _displayMode; }
			set { _displayMode = value; }
		}

		[DefaultValue(2)]
		public int SegmentWidth
		{
			get { return _segmentWidth; }
			set { _segmentWidth = Math.Max(1, value); DynamicUpdate(); }
		}

		[DefaultValue(2)]
		public int Spacing
		{
			get { return _spacing; }
			set { _spacing = Math.Max(0, value); DynamicUpdate(); }
		}

		[DefaultValue(0)]
		[Description("How far right the tops of the digits lean, in pixels.")]
		public int ItalicsOffset
		{
			get { return _italicsOffset; }
			set { _italicsOffset = value; DynamicUpdate(); }
		}

		public Color OnColor
		{
			get { return _onColor; }
			set { _onColor = value; DynamicUpdate(); }
		}

		public Color OffColor
		{
			get { return _offColor; }
			set { _offColor = value; DynamicUpdate(); }
		}

		public Color BackColor
		{
			get { return _background.BackColor; }
			set { _background.BackColor = value; }
		}

		public ImageWrapper BackPicture
		{
			get { return _background.BackPicture; }
			// Only the Index of the existing wrapper is changed; null sets that Index to null.
			set { _background.BackPicture.Index = value == null ? null : value.Index; }
		}

		[DefaultValue(BevelTypeEnum.None)]
		public BevelTypeEnum BorderType
		{
			get { return _background.BorderType; }
			set { _background.BorderType = value; }
		}

		[DefaultValue(2)]
		public int BorderWidth
		{
			get { return _background.BorderWidth; }
			set { _background.BorderWidth = value; }
		}

		public Color BorderColor
		{
			get { return _background.BorderColor; }
			set { _background.BorderColor = value; }
		}

		/// <summary>
		/// The text for a value: Decimals places, fewer if not FixedDecimal and the number is too
		/// long, and dashes if it still needs more than Digits cells.
		/// </summary>
		private string Format(double value)
		{
			// Example with Digits 4, Decimals 1: -123.4 gives "-123.4", five cells counting the
			// sign, so places drops to 0 and "-123" fits; 12345.6 still needs five cells at 0
			// places and shows "----".
			for (int places = _decimals; ; places--)
			{
				string s = value.ToString("F" + places, CultureInfo.InvariantCulture);
				if (s.Replace(".", "").Length <= _digits)
				{
					return s;
				}
				if (_fixedDecimal || places == 0)
				{
					return new string('-', _digits);
				}
			}
		}

		protected override void OnPaintStatic(Graphics g)
		{
			_background.OnPaint(g, base.Bounds);
		}

		protected override void OnPaintDynamic(Graphics g)
		{
			g.ResetTransform();
			// The border width takes room only when a bevel is drawn.
			int border = _background.BorderType == BevelTypeEnum.None ? 0 : _background.BorderWidth;
			// Four pixels of margin, the lean and the gaps come off the width first; 80 px wide,
			// no border, 4 digits, spacing 2 gives (80 - 4 - 6) / 4 = 17.5 px per cell.
			float cellW = (ClientSize.Width - 2 * border - 4 - Math.Abs(_italicsOffset) - (_digits - 1) * _spacing) / (float)_digits;
			float cellH = ClientSize.Height - 2 * border - 4;
			if (cellW <= 0 || cellH <= 0)
			{
				return;
			}
			// Cells fill from the right; a '.' lights the point of the cell before it.
			int cell = _digits - 1;
			bool point = false;
			using (SolidBrush on = new SolidBrush(_onColor), off = new SolidBrush(_offColor))
			{
				// Characters left over once the cells run out, the leftmost ones, are not shown.
				for (int i = _text.Length - 1; i >= 0 && cell >= 0; i--)
				{
					// Only one '.' joins a cell; a second '.' in a row is looked up as a glyph,
					// finds none and paints a blank cell with its point lit.
					if (_text[i] == '.' && !point)
					{
						point = true;
						continue;
					}
					// A character not in Glyphs, such as a space, still takes a cell but lights no
					// segment.
					int glyph = Glyphs.IndexOf(char.ToUpperInvariant(_text[i]));
					PaintCell(g, on, off, border + 2 + cell-- * (cellW + _spacing), border + 2, cellW, cellH, glyph < 0 ? 0 : Segments[glyph], point);
					point = false;
				}
				for (; cell >= 0; cell--)
				{
					PaintCell(g, on, off, border + 2 + cell * (cellW + _spacing), border + 2, cellW, cellH, 0, false);
				}
			}
		}

		private void PaintCell(Graphics g, Brush on, Brush off, float x, float y, float w, float h, int segments, bool point)
		{
			// t is the segment thickness, d leaves t + 1 pixels at the right for the point, and m
			// is mid-height; rows 0 to 6 follow the segment bits and row 7 is the point.
			float t = _segmentWidth, d = w - t - 1, m = h / 2;
			float[,] rects = {
				{ t, 0, d - 2 * t, t }, { d - t, t, t, m - t * 1.5f }, { d - t, m + t / 2, t, m - t * 1.5f },
				{ t, h - t, d - 2 * t, t }, { 0, m + t / 2, t, m - t * 1.5f }, { 0, t, t, m - t * 1.5f },
				{ t, m - t / 2, d - 2 * t, t }, { w - t, h - t, t, t } };
			for (int s = 0; s < 8; s++)
			{
				bool lit = s < 7 ? (segments & (1 << s)) != 0 : point;
				float rx = rects[s, 0], ry = rects[s, 1], rw = rects[s, 2], rh = rects[s, 3];
				PointF[] p = { Lean(x + rx, ry, h, y), Lean(x + rx + rw, ry, h, y), Lean(x + rx + rw, ry + rh, h, y), Lean(x + rx, ry + rh, h, y) };
				g.FillPolygon(lit ? on : off, p);
			}
		}

		private PointF Lean(float x, float y, float h, float top)
		{
			// The shift is the full ItalicsOffset at the cell's top and falls to 0 at its bottom;
			// with offset 4, a point at half height moves 2 px.
			return new PointF(x + _italicsOffset * (1 - y / h), top + y);
		}

		protected override void InitializeComponent()
		{
			Name = "NumericLed";
			Size = new Size(80, 30);
		}
	}
}
