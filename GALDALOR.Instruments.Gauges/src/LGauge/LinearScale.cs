using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using GALDALOR.Instruments.Common;

namespace GALDALOR.Instruments.LGauge
{
	/// <summary>
	/// A straight scale from MinValue to MaxValue inside Bounds (fractions of the control). Its
	/// bands, ticks and needles draw in scale units: along the scale -1 (MinValue) to 1
	/// (MaxValue), across it -1 (Inner/Outer 0) to 1 (Inner/Outer 1).
	/// </summary>
	[ToolboxItem(false)]
	[DesignTimeVisible(false)]
	public class LinearScale : BaseCollectionObject
	{
		double _minValue;
		double _maxValue = 10;
		int _isMinValueNegative;
		RectangleFF _bounds;
		PartCollection<Band> _bands;
		PartCollection<LinearNeedle> _needles;
		PartCollection<LinearTick> _ticks;

		public LinearScale()
		{
			_name = "LinearScale";
			_bands = new PartCollection<Band>(null, null, this, "Bands", "Band");
			_needles = new PartCollection<LinearNeedle>(null, null, this, "Needles", "Needle");
			_ticks = new PartCollection<LinearTick>(null, null, this, "Ticks", "Tick");
			Bounds = new RectangleFF(0.1f, 0.1f, 0.8f, 0.8f);
		}

		protected override void SetControl(IBaseControl basecontrol)
		{
			base.SetControl(basecontrol);
			((IBaseObject)_bands).SetControl(basecontrol);
			((IBaseObject)_needles).SetControl(basecontrol);
			((IBaseObject)_ticks).SetControl(basecontrol);
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public PartCollection<Band> Bands
		{
			get { return _bands; }
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public PartCollection<LinearNeedle> Needles
		{
			get { return _needles; }
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public PartCollection<LinearTick> Ticks
		{
			get { return _ticks; }
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public RectangleFF Bounds
		{
			get { return _bounds; }
			set
			{
				_bounds = new RectangleFF(value.X, value.Y, value.Width, value.Height);
				_bounds.Updated += delegate { StaticUpdate(); };
				StaticUpdate();
			}
		}

		[DefaultValue(0d)]
		public double MinValue
		{
			get { return _minValue; }
			set { _minValue = Sign.Value(ref _isMinValueNegative, value); StaticUpdate(); }
		}

		[Browsable(false)]
		[DefaultValue(false)]
		public bool IsMinValueNegative
		{
			get { return _minValue < 0; }
			set { Sign.Flag(ref _isMinValueNegative, ref _minValue, value); }
		}

		[DefaultValue(10d)]
		public double MaxValue
		{
			get { return _maxValue; }
			set { _maxValue = value; StaticUpdate(); }
		}

		/// <summary>
		/// The place of a value along the scale, from -1 at MinValue to 1 at MaxValue; values
		/// beyond the ends stop there.
		/// </summary>
		internal float GetPosition(double value)
		{
			double range = _maxValue - _minValue;
			double u = range == 0 ? -1 : -1 + 2 * (value - _minValue) / range;
			return (float)Math.Max(-1, Math.Min(1, u));
		}

		internal static float Across(float part)
		{
			return 2 * part - 1;
		}

		/// <summary>
		/// Maps scale units to the control's pixels for the gauge's orientation.
		/// </summary>
		internal Matrix GetMatrix()
		{
			LGauge gauge = _control as LGauge;
			if (gauge == null)
			{
				return new Matrix();
			}
			Size s = gauge.ClientSize;
			RectangleF r = (RectangleF)_bounds;
			float hw = r.Width * s.Width / 2, hh = r.Height * s.Height / 2;
			float cx = (r.X + r.Width / 2) * s.Width, cy = (r.Y + r.Height / 2) * s.Height;
			switch (gauge.Orientation)
			{
				case DisplayOrientation.Horizontal_X_Positive:
					return new Matrix(hw, 0, 0, hh, cx, cy);
				case DisplayOrientation.Horizontal_X_Negative:
					return new Matrix(-hw, 0, 0, hh, cx, cy);
				case DisplayOrientation.Vertical_Y_Negative:
					return new Matrix(0, hh, hw, 0, cx, cy);
				default:
					return new Matrix(0, -hh, hw, 0, cx, cy);
			}
		}

		/// <summary>
		/// The value at a pixel of the control, kept within MinValue and MaxValue.
		/// </summary>
		internal double GetValue(Point point)
		{
			Matrix m = GetMatrix();
			if (!m.IsInvertible)
			{
				return _minValue;
			}
			m.Invert();
			PointF[] p = { point };
			m.TransformPoints(p);
			double u = Math.Max(-1, Math.Min(1, p[0].X));
			return _minValue + (u + 1) / 2 * (_maxValue - _minValue);
		}

		internal void OnPaintStatic(Graphics g)
		{
			g.Transform = GetMatrix();
			((IBaseObject)_bands).OnPaint(g);
			((IBaseObject)_ticks).OnPaint(g);
		}

		protected override void OnPaint(Graphics g)
		{
			g.Transform = GetMatrix();
			((IBaseObject)_needles).OnPaint(g);
		}

		public override void Dispose()
		{
			_bands.Dispose();
			_needles.Dispose();
			_ticks.Dispose();
			base.Dispose();
		}
	}

	/// <summary>
	/// Designer code cannot keep a negative real, so it sets an IsXNegative flag before the value.
	/// State 1: the flag came first and negates the value when it comes; 2: the value is set.
	/// </summary>
	internal static class Sign
	{
		internal static double Value(ref int state, double value)
		{
			if (state == 1 && value > 0)
			{
				value = -value;
			}
			state = 2;
			return value;
		}

		internal static void Flag(ref int state, ref double field, bool negative)
		{
			if (state == 2)
			{
				if (negative && field > 0)
				{
					field = -field;
				}
			}
			else if (negative)
			{
				state = 1;
			}
		}
	}
}
