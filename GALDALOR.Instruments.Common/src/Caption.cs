using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Windows.Forms;

namespace GALDALOR.Instruments.Common
{
	/// <summary>
	/// Text placed at Position in the control's frame. TextAlign tells which point of the text
	/// block sits on Position; the text keeps its font size and is turned by Orientation degrees.
	/// </summary>
	[ToolboxItem(false)]
	[DesignTimeVisible(false)]
	public class Caption : BaseCollectionObject
	{
		protected bool _visible = true;
		string _text = "";
		Color _color = Color.Black;
		Font _font = new Font(FontFamily.GenericSansSerif, 10);
		PointFF _position = new PointFF(0, 0);
		float _orientation;
		float _multilineSpacing;
		bool _text3D;
		ContentAlignment _textAlign = ContentAlignment.MiddleCenter;
		TextRenderingHint _textRendering = TextRenderingHint.SystemDefault;

		public Caption()
		{
			_name = "Caption";
			_position.Updated += new EventHandler(OnUpdated);
		}

		void OnUpdated(object sender, EventArgs e)
		{
			StaticUpdate();
		}

		[DefaultValue("")]
		public string Text { get { return _text; } set { _text = value ?? ""; StaticUpdate(); } }

		[DefaultValue(typeof(Color), "Black")]
		public Color Color { get { return _color; } set { _color = value; StaticUpdate(); } }

		public Font Font { get { return _font; } set { if (value != null) { _font = value; StaticUpdate(); } } }

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[Editor(typeof(Track2DBarValueEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public PointFF Position
		{
			get { return _position; }
			set { _position.X = value.X; _position.Y = value.Y; }
		}

		[DefaultValue(0f)]
		[Description("The angle of the text in degrees, counterclockwise.")]
		public float Orientation { get { return _orientation; } set { _orientation = value; StaticUpdate(); } }

		[DefaultValue(0f)]
		[Description("Extra space between lines, as a part of the line height.")]
		public float MultilineSpacing { get { return _multilineSpacing; } set { _multilineSpacing = value; StaticUpdate(); } }

		[DefaultValue(false)]
		[Description("Draws a shadow under the text.")]
		public bool Text3D { get { return _text3D; } set { _text3D = value; StaticUpdate(); } }

		[DefaultValue(ContentAlignment.MiddleCenter)]
		public ContentAlignment TextAlign { get { return _textAlign; } set { _textAlign = value; StaticUpdate(); } }

		[DefaultValue(TextRenderingHint.SystemDefault)]
		public TextRenderingHint TextRendering { get { return _textRendering; } set { _textRendering = value; StaticUpdate(); } }

		[DefaultValue(true)]
		public bool Visible { get { return _visible; } set { _visible = value; StaticUpdate(); } }

		protected override void OnPaint(Graphics g)
		{
			if (!_visible || _text.Length == 0)
				return;
			PointF[] at = { (PointF)_position };
			g.Transform.TransformPoints(at);
			GraphicsState state = g.Save();
			g.ResetTransform();
			g.TranslateTransform(at[0].X, at[0].Y);
			g.RotateTransform(-_orientation);
			g.TextRenderingHint = _textRendering;
			string[] lines = _text.Replace("\r", "").Split('\n');
			float lineHeight = _font.GetHeight(g) * (1 + _multilineSpacing);
			float width = 0;
			foreach (string line in lines)
				width = Math.Max(width, g.MeasureString(line, _font).Width);
			float height = lineHeight * lines.Length;
			int a = (int)_textAlign;
			// ContentAlignment: bits 0-3 top row, 4-7 middle, 8-11 bottom; 1/16/256 left, 2/32/512 centre.
			float h = (a & 0x111) != 0 ? 0 : (a & 0x222) != 0 ? 0.5f : 1;
			float v = a < 0x10 ? 0 : a < 0x100 ? 0.5f : 1;
			float y = -v * height;
			using (SolidBrush shadow = new SolidBrush(Color.FromArgb(160, Color.Black)))
			using (SolidBrush brush = new SolidBrush(_color))
			{
				foreach (string line in lines)
				{
					float x = -width * h + (width - g.MeasureString(line, _font).Width) * h;
					if (_text3D)
						g.DrawString(line, _font, shadow, x + 1, y + 1);
					g.DrawString(line, _font, brush, x, y);
					y += lineHeight;
				}
			}
			g.Restore(state);
		}

		protected override void WriteXML(XMLPersist info)
		{
			info.AddValue("Text", _text, "");
			info.AddValue("Color", _color, Color.Black);
			info.AddValue("Font", _font, null);
			info.AddValue("Position", (PointF)_position, PointF.Empty);
			info.AddValue("Orientation", _orientation, 0f);
			info.AddValue("MultilineSpacing", _multilineSpacing, 0f);
			info.AddValue("Text3D", _text3D, false);
			info.AddValue("TextAlign", _textAlign, ContentAlignment.MiddleCenter);
			info.AddValue("TextRendering", _textRendering, TextRenderingHint.SystemDefault);
			info.AddValue("Visible", _visible, true);
			base.WriteXML(info);
		}

		protected override void ReadXML(XMLPersist info)
		{
			info.GetValue("Text", ref _text, "");
			info.GetValue("Color", ref _color, Color.Black);
			info.GetValue("Font", ref _font, _font);
			PointF p = PointF.Empty;
			info.GetValue("Position", ref p, PointF.Empty);
			info.GetValue("Orientation", ref _orientation, 0f);
			info.GetValue("MultilineSpacing", ref _multilineSpacing, 0f);
			info.GetValue("Text3D", ref _text3D, false);
			_textAlign = (ContentAlignment)info.GetValue("TextAlign", _textAlign, ContentAlignment.MiddleCenter);
			_textRendering = (TextRenderingHint)info.GetValue("TextRendering", _textRendering, TextRenderingHint.SystemDefault);
			info.GetValue("Visible", ref _visible, true);
			base.ReadXML(info);
			Position = new PointFF(p.X, p.Y);
		}
	}

	[ToolboxItem(false)]
	public class CaptionCollection : BaseCollection
	{
		internal CaptionCollection(IBaseControl basecontrol) : base(basecontrol)
		{
			_name = "Captions";
			_rootChildName = "Caption";
		}

		public Caption Create()
		{
			Caption c = new Caption();
			Add(c);
			return c;
		}

		public int Add(Caption caption)
		{
			return base.Add(caption);
		}

		public Caption this[object index]
		{
			get { return (Caption)((IBaseCollection)this).Find(index); }
		}

		protected override IBaseObject CreateObject()
		{
			return Create();
		}

		protected override int Add(object o)
		{
			return Add((Caption)o);
		}

		protected override bool CanPaste(object pasteobject)
		{
			return pasteobject is Caption;
		}
	}
}
