/*
 * Draws the graduation marks of a scale, and provides the collection that makes them. On each
 * paint the value range becomes a run of values. The owning scale gives each value's angle, one
 * tick outline is rotated to that angle and drawn, and the value is then drawn as upright text.
 * The scale comes from the collection at Initialize, so a tick paints nothing until it sits in a
 * collection that has a scale. Settings persist through WriteXML and ReadXML, and
 * AngularTickCollection gives new ticks its default geometry.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;

namespace GALDALOR.Instruments.Common
{
	/// <summary>
	/// Ticks of a scale every Delta from StartValue to StopValue, from InnerRadius to
	/// OuterRadius and Width wide (scale units), each with its value as a label at LabelRadius.
	/// A Delta of 0 or less draws ticks at the two ends only.
	/// </summary>
	[ToolboxItem(false)]
	[DesignTimeVisible(false)]
	public class AngularTick : Shape, IFlashTrackInfo
	{
		IScale _scale;
		double _startValue;
		double _stopValue = 10;
		float _delta = 1;
		float _innerRadius = 0.8f;
		float _outerRadius = 0.9f;
		float _width = 0.2f;
		float _labelRadius = 1.1f;
		bool _labelVisible = true;
		Color _labelColor = Color.Black;
		Font _font = new Font(FontFamily.GenericSansSerif, 8);
		TickStyle _style = TickStyle.Rectangle;
		/// <summary>
		/// Records the order in which the sign was set: 0 means nothing set yet, 1 means
		/// IsStartValueNegative was set true before StartValue, and 2 means StartValue has been
		/// set.
		/// </summary>
		int _isStartValueNegative;

		public AngularTick()
		{
			_name = "AngularTick";
			_backColor = Color.Black;
		}

		protected override void Initialize(IBaseControl basecontrol, BaseCollection collection)
		{
			base.Initialize(basecontrol, collection);
			_scale = collection.ParentScale;
		}

		[DefaultValue(0d)]
		public double StartValue
		{
			get { return _startValue; }
			set
			{
				// A pending negative flag turns a positive value negative, so the two properties
				// give the same result in either order: IsStartValueNegative = true then
				// StartValue = 5 stores -5, and so does the reverse order.
				if (_isStartValueNegative == 1 && value > 0)
					value = -value;
				_isStartValueNegative = 2;
				_startValue = value;
				StaticUpdate();
			}
		}

		[Browsable(false)]
		[DefaultValue(false)]
		public bool IsStartValueNegative
		{
			get { return _startValue < 0; }
			// Setting false never makes a negative StartValue positive; the getter reads the sign
			// from the value itself.
			set
			{
				if (_isStartValueNegative == 2)
				{
					if (value && _startValue > 0)
						_startValue = -_startValue;
				}
				else if (value)
					_isStartValueNegative = 1;
			}
		}

		[DefaultValue(10d)]
		public double StopValue { get { return _stopValue; } set { _stopValue = value; StaticUpdate(); } }

		[DefaultValue(1f)]
		public float Delta { get { return _delta; } set { _delta = value; StaticUpdate(); } }

		[Editor(typeof(FlashTrackBarValueEditor), typeof(UITypeEditor))]
		public float InnerRadius { get { return _innerRadius; } set { _innerRadius = value; StaticUpdate(); } }

		[Editor(typeof(FlashTrackBarValueEditor), typeof(UITypeEditor))]
		public float OuterRadius { get { return _outerRadius; } set { _outerRadius = value; StaticUpdate(); } }

		[Editor(typeof(FlashTrackBarValueEditor), typeof(UITypeEditor))]
		public float Width { get { return _width; } set { _width = Math.Max(0, value); StaticUpdate(); } }

		[Editor(typeof(FlashTrackBarValueEditor), typeof(UITypeEditor))]
		public float LabelRadius { get { return _labelRadius; } set { _labelRadius = value; StaticUpdate(); } }

		[DefaultValue(true)]
		public bool LabelVisible { get { return _labelVisible; } set { _labelVisible = value; StaticUpdate(); } }

		[DefaultValue(typeof(Color), "Black")]
		public Color LabelColor { get { return _labelColor; } set { _labelColor = value; StaticUpdate(); } }

		public Font Font { get { return _font; } set { if (value != null) { _font = value; StaticUpdate(); } } }

		[DefaultValue(TickStyle.Rectangle)]
		public TickStyle Style { get { return _style; } set { _style = value; StaticUpdate(); } }

		public override void UpdateShape()
		{
			// Outlines are in scale units, with y running outward along the radius and x across
			// it; w is half the width, so the tick is centred on its angle.
			float w = _width / 2, i = _innerRadius, o = _outerRadius;
			switch (_style)
			{
				// Apex on the inner radius, base on the outer radius.
				case TickStyle.SolidTriangle:
					SetShape(new float[] { 0, i, w, o, -w, o });
					break;
				// A right triangle whose upright edge lies on the -w side.
				case TickStyle.Right:
					SetShape(new float[] { -w, i, -w, o, w, o });
					break;
				default:
					SetShape(new float[] { -w, i, w, i, w, o, -w, o });
					break;
			}
		}

		protected override void OnPaint(Graphics g)
		{
			if (_scale == null)
				return;
			UpdateShape();
			// A Delta of 0 or less makes the step the whole range, which yields the two end ticks.
			double step = _delta > 0 ? _delta : _stopValue - _startValue;
			// From 0 to 10 by 1 this gives floor(10)+1 = 11 ticks, and by 3 it gives 4 ticks at 0,
			// 3, 6 and 9. The 1e-6 keeps float steps from losing the end tick: 0.1f widens to
			// 0.100000001, and 1 divided by that is 9.99999985, which floors to 9 without it. A
			// reversed range with a positive Delta gives a count of 0 or less, so no ticks are
			// drawn. The count is capped at 1000.
			int count = step == 0 ? 1 : (int)Math.Min(1000, Math.Floor((_stopValue - _startValue) / step + 1e-6) + 1);
			for (int n = 0; n < count; n++)
			{
				double v = _startValue + n * step;
				// The angle comes back in degrees, while the label needs radians.
				float a = _scale.GetPosition(v);
				// Each tick starts from the unrotated outline so that rotations do not pile up
				// over the loop.
				Reset();
				Rotate(-a);
				base.OnPaint(g);
				if (_labelVisible)
					PaintLabel(g, v, a * Math.PI / 180);
			}
		}

		void PaintLabel(Graphics g, double v, double a)
		{
			// The angle is measured from the +y axis, as in the outline, and the point lies at
			// LabelRadius in scale units before the current transform maps it to pixels.
			PointF[] at = { new PointF((float)(_labelRadius * Math.Sin(a)), (float)(_labelRadius * Math.Cos(a))) };
			g.Transform.TransformPoints(at);
			// Rounding hides float error in the steps: 3 times 0.1f gives 0.300000004, which
			// prints as 0.3.
			string text = Math.Round(v, 6).ToString();
			using (SolidBrush b = new SolidBrush(_labelColor))
			{
				// The text is drawn with the transform cleared, so it stays upright and at its
				// point size, centred on the mapped point; the saved transform is restored
				// afterwards.
				System.Drawing.Drawing2D.Matrix m = g.Transform;
				g.ResetTransform();
				SizeF size = g.MeasureString(text, _font);
				g.DrawString(text, _font, b, at[0].X - size.Width / 2, at[0].Y - size.Height / 2);
				g.Transform = m;
			}
		}

		protected override void WriteXML(XMLPersist info)
		{
			info.AddValue("StartValue", _startValue, 0d);
			info.AddValue("StopValue", _stopValue, 10d);
			info.AddValue("Delta", _delta, 1f);
			info.AddValue("InnerRadius", _innerRadius, 0.8f);
			info.AddValue("OuterRadius", _outerRadius, 0.9f);
			info.AddValue("Width", _width, 0.2f);
			info.AddValue("LabelRadius", _labelRadius, 1.1f);
			info.AddValue("LabelVisible", _labelVisible, true);
			info.AddValue("LabelColor", _labelColor, Color.Black);
			info.AddValue("Font", _font, null);
			info.AddValue("Style", _style, TickStyle.Rectangle);
			base.WriteXML(info);
		}

		protected override void ReadXML(XMLPersist info)
		{
			info.GetValue("StartValue", ref _startValue, 0d);
			info.GetValue("StopValue", ref _stopValue, 10d);
			info.GetValue("Delta", ref _delta, 1f);
			info.GetValue("InnerRadius", ref _innerRadius, 0.8f);
			info.GetValue("OuterRadius", ref _outerRadius, 0.9f);
			info.GetValue("Width", ref _width, 0.2f);
			info.GetValue("LabelRadius", ref _labelRadius, 1.1f);
			info.GetValue("LabelVisible", ref _labelVisible, true);
			info.GetValue("LabelColor", ref _labelColor, Color.Black);
			info.GetValue("Font", ref _font, _font);
			// Style is read with the overload that returns the value, which is then cast back to
			// TickStyle.
			_style = (TickStyle)info.GetValue("Style", _style, TickStyle.Rectangle);
			base.ReadXML(info);
		}

		void IFlashTrackInfo.Configure(string context, FlashTrackBar bar)
		{
			// Track bar ranges are 0 to 0.5 for Width and 0 to 1.5 for the radii.
			bar.Min = 0;
			bar.Max = context == "Width" ? 0.5 : 1.5;
		}
	}

	/// <summary>
	/// Holds the ticks of one scale; the geometry passed to the constructor is what each tick from
	/// Create starts with.
	/// </summary>
	[ToolboxItem(false)]
	public class AngularTickCollection : BaseCollection
	{
		float _width;
		float _innerRadius;
		float _outerRadius;
		float _labelRadius;

		public AngularTickCollection(IBaseControl basecontrol, IScale scale, float width, float innerRadius, float outerRadius, float labelRadius) : base(basecontrol, scale)
		{
			_width = width;
			_innerRadius = innerRadius;
			_outerRadius = outerRadius;
			_labelRadius = labelRadius;
			_name = "Ticks";
			_rootChildName = "Tick";
		}

		/// <summary>
		/// CreateObject also goes through Create, so ticks read from XML or pasted start with this
		/// geometry before their own values are applied.
		/// </summary>
		public AngularTick Create()
		{
			AngularTick t = new AngularTick();
			t.Width = _width;
			t.InnerRadius = _innerRadius;
			t.OuterRadius = _outerRadius;
			t.LabelRadius = _labelRadius;
			// Adding runs Initialize, which gives the tick its control and its scale.
			Add(t);
			return t;
		}

		public int Add(AngularTick tick)
		{
			return base.Add(tick);
		}

		/// <summary>
		/// A string index matches the tick's name and gives null if none matches; any other index
		/// is converted to an integer position.
		/// </summary>
		public AngularTick this[object index]
		{
			get { return (AngularTick)((IBaseCollection)this).Find(index); }
		}

		protected override IBaseObject CreateObject()
		{
			return Create();
		}

		protected override int Add(object o)
		{
			// An object that is not an AngularTick throws on this cast.
			return Add((AngularTick)o);
		}

		protected override bool CanPaste(object pasteobject)
		{
			return pasteobject is AngularTick;
		}
	}
}
