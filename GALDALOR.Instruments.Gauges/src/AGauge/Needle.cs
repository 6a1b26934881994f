/*
 * A needle turns to the angle its scale gives for Value and is drawn scaled by Length. Its outline
 * comes from UpdateShape and depends on Style. OnPaint reaches the scale through the owning
 * collection, scales the graphics by Length, rotates by the negative of the scale's angle, and
 * restores the transform afterwards so the next needle starts from the scale's frame. LargeStep
 * and SnapIncrement are only stored and clamped here.
 */
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using GALDALOR.Instruments.Common;

namespace GALDALOR.Instruments.AGauge
{
	/// <summary>
	/// A needle of an angular scale, turned to the angle of Value and Length long (scale units).
	/// </summary>
	[ToolboxItem(false)]
	[DesignTimeVisible(false)]
	public class Needle : Shape
	{
		double _value;
		float _length = 0.8f;
		double _largeStep = 1;
		double _snapIncrement = 1;
		NeedleStyle _style = NeedleStyle.Simple;

		public Needle()
		{
			_name = "Needle";
			_backColor = Color.Red;
			UpdateShape();
		}

		[DefaultValue(0d)]
		[Bindable(true)]
		public double Value
		{
			get { return _value; }
			set { _value = value; DynamicUpdate(); }
		}

		[DefaultValue(0.8f)]
		public float Length
		{
			get { return _length; }
			// A negative length is stored as 0, which draws the needle with no size.
			set { _length = value < 0 ? 0 : value; DynamicUpdate(); }
		}

		[DefaultValue(NeedleStyle.Simple)]
		public NeedleStyle Style
		{
			get { return _style; }
			// The outline is rebuilt before the redraw so the new style shows.
			set { _style = value; UpdateShape(); DynamicUpdate(); }
		}

		[DefaultValue(1d)]
		public double LargeStep
		{
			get { return _largeStep; }
			set { _largeStep = value < 0 ? 0 : value; }
		}

		[DefaultValue(1d)]
		public double SnapIncrement
		{
			get { return _snapIncrement; }
			// Zero or negative increments become 1, so a snap step is always positive.
			set { _snapIncrement = value <= 0 ? 1 : value; }
		}

		/// <summary>
		/// Outlines in units of Length, pointing up: Mirage is a slim lance with a short tail.
		/// </summary>
		public override void UpdateShape()
		{
			if (_style == NeedleStyle.Mirage)
			{
				// The points are x,y pairs, with 1 on y at the tip.
				SetShape(new float[] { 0, 1, 0.03f, 0.15f, 0.06f, 0, 0.03f, -0.25f, -0.03f, -0.25f, -0.06f, 0, -0.03f, 0.15f });
			}
			else
			{
				SetShape(new float[] { 0, 1, 0.04f, 0, 0, -0.1f, -0.04f, 0 });
			}
		}

		protected override void OnPaint(Graphics g)
		{
			IScale scale = _collection == null ? null : _collection.ParentScale;
			// A needle with no collection, or whose collection has no scale, draws nothing.
			if (scale == null)
			{
				return;
			}
			Matrix m = g.Transform;
			g.ScaleTransform(_length, _length);
			Reset();
			Rotate(-scale.GetPosition(_value));
			base.OnPaint(g);
			// Restores the transform that was saved before the scaling and rotation.
			g.Transform = m;
		}
	}
}
