/*
 * One state of the toggle control: a background holding the fill colour, border and optional
 * picture, plus a caption. Public properties forward to those two parts, and the caption and
 * colour setters request a repaint. It saves and restores its values through XML with fixed
 * defaults, and paints itself across the owning control's client area. It also supplies value
 * ranges to the 2D track bar and flash track bar editors used for the caption position and angle.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using GALDALOR.Instruments.Common;

namespace GALDALOR.Instruments.Toggle
{
	public class ToggleState : BaseCollectionObject, IDisposable, ITrack2DBarInfo, IFlashTrackInfo
	{
		internal Background _background;
		Caption _caption;
		/// <summary>
		/// Holds the last name given to Image, so it can be applied to the background later by
		/// SetImageIndex.
		/// </summary>
		String _imageIndex = "";

		internal ToggleState( IBaseControl basecontrol, ToggleStateCollection parent ) 
		{
			Initialize( basecontrol, parent );
		}

		internal void Initialize( IBaseControl basecontrol, ToggleStateCollection collection)
		{
			base.Initialize( basecontrol, collection ) ;
			// Every new state starts as "State1"; the parameterless Create in the collection makes
			// the name unique.
			Name = "State1";

			_caption   = new Caption();
			((IBaseCollectionObject)_caption).Initialize( basecontrol, collection );
			_background  = new Background(basecontrol, BackgroundScale.DISABLED);
		}
		void IDisposable.Dispose()
		{
		}

		~ToggleState()
		{
			((IDisposable)this).Dispose();
		}
		internal void SetImageIndex() 
		{
			Image = _imageIndex;
		}

		protected override void WriteXML(XMLPersist info) 
		{
			info.AddValue("BorderType",_background.BorderType, BevelTypeEnum.NONE); 
			info.AddValue("BorderWidth",_background.BorderWidth, 2); 
			info.AddValue("BorderColor",_background.BorderColor, System.Drawing.Color.Black); 

			info.AddValue("Text",_caption.Text, "Off"); 
			info.AddValue("TextColor",_caption.Color, System.Drawing.Color.Black); 

			info.AddValue("Color",_background.BackColor, System.Drawing.Color.Black); 
			info.AddValue("TextPositionX",_caption.Position.X, (float)0); 
			info.AddValue("TextPositionY",_caption.Position.Y, (float)0); 
			info.AddValue("TextOrientation",_caption.Orientation,(float) 0); 
			// The image is saved as the background picture's index, with "[none]" as the default.
			info.AddValue("Image", _background.BackPicture.Index, "[none]");
			base.WriteXML(info);
			Font font = new Font (FontFamily.GenericSansSerif,10);
			info.AddValue("TextFont", _caption.Font, font);
		}

		protected override void ReadXML(XMLPersist info) 
		{
			_background.BorderType = (BevelTypeEnum)info.GetValue("BorderType", _background.BorderType, BevelTypeEnum.NONE);
			int tempBorderWidth = 2;
			info.GetValue("BorderWidth", ref tempBorderWidth, 2);
			_background.BorderWidth = tempBorderWidth;
			System.Drawing.Color tempColor = System.Drawing.Color.Black;
			info.GetValue("BorderColor", ref tempColor , System.Drawing.Color.Black);
			_background.BorderColor = tempColor;

			String tempString = "Off";
			info.GetValue("Text",ref tempString, "Off"); 
			_caption.Text = tempString;
			tempColor = System.Drawing.Color.Black;
			info.GetValue("TextColor", ref tempColor, System.Drawing.Color.Black); 
			_caption.Color = tempColor;

			tempColor = System.Drawing.Color.Maroon;
			info.GetValue("Color",ref tempColor, System.Drawing.Color.Black); 
			_background.BackColor = tempColor;
			float tempFloat = 0;
			info.GetValue("TextPositionX",ref tempFloat, (float)0); 
			_caption.Position.X = tempFloat;
			tempFloat = 0;
			info.GetValue("TextPositionY",ref tempFloat, (float)0); 
			_caption.Position.Y = tempFloat;
			tempFloat = 0;
			info.GetValue("TextOrientation",ref tempFloat, (float)0); 
			_caption.Orientation = tempFloat;
			Font tempFont = new Font(FontFamily.GenericSansSerif,10);
			Font tempFont2 = tempFont;
			info.GetValue("TextFont",ref tempFont2, tempFont); 
			this._caption.Font = tempFont2;		
			// The image name is written straight to the background picture, bypassing the Image
			// setter and its deferral during initialization.
			tempString = "";
			info.GetValue("Image", ref tempString, "[none]"); 
			_background.BackPicture.Index = tempString; 
			base.ReadXML(info);
		}

		[Category("Appearance"),
			Description("The index to the image of the state item."),
			Editor(typeof(IconDropDownTS),  typeof(System.Drawing.Design.UITypeEditor)),
			DefaultValue("[none]")]
		public String Image 
		{
			set 
			{
				// The name is always remembered. While the control is initializing, the background
				// picture is not changed, so the getter still returns the old index until Toggle's
				// EndInit calls SetImageIndex.
				_imageIndex = value;
				if (!_control.IsInitializing()) 
				{

					_background.BackPicture.Index = value;
				}
			}
			get 
			{					
				return _background.BackPicture.Index;
			}
		}

		[Category("Appearance"),
			Description("The line style used to render the outline of this object."),
			DefaultValueAttribute(BevelTypeEnum.NONE)]
		public BevelTypeEnum BorderType		{			
			set 
			{
				_background.BorderType = value;
			}
			get {return _background.BorderType;}
		}

		[Category("Appearance"),
			Description("The line width used to render the outline of this object."),
			DefaultValue(2)]
		public int BorderWidth		{			
			set 
			{
				_background.BorderWidth = value;
			}
			get {return _background.BorderWidth;}
		}

		[Category("Appearance"),
			Description("The color of the outline of this object."),
			DefaultValue(typeof(System.Drawing.Color),"Black")]
		public Color BorderColor		
		{			
			set 
			{
				_background.BorderColor = value;
			}
			get {return _background.BorderColor;}
		}

		[Category("Appearance"), 
			Description("The text associated with this ToggleState object.")]
		public String Text {get{return _caption.Text;} set {_caption.Text=value; StaticUpdate();}}

		[Category("Appearance"), 
			Description("The text color associated with this ToggleState object.")]
		public System.Drawing.Color TextColor {get{return _caption.Color;} set {_caption.Color=value; StaticUpdate();}}

		[Category("Appearance"), 
			Description("The color associated with this ToggleState object.")]
		public System.Drawing.Color Color {get{return _background.BackColor;} set {_background.BackColor=value; StaticUpdate();}}

		[ Editor(typeof(Track2DBarValueEditor), typeof(System.Drawing.Design.UITypeEditor)) ]
		[ Description( "Offset Position of the caption's text" )]
		[DefaultValue( typeof(PointFF), "0, 0" )]
		public PointFF TextPosition 
		{get{return _caption.Position;} set {_caption.Position=value; StaticUpdate();}}

		[ DefaultValue( (Single) 0.0 )]
		[ Description( "The angle of the text" )]
		[ Editor( typeof( FlashTrackBarValueEditor ), typeof(System.Drawing.Design.UITypeEditor) )]
		public float TextOrientation {get{return _caption.Orientation;} set {_caption.Orientation=value; StaticUpdate();}}

		[Description("Font")]
		public Font TextFont { get {return _caption.Font;} set {_caption.Font=value; StaticUpdate();} }


		internal void OnPaintState(Graphics g)
		{
            Toggle button = (Toggle)_control;
            // The background fills a rectangle at the origin with the control's size, so the state
            // paints in client coordinates under the transform that Toggle restores before
            // calling.
            _background.OnPaint(g, new Rectangle(Point.Empty, button.Bounds.Size));
			((IBaseObject)_caption).OnPaint(g);
		}

		protected override void TreeGetFocus()
		{
			base.TreeGetFocus ();
			((Toggle)_control).UpdateDesignView(Name);
		}

		void ITrack2DBarInfo.Configure (String context, Track2DBar bar)
		{
			// X spans 0 to 1, while YMin is 1 and YMax is 0, the reverse of the X bounds.
			bar.XMin = 0;
			bar.XMax = 1;
			bar.YMax = 0;
			bar.YMin = 1;
		}


		void IFlashTrackInfo.Configure(String context, FlashTrackBar bar)
		{
			// Every flash track bar starts at a 0 to 10 range. Only the TextOrientation context
			// widens it to 0 to 360.
			bar.Min = 0;
			bar.Max = 10;
			bar.ShowGradient = true;
			bar.ShowPercentage = false;
			bar.ShowValue = true;
			
			if (context == "TextOrientation")
			{
				bar.Min = 0;
				bar.Max = 360;
			}
		}


	}
}
