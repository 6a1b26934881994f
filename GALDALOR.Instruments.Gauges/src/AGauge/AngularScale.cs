/*
 * Maps values to angles in degrees, clockwise from StartAngle, and maps a point back to a value.
 * Both angles are kept in [0, 360) by Normalize. The sweep from start to stop runs clockwise and
 * wraps through 0 when the stop angle is not greater than the start. OnPaint translates to
 * Position and stores the resulting transform in _transform, which the gauge's needle pass and
 * GetAngleFromPoint both use; it then draws annulars and ticks but not needles. SetControl passes
 * the control down to all three child collections.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using GALDALOR.Instruments.Common;

namespace GALDALOR.Instruments.AGauge
{
	/// <summary>
	/// A circular scale with annulars, ticks and needles. Values run from MinValue at StartAngle
	/// clockwise to MaxValue at StopAngle (degrees from the top, toward the right).
	/// </summary>
	[ToolboxItem(false)]
	[DesignTimeVisible(false)]
	public class AngularScale : BaseCollectionObject, IScale
	{
		double _minValue;
		double _maxValue = 10;
		float _startAngle = 220;
		float _stopAngle = 140;
		PointFF _position;
		AngularTickCollection _ticks;
		AnnularCollection _annulars;
		PartCollection<Needle> _needles;

		internal Matrix _transform;

		public AngularScale()
		{
			_name = "AngularScale";
			_ticks = new AngularTickCollection(null, this, 0.2f, 0.8f, 0.9f, 1.1f);
			_annulars = new AnnularCollection(null, this, 0.8f, 0.85f);
			_needles = new PartCollection<Needle>(null, this, this, "Needles", "Needle");
			_position = new PointFF(0, 0);
			// Moving Position raises its Updated event, which redraws the static layer.
			_position.Updated += delegate { StaticUpdate(); };
		}

		protected override void SetControl(IBaseControl basecontrol)
		{
			base.SetControl(basecontrol);
			((IBaseObject)_ticks).SetControl(basecontrol);
			((IBaseObject)_annulars).SetControl(basecontrol);
			((IBaseObject)_needles).SetControl(basecontrol);
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public AnnularCollection Annulars
		{
			get { return _annulars; }
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public AngularTickCollection Ticks
		{
			get { return _ticks; }
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public PartCollection<Needle> Needles
		{
			get { return _needles; }
		}

		[DefaultValue(0d)]
		public double MinValue
		{
			get { return _minValue; }
			set { _minValue = value; StaticUpdate(); }
		}

		[DefaultValue(10d)]
		public double MaxValue
		{
			get { return _maxValue; }
			set { _maxValue = value; StaticUpdate(); }
		}

		[DefaultValue(220f)]
		public float StartAngle
		{
			get { return _startAngle; }
			set { _startAngle = Normalize(value); StaticUpdate(); }
		}

		[DefaultValue(140f)]
		public float StopAngle
		{
			get { return _stopAngle; }
			set { _stopAngle = Normalize(value); StaticUpdate(); }
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public PointFF Position
		{
			get { return _position; }
			// X and Y are copied into the existing PointFF, so the Updated handler attached in the
			// constructor stays attached.
			set { _position.X = value.X; _position.Y = value.Y; }
		}

		static float Normalize(float angle)
		{
			// The % operator keeps the sign, so -30 gives -30, which becomes 330; 720 gives 0.
			angle %= 360;
			return angle < 0 ? angle + 360 : angle;
		}

		/// <summary>
		/// The angle of a value; a stop angle at or before the start one lies a turn later.
		/// </summary>
		float IScale.GetPosition(double value)
		{
			// With the defaults, 140 is not greater than 220, so the sweep is 140 + 360 - 220 =
			// 280. A value of 5 on 0..10 gives 220 + 140 = 360; the result is not normalized. A
			// zero range maps every value to StartAngle.
			float sweep = _stopAngle > _startAngle ? _stopAngle - _startAngle : _stopAngle + 360 - _startAngle;
			double range = _maxValue - _minValue;
			return (float)(_startAngle + (range == 0 ? 0 : sweep * (value - _minValue) / range));
		}

		float IScale.GetAngleFromPoint(PointF point)
		{
			PointF[] p = { point };
			if (_transform != null)
			{
				// The stored transform is cloned so that inverting it does not change _transform.
				Matrix m = _transform.Clone();
				m.Invert();
				m.TransformPoints(p);
			}
			// With X passed first, Atan2 measures the angle from the +Y axis toward +X. Negative
			// results are moved into [0, 360).
			double angle = Math.Atan2(p[0].X, p[0].Y) * 180 / Math.PI;
			return (float)(angle < 0 ? angle + 360 : angle);
		}

		double IScale.GetValueFromPoint(PointF point)
		{
			return ((IScale)this).GetValueFromAngle(((IScale)this).GetAngleFromPoint(point));
		}

		double IScale.GetValueFromAngle(float angle)
		{
			float sweep = _stopAngle > _startAngle ? _stopAngle - _startAngle : _stopAngle + 360 - _startAngle;
			// An angle before the start is taken as a turn later. With a start of 220 and a sweep
			// of 280, angle 30 becomes 390, giving (170 / 280) × 10 ≈ 6.07. Angles in the gap past
			// StopAngle give values above MaxValue.
			if (angle < _startAngle)
			{
				angle += 360;
			}
			return _minValue + (angle - _startAngle) / sweep * (_maxValue - _minValue);
		}

		protected override void OnPaint(Graphics g)
		{
			g.TranslateTransform(_position.X, _position.Y);
			// The gauge's dynamic pass draws the needles in this same translated frame.
			_transform = g.Transform;
			((IBaseObject)_annulars).OnPaint(g);
			((IBaseObject)_ticks).OnPaint(g);
		}

		public override void Dispose()
		{
			_annulars.Dispose();
			_ticks.Dispose();
			_needles.Dispose();
			base.Dispose();
		}
	}
}
