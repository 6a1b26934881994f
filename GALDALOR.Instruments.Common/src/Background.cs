using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace GALDALOR.Instruments.Common
{
	/// <summary>
	/// The filled area behind a control (or a state of it): colour, picture and bevelled border,
	/// drawn in pixels over the whole control whatever transform the Graphics has.
	/// </summary>
	public class Background
	{
		IBaseControl _control;
		BackgroundScale _scale;
		ImageWrapper _picture;
		Color _backColor = SystemColors.Control;
		Color _borderColor = Color.Black;
		BevelTypeEnum _borderType = BevelTypeEnum.None;
		int _borderWidth = 2;

		public Background(IBaseControl basecontrol, BackgroundScale scale)
		{
			_control = basecontrol;
			_scale = scale;
			_picture = new ImageWrapper(basecontrol);
		}

		public Color BackColor { get { return _backColor; } set { _backColor = value; Update(); } }
		public Color BorderColor { get { return _borderColor; } set { _borderColor = value; Update(); } }
		public BevelTypeEnum BorderType { get { return _borderType; } set { _borderType = value; Update(); } }
		public int BorderWidth { get { return _borderWidth; } set { _borderWidth = value < 0 ? 0 : value; Update(); } }
		public ImageWrapper BackPicture { get { return _picture; } }

		void Update()
		{
			if (_control != null)
				_control.StaticUpdate();
		}

		/// <summary>
		/// Only the size of bounds is used: the area drawn starts at the control's top left.
		/// Form stretches the picture over it; DISABLED centres it at its own size.
		/// </summary>
		public void OnPaint(Graphics g, Rectangle bounds)
		{
			Matrix m = g.Transform;
			g.ResetTransform();
			Rectangle r = new Rectangle(0, 0, bounds.Width, bounds.Height);
			using (SolidBrush b = new SolidBrush(_backColor))
				g.FillRectangle(b, r);
			Image img = _picture.Image;
			if (img != null)
			{
				if (_scale == BackgroundScale.Form)
					g.DrawImage(img, r);
				else
					g.DrawImage(img, (r.Width - img.Width) / 2, (r.Height - img.Height) / 2, img.Width, img.Height);
			}
			PaintBorder(g, r);
			g.Transform = m;
		}

		void PaintBorder(Graphics g, Rectangle r)
		{
			int w = _borderWidth;
			if (_borderType == BevelTypeEnum.None || w == 0)
				return;
			if (_borderType == BevelTypeEnum.Flat)
			{
				using (Pen p = new Pen(_borderColor, w))
				{
					p.Alignment = PenAlignment.Inset;
					g.DrawRectangle(p, r.X, r.Y, r.Width - 1, r.Height - 1);
				}
				return;
			}
			Color light = ControlPaint.LightLight(_backColor);
			Color dark = ControlPaint.Dark(_backColor);
			Bevel(g, r, w, light, dark);
			if (_borderType == BevelTypeEnum.Button)
			{
				r.Inflate(-w, -w);
				Bevel(g, r, 1, dark, light);
			}
		}

		static void Bevel(Graphics g, Rectangle r, int w, Color topLeft, Color bottomRight)
		{
			using (SolidBrush tl = new SolidBrush(topLeft))
			using (SolidBrush br = new SolidBrush(bottomRight))
			{
				g.FillRectangle(tl, r.X, r.Y, r.Width, w);
				g.FillRectangle(tl, r.X, r.Y, w, r.Height);
				g.FillRectangle(br, r.X, r.Bottom - w, r.Width, w);
				g.FillRectangle(br, r.Right - w, r.Y, w, r.Height);
			}
		}
	}

	/// <summary>
	/// Names one image of the control's ImageCollection; "[none]" names no image.
	/// </summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class ImageWrapper
	{
		IBaseControl _control;
		string _index = "[none]";

		public ImageWrapper(IBaseControl basecontrol)
		{
			_control = basecontrol;
		}

		[DefaultValue("[none]")]
		public string Index
		{
			get { return _index; }
			set
			{
				_index = string.IsNullOrEmpty(value) ? "[none]" : value;
				if (_control != null)
					_control.StaticUpdate();
			}
		}

		[Browsable(false)]
		public Image Image
		{
			get
			{
				IUsesImages owner = _control as IUsesImages;
				if (_index == "[none]" || owner == null || owner.Images == null)
					return null;
				return owner.Images[_index];
			}
		}

		public override string ToString()
		{
			return _index;
		}
	}
}
