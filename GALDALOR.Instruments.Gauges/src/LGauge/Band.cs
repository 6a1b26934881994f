/*
 * A band rebuilds its outline on every paint as four corners in scale coordinates. Along the scale
 * it runs from the positions of StartValue to StopValue, and across it from the Across values of
 * Inner to Outer. The scale is reached through the owning collection's _owner, and a band whose
 * owner is not a LinearScale draws nothing. Each IsNegative property pairs a value with an int
 * field through Sign, while its getter reads only the sign of the value itself.
 */
using System.ComponentModel;
using System.Drawing;
using GALDALOR.Instruments.Common;

namespace GALDALOR.Instruments.LGauge
{
	/// <summary>
	/// A filled strip of a linear scale from StartValue to StopValue, across it from Inner to
	/// Outer (0 to 1 of the scale's width).
	/// </summary>
	[ToolboxItem(false)]
	[DesignTimeVisible(false)]
	public class Band : Shape
	{
		double _startValue;
		double _stopValue = 10;
		float _inner = 0.2f;
		float _outer = 0.4f;
		int _isStartValueNegative;
		int _isStopValueNegative;

		public Band()
		{
			_name = "Band";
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
		public double StopValue
		{
			get { return _stopValue; }
			set { _stopValue = Sign.Value(ref _isStopValueNegative, value); StaticUpdate(); }
		}

		[Browsable(false)]
		[DefaultValue(false)]
		public bool IsStopValueNegative
		{
			get { return _stopValue < 0; }
			set { Sign.Flag(ref _isStopValueNegative, ref _stopValue, value); }
		}

		[DefaultValue(0.2f)]
		public float Inner
		{
			get { return _inner; }
			set { _inner = value; StaticUpdate(); }
		}

		[DefaultValue(0.4f)]
		public float Outer
		{
			get { return _outer; }
			set { _outer = value; StaticUpdate(); }
		}

		protected override void OnPaint(Graphics g)
		{
			// The as cast yields null when the owner is not a LinearScale, and that case is
			// handled next.
			LinearScale scale = ((PartCollection<Band>)_collection)._owner as LinearScale;
			if (scale == null)
			{
				return;
			}
			float u0 = scale.GetPosition(_startValue), u1 = scale.GetPosition(_stopValue);
			float wi = LinearScale.Across(_inner), wo = LinearScale.Across(_outer);
			// The corners go (start, inner), (stop, inner), (stop, outer), (start, outer), so the
			// band closes without crossing itself.
			SetShape(new float[] { u0, wi, u1, wi, u1, wo, u0, wo });
			// Reset is called after the new outline is set, and before drawing.
			Reset();
			base.OnPaint(g);
		}
	}
}
