using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GALDALOR.Instruments.Common;

namespace GALDALOR.Instruments.LED
{
	/// <summary>
	/// A row of lamps laid out in Direction, Spacing pixels apart; lamp i is lit while Value is
	/// more than i, so a single lamp is lit by any value above 0. Each lamp draws in its style's
	/// on or off colour (or image). In the Blink modes a lit lamp flashes twice a second: off
	/// and on for Blink, between its colour and a brighter one for HighIntensityBlink.
	/// </summary>
	[LicenseProvider(typeof(BaseLicenseProvider))]
	[DefaultProperty("Value")]
	[Description("LED .NET Component")]
	public class LED : BaseControl, IUsesImages
	{
		private int _value;
		private int _spacing = 2;
		private bool _flash;
		private LEDMode _mode = LEDMode.Normal;
		private DisplayDirection _direction = DisplayDirection.West_East;
		private ImageCollection _images;
		private LEDStyleCollection _styles = new LEDStyleCollection();
		private LEDItemCollection _leds;
		private Timer _blink = new Timer();

		public LED() : base(BackgroundScale.DISABLED, false)
		{
			_leds = new LEDItemCollection(this);
			_blink.Interval = 250;
			_blink.Tick += delegate { _flash = !_flash; DynamicUpdate(); };
		}

		public override Type GetBaseControlType()
		{
			return typeof(LED);
		}

		[Bindable(true)]
		[DefaultValue(0)]
		public int Value
		{
			get { return _value; }
			set
			{
				_value = value;
				_blink.Enabled = _mode != LEDMode.Normal && _value > 0;
				DynamicUpdate();
			}
		}

		[DefaultValue(LEDMode.Normal)]
		public LEDMode Mode
		{
			get { return _mode; }
			set { _mode = value; Value = _value; }
		}

		[DefaultValue(DisplayDirection.West_East)]
		public DisplayDirection Direction
		{
			get { return _direction; }
			set { _direction = value; DynamicUpdate(); }
		}

		[DefaultValue(2)]
		public int Spacing
		{
			get { return _spacing; }
			set { _spacing = Math.Max(0, value); DynamicUpdate(); }
		}

		public Color BackColor
		{
			get { return _background.BackColor; }
			set { _background.BackColor = value; }
		}

		[DefaultValue(2)]
		public int BorderWidth
		{
			get { return _background.BorderWidth; }
			set { _background.BorderWidth = value; }
		}

		public ImageCollection Images
		{
			get { return _images; }
			set { _images = value; DynamicUpdate(); }
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public LEDStyleCollection Styles
		{
			get { return _styles; }
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public LEDItemCollection LEDs
		{
			get { return _leds; }
		}

		protected override void OnPaintStatic(Graphics g)
		{
			_background.OnPaint(g, base.Bounds);
		}

		protected override void OnPaintDynamic(Graphics g)
		{
			g.ResetTransform();
			int n = Math.Max(1, _leds.Count), b = _background.BorderType == BevelTypeEnum.None ? 0 : _background.BorderWidth;
			bool across = _direction == DisplayDirection.West_East || _direction == DisplayDirection.East_West;
			bool back = _direction == DisplayDirection.East_West || _direction == DisplayDirection.North_South;
			float w = ClientSize.Width - 2 * b, h = ClientSize.Height - 2 * b;
			float size = ((across ? w : h) - (n - 1) * _spacing) / n;
			for (int i = 0; i < n; i++)
			{
				float at = b + (back ? n - 1 - i : i) * (size + _spacing);
				RectangleF r = across ? new RectangleF(at, b, size, h) : new RectangleF(b, at, w, size);
				PaintLamp(g, i < _leds.Count ? _styles[_leds[i]] : null, r, i < _value);
			}
		}

		private void PaintLamp(Graphics g, LEDStyle style, RectangleF r, bool lit)
		{
			if (style == null)
			{
				style = new LEDStyle("", "[none]", "[none]", Color.Red, Color.Maroon, LEDShapeStyle.Ellipse);
			}
			if (lit && _mode == LEDMode.Blink && _flash)
			{
				lit = false;
			}
			string image = lit ? style.OnImage : style.OffImage;
			if (_images != null && image != "[none]" && _images[image] != null)
			{
				g.DrawImage(_images[image], r);
				return;
			}
			Color c = !lit ? style.OffColor : _mode == LEDMode.HighIntensityBlink && _flash ? ControlPaint.LightLight(style.OnColor) : style.OnColor;
			using (SolidBrush brush = new SolidBrush(c))
			{
				if (style.Shape == LEDShapeStyle.Rectangle)
				{
					g.FillRectangle(brush, r);
				}
				else
				{
					g.FillEllipse(brush, r);
				}
			}
		}

		protected override void InitializeComponent()
		{
			Name = "LED";
			Size = new Size(16, 16);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				_blink.Dispose();
			}
			base.Dispose(disposing);
		}
	}

	/// <summary>
	/// How a lamp looks on and off: colours, or images of the control's ImageCollection
	/// ("[none]" for no image), and its shape.
	/// </summary>
	public class LEDStyle
	{
		public readonly string Name, OnImage, OffImage;
		public readonly Color OnColor, OffColor;
		public readonly LEDShapeStyle Shape;

		internal LEDStyle(string name, string onImage, string offImage, Color onColor, Color offColor, LEDShapeStyle shape)
		{
			Name = name;
			OnImage = onImage;
			OffImage = offImage;
			OnColor = onColor;
			OffColor = offColor;
			Shape = shape;
		}
	}

	public class LEDStyleCollection
	{
		private Hashtable _styles = new Hashtable();

		public LEDStyle Create(string name, string onImage, string offImage, Color onColor, Color offColor, LEDShapeStyle shape)
		{
			LEDStyle style = new LEDStyle(name, onImage, offImage, onColor, offColor, shape);
			_styles[name] = style;
			return style;
		}

		public LEDStyle this[string name]
		{
			get { return (LEDStyle)_styles[name]; }
		}
	}

	/// <summary>
	/// The lamps of an LED control, each named by the style it draws with.
	/// </summary>
	public class LEDItemCollection
	{
		private ArrayList _items = new ArrayList();
		private LED _led;

		internal LEDItemCollection(LED led)
		{
			_led = led;
		}

		public int Count
		{
			get { return _items.Count; }
		}

		public string this[int index]
		{
			get { return (string)_items[index]; }
		}

		/// <summary>
		/// Gives lamp index the style; lamps up to index are added as needed.
		/// </summary>
		public void UpdateItem(int index, string style)
		{
			while (_items.Count <= index)
			{
				_items.Add(style);
			}
			_items[index] = style;
			_led.DynamicUpdate();
		}
	}
}
