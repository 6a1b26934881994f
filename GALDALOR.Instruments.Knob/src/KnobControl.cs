/*
 * Draws a knob instrument made of scales, annulars, ticks, dials and captions, and turns mouse,
 * wheel and keyboard input into changes to the selected dial's value. Painting has two passes. The
 * static pass draws the background, each visible scale with its annulars, ticks and captions, and
 * saves each scale's transform. The dynamic pass draws only the dials, reusing those saved
 * transforms. Every input path first picks a dial and its scale through SetSelectedObjects. A
 * left-button press records a start angle and value, and each move or release converts the angle
 * change into a value change relative to that baseline. Turn is raised while the value changes and
 * Change on mouse release.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using GALDALOR.Instruments.Common;

namespace GALDALOR.Instruments.Knob
{
	/// <summary>
	/// .Net Compliant Control
	/// </summary>
	[Designer(typeof(KnobDesigner))]
	[LicenseProvider(typeof(BaseLicenseProvider))]
    [DefaultEvent("Turn")]
	[ToolboxBitmap(typeof(Knob))]
	[Description("Knob .NET Component")]
	[DesignerSerializer(typeof(KnobSerializer), typeof(CodeDomSerializer))]
    [Serializable()]
	public class Knob : BaseControl, IUsesImages, ISupportInitialize
	{
		#region NonValueDataMembers

		/// <summary>
		/// Set by a left press in ContinuousCapture mode and cleared on release or in
		/// SnapToPosition mode. While false, mouse moves and releases are ignored.
		/// </summary>
		private bool                        _mouseCapture;
        /// <summary>
        /// Makes sure the default scale, dial and ticks are created at most once, on the first
        /// static paint that finds no scales.
        /// </summary>
        private bool                        _firstPass = true;
		/// <summary>
		/// Angle and value at the last handled mouse position. Each move measures its rotation from
		/// these and then overwrites them, so value changes build up step by step.
		/// </summary>
		private float                       _startAngle;
		private double                      _startValue;

		/// <summary>
		/// Dial and scale chosen by SetSelectedObjects. Both stay null until a first selection.
		/// Wheel and keyboard input select lazily using the point (0,0).
		/// </summary>
		private KnobScale                   _knobScale;
		private Dial                        _dial;
		
		private ImageCollection             _images;
		private KnobScaleCollection         _scales;

		private MouseControlStyle			_mouseControlStyle;

        #endregion

		public Knob() : base(BackgroundScale.Form, false)
        {
			base.RefreshRate = 30;
			_scales  = new KnobScaleCollection(this);

		}

		public override System.Type GetBaseControlType()
		{
			return  typeof(Knob);
		}

		#region Events

        /// <summary>
        /// Occurs every time the control's value changes while the mouse button is down.
        /// </summary>
        [Category("Action")] 
		[Description("Occurs every time the control's value changes while the mouse button is down.")] 
        public event EventHandler Turn;

		[Category("Action")]
		[Description("Occurs every time the mouse button is released when using the mouse to alter the value of the control.")] 
		public event EventHandler Change;

		/// <summary>
		/// Raised from OnLButtonUp after the final value is applied.
		/// </summary>
		internal void FireChange(EventArgs e)
		{
			if (Change != null)
			{
				Change(this, e);
			}
		}

		/// <summary>
		/// Raised by wheel, key and mouse-move changes.
		/// </summary>
		internal void FireTurn(EventArgs e)
		{
			if (Turn != null)
			{
				Turn(this, e);
			}
		}
		
		#endregion

		#region Persistence

		/// <summary>
		/// Only captions and scales are written. Image and mouse-style settings are not part of
		/// this XML.
		/// </summary>
		protected override void WriteXML(XMLPersist info)
		{
			info.AddValue("Captions", _captions);
			info.AddValue("Scales", _scales);
		}

		protected override void ReadXML(XMLPersist info)
		{
			info.GetValue("Captions", _captions);
			info.GetValue("Scales", _scales);
		}

		#endregion

		#region Rendering

		/// <summary>
		/// Each scale's OnPaint leaves the Graphics transform in that scale's frame. That transform
		/// is stored in scale._transform and reset to m, so every scale starts from the control's
		/// frame. Ticks are drawn in a second loop, so all annulars lie under all ticks.
		/// </summary>
		protected override void OnPaintStatic(Graphics g)
		{
			// Gives a new, empty knob one scale with one dial and ticks so it has something to
			// draw.
			if (_firstPass && _scales.Count == 0)
            {
                _scales.Create();
                _scales[0].Dials.Create();
                _scales[0].Ticks.Create();
                _firstPass = false;
            }
            _background.OnPaint(g, base.Bounds);
			g.SmoothingMode = base.SmoothingMode;
			Matrix m = g.Transform;
			foreach (KnobScale scale in _scales)
			{
				if (scale.Visible)
				{
					((IBaseObject)scale).OnPaint(g);
                    ((IBaseObject)scale.Annulars).OnPaint(g);
					scale._transform = g.Transform;
                    g.Transform = m;
				}
			}
			foreach (KnobScale scale in _scales)
			{
				if (scale.Visible)
				{
					g.Transform = scale._transform;
					((IBaseObject)scale.Ticks).OnPaint(g);
				}
			}
			g.Transform = m;
			((IBaseObject)_captions).OnPaint(g);
			g.Transform = m;
		}

		/// <summary>
		/// Depends on the _transform values saved by OnPaintStatic, so a scale's dials land in its
		/// frame only after a static pass has painted that scale.
		/// </summary>
		protected override void OnPaintDynamic(Graphics g)
		{
			Matrix m = g.Transform;
			foreach (KnobScale scale in _scales)
			{
				if (scale.Visible)
				{
					g.Transform = scale._transform;
					((IBaseObject)scale.Dials).OnPaint(g);
				}
			}
			g.Transform = m;
		}

		#endregion

		#region Public Properties

		/// <summary>
		/// The background color used to render this object.
		/// </summary>
        [Category("Appearance")]
        [DefaultValue(typeof(System.Drawing.Color), "Control")]
        [Description("The background color.")]
        public Color BackColor
        {
            get 
            { 
                return _background.BackColor; 
            }
            set 
            { 
                _background.BackColor = value;
            }
        }

		/// <summary>
		/// The image object used to render the background of the control.
		/// </summary>
        [Category("Appearance")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [Editor(typeof(IconDropDownParent), typeof(UITypeEditor)), Description("The image object used to render the background of the control.")]
        public ImageWrapper BackPicture
        {
            get 
            { 
                return _background.BackPicture; 
            }
        }

		/// <summary>
		/// The line style used to render the outline of this object.
		/// </summary>
        [DefaultValue(BevelTypeEnum.None)]
        [Category("Appearance")]
        [Description("The line style used to render the outline of this object.")]
        public BevelTypeEnum BorderType
        {
            get 
            { 
                return _background.BorderType; 
            }
            set 
            { 
                _background.BorderType = value;
            }
        }

		/// <summary>
		/// The line width used to render the outline of this object.
		/// </summary>
        [DefaultValue(2)]
        [Category("Appearance")]
        [Description("The line width used to render the outline of this object.")]
        public int BorderWidth
        {
            get 
            { 
                return _background.BorderWidth; 
            }
            set 
            { 
                _background.BorderWidth = value; 
            }
        }

		/// <summary>
		/// The color of the outline of this object when BorderType is set to Solid.
		/// </summary>
        [Category("Appearance")]
        [DefaultValue(typeof(Color), "Black")]
        [Description("The color of the outline of this object when BorderType is set to Solid.")]
        public Color BorderColor
        {
            get 
            { 
                return _background.BorderColor; 
            }
            set 
            { 
                _background.BorderColor = value;
            }
        }

		/// <summary>
		/// The collection of caption objects
		/// </summary>
        [Category("Collections")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [Description("The collection of caption objects")]
        public CaptionCollection Captions
        {
            get 
            { 
                return _captions; 
            }
		}
        
		/// <summary>
		/// The Image Collection component associated with this control.
		/// </summary>
        [Category("Collections")]
        [Description("The Image Collection component associated with this control.")]
        public ImageCollection Images
        {
            get 
            { 
                return _images; 
            }
            set 
            { 
                _images = value; 
                StaticUpdate();
            }
        }

		/// <summary>
		/// The mouse control style affecting dial interaction.
		/// </summary>
		[Category("Behavior")]
		[DefaultValue(MouseControlStyle.ContinuousCapture)]
		[Description("The mouse control style affecting dial interaction.")]
		public MouseControlStyle MouseControlStyle
		{
			get
			{
				return _mouseControlStyle;
			}
			set
			{
				_mouseControlStyle = value;
			}
		}

		/// <summary>
		/// The collection of scale objects for this instrument.
		/// </summary>
        [Category("Collections")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [Description("The collection of scale objects for this instrument.")]
        public KnobScaleCollection Scales
        {
            get 
            { 
                return _scales; 
            }
        }
        
		#endregion

		/// <summary>
		/// The Images collection is added only when one is assigned. Passing null as the selection
		/// leaves nothing preselected.
		/// </summary>
		protected override void ConfigureDialog(UIConfigDialog dlg)
		{
			dlg.AddObject(this, "Control");

			dlg.AddObject(_scales);

			dlg.AddObject(_captions);

			if (_images != null)
			{
				dlg.AddObject(_images);
			}

			dlg.SetSelectedObject(null);
		}

		#region Component Designer Generated Code

		protected override void InitializeComponent()
		{
			Name = "Knob";
			Size = new System.Drawing.Size(125, 125);
		}

		#endregion

		#region Input Support

		/// <summary>
		/// A common wheel notch has a Delta of 120. That gives 120/360 of a division, and times
		/// SnapIncrement*3 it moves the value by exactly one SnapIncrement per notch. The result is
		/// not clamped here.
		/// </summary>
		protected override void OnMouseWheel(System.Windows.Forms.MouseEventArgs e)
		{
			float	Divisions	= e.Delta / 360.0f;

            // With no dial chosen yet, the dial nearest to the angle of the control's top-left
            // corner is selected.
            if (_dial == null)
            {
                SetSelectedObjects(0, 0);
            }
			if (_dial != null && _dial.MouseControl)
			{
				_dial.Value = _dial.Value + Divisions * _dial.SnapIncrement * 3;

				FireTurn(new EventArgs());
			}
		}

		protected override void OnKeyDown(System.Windows.Forms.KeyEventArgs e)
		{
			// KeyData includes modifier flags, so Shift+Left, for example, matches none of the
			// cases below and is left to the base result.
			if (IsInputKey(e.KeyData))
			{
				base.OnKeyDown (e);
                if (_dial == null)
                {
                    SetSelectedObjects(0, 0);
                }
                if (_dial != null && _dial.KeyboardInput)
				{
					switch (e.KeyCode)
					{
						// Home and End jump to the scale limits, arrow keys move by SmallStep, and
						// Page Down and Page Up (Next and Prior) move by LargeStep.
						case System.Windows.Forms.Keys.Home:
						{
							_dial.Value = _knobScale.MinValue;
							break;
						}
						case System.Windows.Forms.Keys.End:
						{
							_dial.Value = _knobScale.MaxValue;
							break;
						}
						case System.Windows.Forms.Keys.Left:
						{
							_dial.Value = _dial.Value - _dial.SmallStep;
							break;
						}
						case System.Windows.Forms.Keys.Right:
						{
							_dial.Value = _dial.Value + _dial.SmallStep;
							break;
						}
						
						case System.Windows.Forms.Keys.Down:
						{
							_dial.Value = _dial.Value - _dial.SmallStep;
							break;
						}
						case System.Windows.Forms.Keys.Up:
						{
							_dial.Value = _dial.Value + _dial.SmallStep;
							break;
						}
						case System.Windows.Forms.Keys.Next:
						{
							_dial.Value = _dial.Value - _dial.LargeStep;
							break;
						}
						case System.Windows.Forms.Keys.Prior:
						{
							_dial.Value = _dial.Value + _dial.LargeStep;
							break;
						}
					}

					// Maps the new value to an angle and checks it against the arc, with both ends
					// unwrapped so that finish is at least start. An angle outside the arc is
					// snapped to the nearer end, and the value is set back from that angle.
					float	startAngle  = _knobScale.StartAngle;
					float	finishAngle = _knobScale.StopAngle;
					float	a           = ((IScale)_knobScale).GetPosition(_dial.Value);

					// For example, with start 225 and stop 135, finish becomes 495. An angle of
					// 200 becomes 560, which is beyond 495. It lies 65 from finish and 25 from
					// start+360, so it snaps to 225.
					if (a < startAngle)
					{
						a += 360.0f;
					}
					if (finishAngle < startAngle)
					{
						finishAngle += 360.0f;
					}

					if (a > finishAngle)
                    {
                        if (System.Math.Abs(finishAngle - a) < System.Math.Abs(startAngle + 360f - a))
                        {
                            a = finishAngle;
                        }
                        else
                        {
                            a = startAngle;
                        }
                        _dial.Value = ((IScale)_knobScale).GetValueFromAngle(a);
                    }

                    if (a < startAngle)
                    {
                        if (System.Math.Abs(finishAngle - 360d - a) < System.Math.Abs(startAngle - a))
                        {
                            a = finishAngle;
                        }
                        else
                        {
                            a = startAngle;
                        }
                        _dial.Value = ((IScale)_knobScale).GetValueFromAngle(a);
                    }

					FireTurn(new EventArgs());
				}
			}
		}

		/// <summary>
		/// Claiming these keys as input keys makes Windows Forms deliver them to OnKeyDown instead
		/// of using them for focus navigation.
		/// </summary>
		protected override bool IsInputKey(System.Windows.Forms.Keys key)
		{
			switch (key)
			{
				case System.Windows.Forms.Keys.Up:
				case System.Windows.Forms.Keys.Down:
				case System.Windows.Forms.Keys.Left:
				case System.Windows.Forms.Keys.Right: 
				case System.Windows.Forms.Keys.Home:
				case System.Windows.Forms.Keys.End:
				case System.Windows.Forms.Keys.Next:
				case System.Windows.Forms.Keys.Prior: 
				{
					return true;
				}
			}
			return base.IsInputKey(key);
		}

		/// <summary>
		/// Applies the final drag position when the left button is released. The angle is folded
		/// into the arc the same way as in OnLButtonDown, and the rotation from _startAngle is
		/// converted to value units. Unlike a move, the result is not wrapped or clamped to Min/Max
		/// here.
		/// </summary>
		private void OnLButtonUp(int _mouseX, int _mouseY)
		{
			if (!_mouseCapture)
			{
				return;
			}
			_mouseCapture = false;

			float	endAngle    = ((IScale)_knobScale).GetAngleFromPoint(new PointF(_mouseX, _mouseY));
			float	startAngle  = _knobScale.StartAngle;
			float	finishAngle = _knobScale.StopAngle;
			
			if (endAngle < startAngle)
			{
				endAngle += 360.0f;
			}
			if (finishAngle < startAngle)
			{
				finishAngle += 360.0f;
			}

			if (endAngle > finishAngle)
            {
                if (System.Math.Abs(finishAngle - endAngle) < System.Math.Abs(startAngle + 360f - endAngle))
                {
                    endAngle = finishAngle;
                }
                else
                {
                    endAngle = startAngle;
                }
            }
            
            if (endAngle < startAngle)
            {
                if (System.Math.Abs(finishAngle - 360d - endAngle) < System.Math.Abs(startAngle - endAngle))
                {
                    endAngle = finishAngle;
                }
                else
                {
                    endAngle = startAngle;
                }
            }

			// Keeps the degrees-to-value rate below from dividing by zero when the arc has no
			// span.
			if (startAngle == finishAngle)
            {
                finishAngle++;
            }

			// A jump of more than 200 degrees between samples is treated as crossing zero. For
			// example, a start of 10 and an end of 350 becomes an end of -10, a rotation of -20.
			if (System.Math.Abs(_startAngle - endAngle) > 200)
			{
				if (endAngle > 0)
				{
					endAngle -= 360;
				}
				else 
				{
					endAngle += 360;
				}
			}

			// The rate is range per degree of arc. For 0..100 over 270 degrees, a 27-degree
			// rotation changes the value by 10. That amount is subtracted for Clockwise and added
			// for CounterClockwise.
			float	rotationAngle = endAngle - _startAngle;

			switch (_knobScale.Direction)
			{
				case RotationDirectionEnum.Clockwise: 
				{
					_dial.Value = _startValue - ((_knobScale.MaxValue - _knobScale.MinValue) / (finishAngle - startAngle) * rotationAngle); 
					break;
				}
				case RotationDirectionEnum.CounterClockwise: 
				{
					_dial.Value = _startValue + ((_knobScale.MaxValue - _knobScale.MinValue) / (finishAngle - startAngle) * rotationAngle); 
					break;
				}
			}
			FireChange(new EventArgs());
		}

		/// <summary>
		/// Picks the dial whose angular position is closest to the angle of the given point,
		/// checking all dials on all scales. The difference is taken around the circle, so 350
		/// against 10 counts as 20. The strict comparison keeps the earlier dial on ties. If no
		/// scale has dials, the previous selection is kept.
		/// </summary>
		private void SetSelectedObjects(int _X, int _Y)
		{
			double	minimum = 10000;

			foreach (KnobScale scale in _scales)
			{
				float	angle = ((IScale)scale).GetAngleFromPoint(new PointF(_X, _Y));

				foreach (Dial dial in scale.Dials)
				{
					double	m = ((IScale)scale).GetPosition(dial.Value);
						
					double	delta = System.Math.Abs(m - angle);
					// Folds differences over 180 onto the shorter way around the circle.
					if (delta > 180.0)
					{
						delta = System.Math.Abs(delta - 360.0);
					}

					if (delta < minimum)
					{
						minimum = delta;
						_dial = dial;
						_knobScale = scale;
					}

				}
			}
		}

		/// <summary>
		/// Selects the nearest dial, then acts only if that dial accepts mouse control. The clicked
		/// angle is unwrapped and snapped into the arc. In ContinuousCapture mode capture starts,
		/// and a Point dial jumps to the clicked position. In SnapToPosition mode the dial moves
		/// one SnapIncrement toward the click and no capture begins.
		/// </summary>
		private void OnLButtonDown(int _mouseX, int _mouseY)
		{
            SetSelectedObjects(_mouseX, _mouseY);
	 
			if (_dial != null && _dial.MouseControl)
			{
				float	startAngle;
				float	finishAngle;
				_mouseCapture	= true;
				float	endAngle    = ((IScale)_knobScale).GetAngleFromPoint(new PointF(_mouseX, _mouseY));
				startAngle      = _knobScale.StartAngle;
				finishAngle     = _knobScale.StopAngle;
				
				if (endAngle < startAngle)
				{
					endAngle += 360.0f;
				}
				if (finishAngle < startAngle)
				{
					finishAngle += 360.0f;
				}

				if (endAngle > finishAngle)
                {
                    if (System.Math.Abs(finishAngle - endAngle) < System.Math.Abs(startAngle + 360f - endAngle))
                    {
                        endAngle = finishAngle;
                    }
                    else
                    {
                        endAngle = startAngle;
                    }
                }
                if (endAngle < startAngle)
                {
                    if (System.Math.Abs(finishAngle - 360f - endAngle) < System.Math.Abs(startAngle - endAngle))
                    {
                        endAngle = finishAngle;
                    }
                    else
                    {
                        endAngle = startAngle;
                    }
                }

				if (startAngle == finishAngle)
				{
					finishAngle++;
				}
				if (_mouseControlStyle == MouseControlStyle.ContinuousCapture)
				{
					if (_dial.Point)
					{
						// Linear map from arc angle to value. With range 0..100, start 225 and
						// finish 495, a click 135 degrees past the start gives 50.
						_dial.Value = _knobScale.MinValue + (((_knobScale.MaxValue - _knobScale.MinValue) / (finishAngle - startAngle)) * (endAngle - startAngle)); 
					}
					else
					{
						_dial.Value = _dial.Value;
					}
				}
				else if (_mouseControlStyle == MouseControlStyle.SnapToPosition)
				{
					_mouseCapture	= false;
					// Compares the clicked angle with the dial's current angle to decide whether
					// to step up or down.
					float	m	= ((IScale)_knobScale).GetPosition(_dial.Value);

					if (endAngle > m)
					{
						_dial.Value = _dial.Value + _dial.SnapIncrement;

					}
					else
					{
						_dial.Value = _dial.Value - _dial.SnapIncrement;
					}
				}

				// Sets the baseline that the first mouse move measures its rotation against.
				_startAngle = endAngle;
				_startValue = _dial.Value;
			}
		}

		/// <summary>
		/// Tracks a captured drag. The angle is unwrapped against the arc, then the rotation since
		/// the last sample is converted to a value change. A full-circle arc, where finish minus
		/// 360 is within 2 degrees of start, lets the angle and the value wrap around. Any other
		/// arc clamps the angle to its ends and the value to MinValue..MaxValue.
		/// </summary>
		private void OnMouseMoveLButton(int _mouseX, int _mouseY)
		{
			if (_mouseCapture)
			{
				float	endAngle    = ((IScale)_knobScale).GetAngleFromPoint(new PointF(_mouseX, _mouseY));
				float	startAngle  = _knobScale.StartAngle;
				float	finishAngle = _knobScale.StopAngle;
				if (endAngle < startAngle)
				{
					endAngle += 360;
				}
				if (finishAngle < startAngle)
				{
					finishAngle += 360;
				}

				if (startAngle == finishAngle)
				{
					finishAngle++;
				}

				if (endAngle > finishAngle)
				{
					// On a full-circle arc the angle is shifted by 360 instead of being snapped to
					// an end, so dragging past the seam continues smoothly.
					if (System.Math.Abs((finishAngle - 360) - startAngle) < 2)
					{
						endAngle -= 360;
					}
					else if (System.Math.Abs(finishAngle - endAngle) < System.Math.Abs(startAngle + 360 - endAngle))
					{
						endAngle = finishAngle;
					}
					else
					{
						endAngle = startAngle;
					}
				}

				if (endAngle < startAngle)
				{
					if (System.Math.Abs((finishAngle - 360) - startAngle) < 2)
					{
						endAngle += 360;
					}
					else if (System.Math.Abs(finishAngle - 360 - endAngle) < System.Math.Abs(startAngle - endAngle))
					{
						endAngle = finishAngle;
					}
					else
					{
						endAngle = startAngle;
					}
				}

				if (System.Math.Abs(_startAngle - endAngle) > 200)
				{
					if (endAngle > 0)
					{
						endAngle -= 360;
					}
					else 
					{
						endAngle += 360;
					}
				}

				float	rotationAngle = endAngle - _startAngle;

				switch (_knobScale.Direction)
				{
					case RotationDirectionEnum.CounterClockwise:
					{
						_dial.Value = _startValue + ((_knobScale.MaxValue - _knobScale.MinValue) / (finishAngle - startAngle) * rotationAngle); 
						break;
					}
					case RotationDirectionEnum.Clockwise: 
                    {
                        _dial.Value = _startValue - ((_knobScale.MaxValue - _knobScale.MinValue) / (finishAngle - startAngle) * rotationAngle); 
                        break;
                    }
				}

				// On a full-circle scale of 0..100, a value of -5 wraps to 95. On any other scale
				// it stops at the limit.
				if (_dial.Value < _knobScale.MinValue)
				{
					if (System.Math.Abs(finishAngle - 360 - startAngle) < 2)
					{
						_dial.Value += (_knobScale.MaxValue - _knobScale.MinValue);
					}
					else
					{
						_dial.Value = _knobScale.MinValue;
					}
				}
				if (_dial.Value > _knobScale.MaxValue)
				{
					if (System.Math.Abs(finishAngle - 360 - startAngle) < 2)
					{
						_dial.Value -= (_knobScale.MaxValue - _knobScale.MinValue);
					}
					else
					{
						_dial.Value = _knobScale.MaxValue;
					}
				}
				// Updating the baseline on every move keeps each rotation small and measured from
				// the previous sample.
				_startAngle	= endAngle;
				_startValue	= _dial.Value;

				FireTurn(new EventArgs());
			}
		}

		/// <summary>
		/// Only the left button drives the knob. The base handler still runs for every button.
		/// </summary>
		protected override void OnMouseDown(System.Windows.Forms.MouseEventArgs e)
		{
			switch (e.Button)
			{
				case System.Windows.Forms.MouseButtons.Left: 
				{
					OnLButtonDown(e.X, e.Y);
					break;
				}
			}
			base.OnMouseDown (e);
		}

		protected override void OnMouseUp(System.Windows.Forms.MouseEventArgs e)
		{
			switch (e.Button)
			{
				case System.Windows.Forms.MouseButtons.Left: 
				{
					OnLButtonUp(e.X, e.Y);
					break;
				}
			}
			base.OnMouseUp (e);
		}

		protected override void OnMouseMove(System.Windows.Forms.MouseEventArgs e)
		{
			// Moves are forwarded only during a capture started by OnLButtonDown, and only while
			// the left button is held.
			if (_mouseCapture)
			{
				switch (e.Button)
				{
					case System.Windows.Forms.MouseButtons.Left: 
					{
						OnMouseMoveLButton(e.X, e.Y);
						break;
					}
				}
			}
			base.OnMouseMove (e);
		}

		#endregion

		#region ISupportInitialize Members

		void ISupportInitialize.BeginInit()
		{
			BeginInit();
		}

		/// <summary>
		/// After designer initialization, each scale is initialized with this control and the
		/// scales collection before a static repaint is requested. _dirty is then cleared.
		/// </summary>
		void ISupportInitialize.EndInit()
		{
			EndInit();

			foreach (KnobScale s in _scales)
			{
                ((IBaseCollectionObject)s).Initialize(this, _scales);
			}

			StaticUpdate();

            _dirty = false;
		}

		#endregion
	}

	/// <summary>
	/// Designer for Knob. AssociatedComponents adds the child captions, scales, dials, annulars and
	/// ticks, so designer operations that use it, such as copying, include them. The children are
	/// left out while a drag is in progress.
	/// </summary>
	internal class KnobDesigner : BaseDesigner
    {
        private bool _dragging;

        public KnobDesigner()
        {
        }

        protected override void OnMouseDragBegin(int x, int y)
        {
            base.OnMouseDragBegin (x, y);

            _dragging = true;
        }

        protected override void OnMouseDragEnd(bool cancel)
        {
            base.OnMouseDragEnd (cancel);

            _dragging = false;
        }

		public override System.Collections.ICollection AssociatedComponents
		{
			get
			{
				ArrayList list = new ArrayList(base.AssociatedComponents);
                // During a drag only the base components are returned.
                if (!_dragging)
                {
                    Knob knob = (Knob)Component;
                    
                    foreach (Caption c in knob.Captions)
                    {
                        list.Add(c);
                    }
                    
                    foreach (KnobScale scale in knob.Scales)
                    {
                        list.Add(scale);
                        foreach (Dial dial in scale.Dials)
                        {
                            list.Add(dial);
                        }
                        foreach (Annular an in scale.Annulars)
                        {
                            list.Add(an);
                        }
                        foreach (AngularTick at in scale.Ticks)
                        {
                            list.Add(at);
                        }
                    }
                }

				return list;
			}
		}
	}
}
