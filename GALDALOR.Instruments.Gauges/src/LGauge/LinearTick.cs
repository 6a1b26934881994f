/*
 * Draws the ticks and value labels of a linear scale when the owning LinearScale paints its static
 * layer. OnPaint finds that scale through the part's collection, works out the step and tick
 * count, and for each main tick calls PaintTick for the tick and its sub-ticks, then PaintLabel
 * for its text. Ticks are drawn in scale units through the matrix the scale has already set on the
 * Graphics, with the shape replaced before each base paint. Labels map one scale point to pixels
 * and are drawn with the transform cleared. Most setters ask for a static redraw.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using GALDALOR.Instruments.Common;

namespace GALDALOR.Instruments.LGauge
{
	/// <summary>
	/// Ticks of a linear scale every Delta from StartValue to StopValue, across it from Inner to
	/// Outer and Width long (a part of the scale's length), each labelled with its value at
	/// LabelPosition. With AutoTick and an AutoCount the range is cut in AutoCount steps instead,
	/// with AutoSubCount half-length ticks in each. A Delta of 0 or less ticks the two ends only.
	/// </summary>
	[ToolboxItem(false)]
	[DesignTimeVisible(false)]
	public class LinearTick : Shape
	{
		double _startValue;
		double _stopValue = 10;
		float _delta = 1;
		float _inner = 0.6f;
		float _outer = 0.8f;
		/// <summary>
		/// The scale is 2 units long (-1 to 1), so 0.03 makes each tick 1.5% of the scale's length
		/// wide.
		/// </summary>
		float _width = 0.03f;
		float _labelPosition = 0.9f;
		bool _labelVisible = true;
		bool _autoTick;
		int _autoCount;
		int _autoSubCount;
		Color _color = Color.Black;
		Font _font = new Font(FontFamily.GenericSansSerif, 8);
		TextRenderingHint _textRendering = TextRenderingHint.SystemDefault;
		/// <summary>
		/// Sign state for StartValue: 0 at first, 1 when IsStartValueNegative arrived before the
		/// value, 2 once StartValue is set.
		/// </summary>
		int _isStartValueNegative;

		public LinearTick()
		{
			_name = "LinearTick";
			_backColor = Color.Black;
		}

		[DefaultValue(0d)]
		public double StartValue
		{
			get { return _startValue; }
			set { _startValue = Sign.Value(ref _isStartValueNegative, value); StaticUpdate(); }
		}

		[Browsable(false)]
		[DefaultValue(false)]
		public bool IsStartValueNegative
		{
			get { return _startValue < 0; }
			set { Sign.Flag(ref _isStartValueNegative, ref _startValue, value); }
		}

		[DefaultValue(10d)]
		public double StopValue { get { return _stopValue; } set { _stopValue = value; StaticUpdate(); } }

		[DefaultValue(1f)]
		public float Delta { get { return _delta; } set { _delta = value; StaticUpdate(); } }

		[DefaultValue(0.6f)]
		public float Inner { get { return _inner; } set { _inner = value; StaticUpdate(); } }

		[DefaultValue(0.8f)]
		public float Outer { get { return _outer; } set { _outer = value; StaticUpdate(); } }

		[DefaultValue(0.03f)]
		public float Width { get { return _width; } set { _width = Math.Max(0, value); StaticUpdate(); } }

		[DefaultValue(0.9f)]
		public float LabelPosition { get { return _labelPosition; } set { _labelPosition = value; StaticUpdate(); } }

		[DefaultValue(true)]
		public bool LabelVisible { get { return _labelVisible; } set { _labelVisible = value; StaticUpdate(); } }

		[DefaultValue(false)]
		public bool AutoTick { get { return _autoTick; } set { _autoTick = value; StaticUpdate(); } }

		[DefaultValue(0)]
		public int AutoCount { get { return _autoCount; } set { _autoCount = Math.Max(0, value); StaticUpdate(); } }

		[DefaultValue(0)]
		public int AutoSubCount { get { return _autoSubCount; } set { _autoSubCount = Math.Max(0, value); StaticUpdate(); } }

		[DefaultValue(typeof(Color), "Black")]
		[Description("The color of the labels.")]
		public Color Color { get { return _color; } set { _color = value; StaticUpdate(); } }

		public Font Font { get { return _font; } set { if (value != null) { _font = value; StaticUpdate(); } } }

		[DefaultValue(TextRenderingHint.SystemDefault)]
		public TextRenderingHint TextRendering { get { return _textRendering; } set { _textRendering = value; StaticUpdate(); } }

		protected override void OnPaint(Graphics g)
		{
			LinearScale scale = ((PartCollection<LinearTick>)_collection)._owner as LinearScale;
			if (scale == null)
			{
				return;
			}
			double step = _delta;
			int subs = 0;
			if (_autoTick && _autoCount > 0)
			{
				step = (_stopValue - _startValue) / _autoCount;
				subs = _autoSubCount;
			}
			// A step that is not positive becomes the whole range, so count is 2 and only the two
			// ends are ticked; if StopValue equals StartValue the step stays 0 and one tick is
			// drawn.
			if (step <= 0)
			{
				step = _stopValue - _startValue;
			}
			// Example: 0 to 10 with Delta 1 gives floor(10 + 1e-6) + 1 = 11 ticks, the 1e-6
			// keeping a quotient like 9.9999999 from losing the last one; AutoCount 4 gives step
			// 2.5 and 5 ticks. StopValue below StartValue with a positive step gives a count of 0
			// or less, so nothing is drawn.
			int count = step == 0 ? 1 : (int)Math.Min(1000, Math.Floor((_stopValue - _startValue) / step + 1e-6) + 1);
			for (int n = 0; n < count; n++)
			{
				// GetPosition clamps values outside MinValue..MaxValue, so such ticks stack at the
				// scale's ends.
				double v = _startValue + n * step;
				PaintTick(g, scale.GetPosition(v), _inner);
				// Sub-ticks cut each gap into subs + 1 parts and are skipped after the last main
				// tick; step 2.5 with AutoSubCount 4 puts them at v + 0.5, 1.0, 1.5 and 2.0. They
				// start halfway from Inner to Outer, so they are half as long.
				for (int k = 1; k <= subs && n < count - 1; k++)
				{
					PaintTick(g, scale.GetPosition(v + step * k / (subs + 1)), (_inner + _outer) / 2);
				}
				if (_labelVisible)
				{
					PaintLabel(g, v, scale.GetPosition(v));
				}
			}
		}

		void PaintTick(Graphics g, float u, float inner)
		{
			// Both cross ends go through Across, turning 0..1 parts into -1..1 scale units.
			float w = _width / 2, wi = LinearScale.Across(inner), wo = LinearScale.Across(_outer);
			SetShape(new float[] { u - w, wi, u + w, wi, u + w, wo, u - w, wo });
			Reset();
			base.OnPaint(g);
		}

		void PaintLabel(Graphics g, double v, float u)
		{
			PointF[] at = { new PointF(u, LinearScale.Across(_labelPosition)) };
			// Only the label's centre is mapped through the scale matrix; the text is drawn with
			// the transform cleared, so the scale's stretching and the mirroring or turning for
			// the gauge's orientation do not distort it.
			g.Transform.TransformPoints(at);
			// Rounding to 6 places hides sums such as 3 * 0.1 giving 0.30000000000000004; ToString
			// uses the current culture.
			string text = Math.Round(v, 6).ToString();
			// Taken before ResetTransform and put back at the end, so the next tick is still drawn
			// in scale units.
			Matrix m = g.Transform;
			g.ResetTransform();
			g.TextRenderingHint = _textRendering;
			SizeF size = g.MeasureString(text, _font);
			using (SolidBrush b = new SolidBrush(_color))
			{
				g.DrawString(text, _font, b, at[0].X - size.Width / 2, at[0].Y - size.Height / 2);
			}
			g.Transform = m;
		}
	}
}
