/*
 * Draws a filled ring band of a scale between two values and two radii, and provides the
 * collection that makes such bands. The band's angles come from the owning scale, so the outline
 * is rebuilt on every paint and follows changes to the scale. The outline is a polygon that runs
 * along the outer arc from the start value to the stop value and then back along the inner arc.
 * AnnularCollection gives new bands its default radii, and settings persist through WriteXML and
 * ReadXML.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;

namespace GALDALOR.Instruments.Common
{
	/// <summary>
	/// A ring sector of a scale, from StartValue to StopValue, between InnerRadius and OuterRadius
	/// (in scale units). A sweep of more than a full turn draws one full turn.
	/// </summary>
	[ToolboxItem(false)]
	[DesignTimeVisible(false)]
	public class Annular : Shape, IFlashTrackInfo
	{
		/// <summary>
		/// Taken from the collection at Initialize; while it is null, UpdateShape leaves the
		/// outline as it is.
		/// </summary>
		IScale _scale;
		double _startValue;
		double _stopValue = 10;
		float _innerRadius = 0.8f;
		float _outerRadius = 0.85f;

		public Annular()
		{
			_name = "Annular";
		}

		protected override void Initialize(IBaseControl basecontrol, BaseCollection collection)
		{
			base.Initialize(basecontrol, collection);
			_scale = collection.ParentScale;
		}

		[DefaultValue(0d)]
		public double StartValue { get { return _startValue; } set { _startValue = value; StaticUpdate(); } }

		[DefaultValue(10d)]
		public double StopValue { get { return _stopValue; } set { _stopValue = value; StaticUpdate(); } }

		[Editor(typeof(FlashTrackBarValueEditor), typeof(UITypeEditor))]
		[DefaultValue(0.8f)]
		public float InnerRadius { get { return _innerRadius; } set { _innerRadius = Math.Max(0, value); StaticUpdate(); } }

		[Editor(typeof(FlashTrackBarValueEditor), typeof(UITypeEditor))]
		[DefaultValue(0.85f)]
		public float OuterRadius { get { return _outerRadius; } set { _outerRadius = Math.Max(0, value); StaticUpdate(); } }

		public override void UpdateShape()
		{
			if (_scale == null)
				return;
			float a0 = _scale.GetPosition(_startValue);
			// The sweep is clamped to one turn either way, and its sign keeps the direction, so a
			// stop angle before the start angle runs the arc backwards.
			float sweep = Math.Max(-360, Math.Min(360, _scale.GetPosition(_stopValue) - a0));
			// This gives about one point per 3 degrees plus the two ends: a 90 degree sweep gives
			// n = 32 points per arc, 2.9 degrees apart, and a zero sweep gives 2.
			int n = (int)(Math.Abs(sweep) / 3) + 2;
			float[] xy = new float[n * 4];
			for (int i = 0; i < n; i++)
			{
				double a = (a0 + sweep * i / (n - 1)) * Math.PI / 180;
				// Outer points fill the first half in order and inner points fill the second half
				// in reverse (i = 0 lands in the last slot, i = n - 1 in slot n), so the 2n points
				// trace one closed loop.
				int j = 2 * (2 * n - 1 - i);
				xy[2 * i] = (float)(_outerRadius * Math.Sin(a));
				xy[2 * i + 1] = (float)(_outerRadius * Math.Cos(a));
				xy[j] = (float)(_innerRadius * Math.Sin(a));
				xy[j + 1] = (float)(_innerRadius * Math.Cos(a));
			}
			SetShape(xy);
		}

		protected override void OnPaint(Graphics g)
		{
			// The outline is rebuilt before each paint because it depends on the scale's current
			// mapping of values to angles.
			UpdateShape();
			base.OnPaint(g);
		}

		protected override void WriteXML(XMLPersist info)
		{
			info.AddValue("StartValue", _startValue, 0d);
			info.AddValue("StopValue", _stopValue, 10d);
			info.AddValue("InnerRadius", _innerRadius, 0.8f);
			info.AddValue("OuterRadius", _outerRadius, 0.85f);
			base.WriteXML(info);
		}

		protected override void ReadXML(XMLPersist info)
		{
			info.GetValue("StartValue", ref _startValue, 0d);
			info.GetValue("StopValue", ref _stopValue, 10d);
			info.GetValue("InnerRadius", ref _innerRadius, 0.8f);
			info.GetValue("OuterRadius", ref _outerRadius, 0.85f);
			base.ReadXML(info);
		}

		void IFlashTrackInfo.Configure(string context, FlashTrackBar bar)
		{
			// The same track bar range applies to both radii.
			bar.Min = 0;
			bar.Max = 1.5;
		}
	}

	/// <summary>
	/// Bands made by Create start with the radii passed to the constructor; CreateObject goes
	/// through Create when reading XML or pasting.
	/// </summary>
	[ToolboxItem(false)]
	public class AnnularCollection : BaseCollection
	{
		float _innerRadius;
		float _outerRadius;

		public AnnularCollection(IBaseControl basecontrol, IScale scale, float innerRadius, float outerRadius) : base(basecontrol, scale)
		{
			_innerRadius = innerRadius;
			_outerRadius = outerRadius;
			_name = "Annulars";
			_rootChildName = "Annular";
		}

		public Annular Create()
		{
			Annular a = new Annular();
			a.InnerRadius = _innerRadius;
			a.OuterRadius = _outerRadius;
			Add(a);
			return a;
		}

		public int Add(Annular annular)
		{
			return base.Add(annular);
		}

		/// <summary>
		/// A string index matches the band's name, and any other index is converted to an integer
		/// position.
		/// </summary>
		public Annular this[object index]
		{
			get { return (Annular)((IBaseCollection)this).Find(index); }
		}

		protected override IBaseObject CreateObject()
		{
			return Create();
		}

		protected override int Add(object o)
		{
			return Add((Annular)o);
		}

		protected override bool CanPaste(object pasteobject)
		{
			return pasteobject is Annular;
		}
	}
}
