using System.ComponentModel;
using System.Drawing;
using GALDALOR.Instruments.Common;

namespace GALDALOR.Instruments.LGauge
{
	/// <summary>
	/// Shows Value on a linear scale: Bar fills from MinValue up to the value; the other styles
	/// mark the value Width wide (a part of the scale's length), across from Inner to Outer.
	/// With MouseControl the gauge's mouse drags it, between StartValue and StopValue when
	/// StopValue is the greater.
	/// </summary>
	[ToolboxItem(false)]
	[DesignTimeVisible(false)]
	public class LinearNeedle : Shape
	{
		double _value;
		double _startValue;
		double _stopValue;
		float _inner = 0.2f;
		float _outer = 0.8f;
		float _width = 0.2f;
		bool _mouseControl = true;
		LinearNeedleStyle _style = LinearNeedleStyle.Needle;
		int _isValueNegative;

		public LinearNeedle()
		{
			_name = "LinearNeedle";
			_backColor = Color.Red;
		}

		[DefaultValue(0d)]
		[Bindable(true)]
		public double Value
		{
			get { return _value; }
			set { _value = Sign.Value(ref _isValueNegative, value); DynamicUpdate(); }
		}

		[Browsable(false)]
		[DefaultValue(false)]
		public bool IsValueNegative
		{
			get { return _value < 0; }
			set { Sign.Flag(ref _isValueNegative, ref _value, value); }
		}

		[DefaultValue(0d)]
		public double StartValue
		{
			get { return _startValue; }
			set { _startValue = value; }
		}

		[DefaultValue(0d)]
		public double StopValue
		{
			get { return _stopValue; }
			set { _stopValue = value; }
		}

		[DefaultValue(0.2f)]
		public float Inner
		{
			get { return _inner; }
			set { _inner = value; DynamicUpdate(); }
		}

		[DefaultValue(0.8f)]
		public float Outer
		{
			get { return _outer; }
			set { _outer = value; DynamicUpdate(); }
		}

		[DefaultValue(0.2f)]
		public float Width
		{
			get { return _width; }
			set { _width = value; DynamicUpdate(); }
		}

		[DefaultValue(true)]
		public bool MouseControl
		{
			get { return _mouseControl; }
			set { _mouseControl = value; }
		}

		[DefaultValue(LinearNeedleStyle.Needle)]
		public LinearNeedleStyle Style
		{
			get { return _style; }
			set { _style = value; DynamicUpdate(); }
		}

		/// <summary>
		/// The value a drag to a scale value gives: within StartValue and StopValue if set.
		/// </summary>
		internal double Limit(double value)
		{
			if (_stopValue > _startValue)
			{
				value = System.Math.Max(_startValue, System.Math.Min(_stopValue, value));
			}
			return value;
		}

		protected override void OnPaint(Graphics g)
		{
			LinearScale scale = ((PartCollection<LinearNeedle>)_collection)._owner as LinearScale;
			if (scale == null)
			{
				return;
			}
			float u = scale.GetPosition(_value), h = _width / 2;
			float wi = LinearScale.Across(_inner), wo = LinearScale.Across(_outer);
			switch (_style)
			{
				case LinearNeedleStyle.Bar:
					SetShape(new float[] { -1, wi, u, wi, u, wo, -1, wo });
					break;
				case LinearNeedleStyle.Bar2:
					SetShape(new float[] { u - _width, wi, u, wi, u, wo, u - _width, wo });
					break;
				case LinearNeedleStyle.Rectangular:
					SetShape(new float[] { u - h, wi, u + h, wi, u + h, wo, u - h, wo });
					break;
				case LinearNeedleStyle.Triangle:
					SetShape(new float[] { u - h, wi, u + h, wi, u, wo });
					break;
				default:
					SetShape(new float[] { u - h / 4, wi, u + h / 4, wi, u, wo });
					break;
			}
			Reset();
			base.OnPaint(g);
		}
	}
}
