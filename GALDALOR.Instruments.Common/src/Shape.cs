using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace GALDALOR.Instruments.Common
{
	/// <summary>
	/// A filled outline in scale units. The outline is set by SetShape or MakeCircle and placed
	/// by Reset/Rotate/Translate/Scale (each later call applies to the points first).
	/// </summary>
	[ToolboxItem(false)]
	[DesignTimeVisible(false)]
	public abstract class Shape : BaseCollectionObject
	{
		protected Color _backColor = Color.Gray;
		protected bool _rebuild = true;
		Color _foreColor = Color.White;
		Color _borderColor = Color.Black;
		BorderType _borderType = BorderType.None;
		FillType _fillType = FillType.Solid;
		RectangleFF _gradientExtents;
		PointF[] _points;
		Matrix _matrix = new Matrix();
		Brush _brush;

		protected Shape()
		{
			GradientExtents = new RectangleFF(-1, -1, 2, 2);
		}

		protected Shape(IBaseControl basecontrol, BaseCollection collection) : this()
		{
			_control = basecontrol;
			_collection = collection;
		}

		[Category("Appearance")]
		[Description("The fill color, and the first color of a gradient.")]
		public Color BackColor
		{
			get { return _backColor; }
			set { _backColor = value; Changed(); }
		}

		[Category("Appearance")]
		[Description("The second color of a gradient fill.")]
		public Color ForeColor
		{
			get { return _foreColor; }
			set { _foreColor = value; Changed(); }
		}

		[Category("Appearance")]
		[DefaultValue(typeof(Color), "Black")]
		public Color BorderColor
		{
			get { return _borderColor; }
			set { _borderColor = value; Changed(); }
		}

		[Category("Appearance")]
		[DefaultValue(BorderType.None)]
		public BorderType BorderType
		{
			get { return _borderType; }
			set { _borderType = value; Changed(); }
		}

		[Category("Appearance")]
		[DefaultValue(FillType.Solid)]
		public FillType FillType
		{
			get { return _fillType; }
			set { _fillType = value; Changed(); }
		}

		[Category("Appearance")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[Description("The area, in shape units, that a gradient fill spans.")]
		public RectangleFF GradientExtents
		{
			get { return _gradientExtents; }
			set
			{
				_gradientExtents = new RectangleFF(value.X, value.Y, value.Width, value.Height);
				_gradientExtents.Updated += delegate { Changed(); };
				Changed();
			}
		}

		void Changed()
		{
			_rebuild = true;
			StaticUpdate();
		}

		public virtual void UpdateShape()
		{
		}

		protected void SetShape(float[] xy)
		{
			_points = new PointF[xy.Length / 2];
			for (int i = 0; i < _points.Length; i++)
				_points[i] = new PointF(xy[2 * i], xy[2 * i + 1]);
		}

		protected void MakeCircle(float rx, float ry, int count)
		{
			float[] xy = new float[count * 2];
			for (int i = 0; i < count; i++)
			{
				double a = 2 * System.Math.PI * i / count;
				xy[2 * i] = (float)(rx * System.Math.Sin(a));
				xy[2 * i + 1] = (float)(ry * System.Math.Cos(a));
			}
			SetShape(xy);
		}

		protected void Reset() { _matrix.Reset(); }
		protected void Rotate(float angle) { _matrix.Rotate(angle); }
		protected void Translate(float x, float y) { _matrix.Translate(x, y); }
		protected void Scale(float x, float y) { _matrix.Scale(x, y); }

		protected override void OnPaint(Graphics g)
		{
			if (_points == null || _points.Length < 3)
				return;
			PointF[] pts = (PointF[])_points.Clone();
			_matrix.TransformPoints(pts);
			using (GraphicsPath path = new GraphicsPath())
			{
				path.AddPolygon(pts);
				Brush b = FillBrush();
				if (b is LinearGradientBrush)
				{
					((LinearGradientBrush)b).ResetTransform();
					((LinearGradientBrush)b).MultiplyTransform(_matrix);
				}
				g.FillPath(b, path);
				PaintBorder(g, path);
			}
		}

		Brush FillBrush()
		{
			if (_rebuild || _brush == null)
			{
				if (_brush != null)
					_brush.Dispose();
				RectangleF r = (RectangleF)_gradientExtents;
				if (_fillType == FillType.Solid || r.Width <= 0 || r.Height <= 0)
					_brush = new SolidBrush(_backColor);
				else
					_brush = new LinearGradientBrush(r, _backColor, _foreColor,
						_fillType == FillType.Gradient ? LinearGradientMode.Vertical : LinearGradientMode.ForwardDiagonal);
				_rebuild = false;
			}
			return _brush;
		}

		void PaintBorder(Graphics g, GraphicsPath path)
		{
			Color c = _borderColor;
			switch (_borderType)
			{
				case BorderType.Solid:
					Stroke(g, path, c, 0.04f);
					break;
				case BorderType.Etching:
					Stroke(g, path, ControlPaint.Dark(c), 0.08f);
					Stroke(g, path, ControlPaint.Light(c), 0.03f);
					break;
				case BorderType.Etching2:
					Stroke(g, path, ControlPaint.Light(c), 0.08f);
					Stroke(g, path, ControlPaint.Dark(c), 0.03f);
					break;
				case BorderType.BloodyPlastic:
					Stroke(g, path, Color.FromArgb(96, c), 0.12f);
					Stroke(g, path, c, 0.03f);
					break;
				case BorderType.Bezel1:
					RectangleF r = path.GetBounds();
					using (LinearGradientBrush b = new LinearGradientBrush(r, ControlPaint.LightLight(c), ControlPaint.Dark(c), LinearGradientMode.ForwardDiagonal))
					using (Pen p = new Pen(b, 0.12f))
						g.DrawPath(p, path);
					break;
			}
		}

		static void Stroke(Graphics g, GraphicsPath path, Color c, float width)
		{
			using (Pen p = new Pen(c, width))
				g.DrawPath(p, path);
		}

		protected override void WriteXML(XMLPersist info)
		{
			info.AddValue("BackColor", _backColor, Color.Gray);
			info.AddValue("ForeColor", _foreColor, Color.White);
			info.AddValue("BorderColor", _borderColor, Color.Black);
			info.AddValue("BorderType", _borderType, BorderType.None);
			info.AddValue("FillType", _fillType, FillType.Solid);
			info.AddValue("GradientExtents", new PointF(_gradientExtents.X, _gradientExtents.Y), new PointF(-1, -1));
			info.AddValue("GradientSize", new PointF(_gradientExtents.Width, _gradientExtents.Height), new PointF(2, 2));
			base.WriteXML(info);
		}

		protected override void ReadXML(XMLPersist info)
		{
			info.GetValue("BackColor", ref _backColor, Color.Gray);
			info.GetValue("ForeColor", ref _foreColor, Color.White);
			info.GetValue("BorderColor", ref _borderColor, Color.Black);
			_borderType = (BorderType)info.GetValue("BorderType", _borderType, BorderType.None);
			_fillType = (FillType)info.GetValue("FillType", _fillType, FillType.Solid);
			PointF p = PointF.Empty, s = PointF.Empty;
			info.GetValue("GradientExtents", ref p, new PointF(-1, -1));
			info.GetValue("GradientSize", ref s, new PointF(2, 2));
			GradientExtents = new RectangleFF(p.X, p.Y, s.X, s.Y);
			base.ReadXML(info);
		}

		public override void Dispose()
		{
			if (_brush != null)
				_brush.Dispose();
			base.Dispose();
		}
	}
}
