/*
 * Draws a dial marker: an outline chosen by MarkStyle, placed at _angle and stretched between an
 * inner and an outer radius. UpdateShape rebuilds the outline whenever the style changes. OnPaint
 * resets the shape transform, rotates by _angle, translates out to the inner radius and scales by
 * the radial thickness before calling the base paint. The three size properties are hidden from
 * standard designer serialization. MarkerSerializer runs the serializer for Marker's base type and
 * then writes those three properties explicitly. XML persistence stores all four settings with
 * their defaults.
 */
using System.Drawing;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.CodeDom;
using GALDALOR.Instruments.Common;

namespace GALDALOR.Instruments.Knob
{
    [DesignerSerializer(typeof(MarkerSerializer), typeof(CodeDomSerializer))]
    [ToolboxItem(false)]
    public class Marker : Shape, IFlashTrackInfo
    {
        /// <summary>
        /// OnPaint rotates the marker by this angle. Nothing in this class assigns it.
        /// </summary>
        internal float _angle;
        
        private float _markInnerRadius;

        private float _markOuterRadius;

        private float _markWidth;

        private MarkStyle _markStyle;

        internal Marker(IBaseControl basecontrol, IScale Scale) : 
			base(basecontrol, null)
        {
            ResetProperties();
        }

        /// <summary>
        /// The third argument to AddValue and GetValue is the default matching ResetProperties.
        /// </summary>
        protected override void WriteXML(XMLPersist info)
        {
            info.AddValue("MarkInnerRadius", _markInnerRadius, 0.65f);
            info.AddValue("MarkOuterRadius", _markOuterRadius, 0.75f);
            info.AddValue("MarkStyle", _markStyle, MarkStyle.Circle);
            info.AddValue("MarkWidth", _markWidth, 1f);
            base.WriteXML(info);
        }

        protected override void ReadXML(XMLPersist info)
        {
            _markStyle = (MarkStyle)info.GetValue("MarkStyle", _markStyle, MarkStyle.Circle);
            info.GetValue("MarkInnerRadius", ref _markInnerRadius, 0.65f);
            info.GetValue("MarkOuterRadius", ref _markOuterRadius, 0.75f);
            info.GetValue("MarkWidth", ref _markWidth, MarkWidth = 1f);
            base.ReadXML(info);
            // Rebuilds the outline because ReadXML may have loaded a different MarkStyle.
            UpdateShape();
        }

        /// <summary>
        /// UpdateShape runs after the style is set, so the default Circle outline exists. MarkWidth
        /// goes through its setter, which requests a dynamic update.
        /// </summary>
        private void ResetProperties()
        {
            _backColor = Color.White;
            _markInnerRadius = 0.65f;
            _markOuterRadius = 0.75f;
            _markStyle = MarkStyle.Circle;
            UpdateShape();
            MarkWidth = 1.0f;
        }

        /// <summary>
		/// The background color.
		/// </summary>
        [Category("Appearance")]
        [DefaultValue(typeof(Color), "White")]
        [Description("The background color used to render this object.")]
        public Color BackColor
        {
            get 
            { 
                return _backColor; 
            }
            set 
            { 
                // Only a real change marks the shape for rebuild and requests a static repaint.
                if (_backColor != value)
                {
                    _rebuild	= true;
                    _backColor	= value;
                    StaticUpdate();
                }
            }
        }

        [Editor(typeof(FlashTrackBarValueEditor), typeof(System.Drawing.Design.UITypeEditor)), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DefaultValue(0.65f)]
        [Description("The inner radius of the dial marker.")]
        public float MarkInnerRadius
        {
            get 
            { 
                return _markInnerRadius; 
            }
            set 
            { 
                // Negative radii are clamped to zero. The inner radius is not compared with the
                // outer one, so they can cross.
                if (value < 0.0f)
                {
                    value = 0.0f;
                }
                _markInnerRadius = value;
                DynamicUpdate();
            }
        }

        [Editor(typeof(FlashTrackBarValueEditor), typeof(System.Drawing.Design.UITypeEditor)), DefaultValue(0.75f), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Description("The outer radius of the dial marker.")]
        public float MarkOuterRadius
        {
            get 
            { 
                return _markOuterRadius; 
            }
            set 
            { 
                if (value < 0.0f)
                {
                    value = 0.0f;
                }
                _markOuterRadius = value;
                DynamicUpdate();
            }
        }

        [Description("The shape of the dial marker."), DefaultValue(MarkStyle.Circle)]
        public MarkStyle MarkStyle
        {
            get 
            { 
                return _markStyle; 
            }
            set 
            { 
                _markStyle = value;
                // Rebuilds the outline before the repaint request so the next paint uses the new
                // style.
                UpdateShape();
                DynamicUpdate();
            }
        }

        [Editor(typeof(FlashTrackBarValueEditor), typeof(System.Drawing.Design.UITypeEditor)), DefaultValue(1f), Description("The width of the dial marker"), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public float MarkWidth
        {
            get 
            { 
                return _markWidth; 
            }
            set 
            { 
                if (value < 0.0f)
                {
                    value = 0.0f;
                }
                _markWidth = value;
                DynamicUpdate();
            }
        }

        #region Shape

        public override void UpdateShape()
        {
            switch (_markStyle)
            {
                // None and Pointer leave the current outline unchanged. None is also skipped in
                // OnPaint.
                case MarkStyle.None:
                case MarkStyle.Pointer:
                {
                    break;
                }
                
                case MarkStyle.Circle:
                {
                    MakeCircle(1, 1, 24);
                    break;
                }
                
                case MarkStyle.RectTriangle:
                {
                    // Fixed outline values. The final pair repeats the first, closing the outline.
                    SetShape(new float[]{0.5f, 0.0f, 0.0f, 1f, -0.5f, 0.0f, 0.5f, 0.0f});
                    break;
                }
                case MarkStyle.FlatTriangle:
                {
                    SetShape(new float[]{0.25f, 0.05f, 0.25f, 0.6f, 0.5f, 0.6f, 0.0f, 1f, -0.5f, 0.6f, -0.25f, 0.6f, -0.25f, 0.05f, 0.25f, 0.05f});
                    break;
                }
            }
        }

        protected override void OnPaint(Graphics g)
        {
			// Radial thickness of the marker. With the defaults it is 0.75 - 0.65 = 0.1, so a
			// width of 1 scales the outline by 0.1 in both directions. Zero thickness draws
			// nothing.
			float	h = _markOuterRadius - _markInnerRadius;

			if (h != 0.0)
			{
				if (_markStyle != MarkStyle.None)
				{
					Reset();
					Rotate(_angle);
					Translate(0, _markInnerRadius);
					Scale(_markWidth * h, h);
					base.OnPaint(g);
				}
			}
        }

        #endregion

        #region TrackBarSupport

        /// <summary>
        /// Sets the range used when the size properties are edited with FlashTrackBarValueEditor: 0
        /// to 1.5 with the value shown. The context argument is ignored.
        /// </summary>
        void IFlashTrackInfo.Configure(string context, FlashTrackBar bar)
        {
            bar.Min = 0;
            bar.Max = 1.5;
            bar.ShowGradient = true;
            bar.ShowPercentage = false;
            bar.ShowValue = true;
        }

        #endregion
    }

    /// <summary>
    /// CodeDOM serializer for Marker that delegates to the serializer registered for Marker's base
    /// type.
    /// </summary>
    public class MarkerSerializer : CodeDomSerializer
    {
        public override object Deserialize(IDesignerSerializationManager manager, object codeDomObject)
        {
            CodeDomSerializer Serializer = (CodeDomSerializer)manager.GetSerializer(typeof(Marker).BaseType, typeof(CodeDomSerializer));

            return Serializer.Deserialize(manager, codeDomObject);
        }

        /// <summary>
        /// The base-type serializer does the main work. When it returns statements, MarkWidth,
        /// MarkInnerRadius and MarkOuterRadius are appended explicitly, because
        /// DesignerSerializationVisibility.Hidden keeps the standard serializer from writing them.
        /// Any other result is returned unchanged.
        /// </summary>
        public override object Serialize(IDesignerSerializationManager manager, object value)
        {
            CodeDomSerializer Serializer = (CodeDomSerializer)manager.GetSerializer(typeof(Marker).BaseType, typeof(CodeDomSerializer));
            object Result = Serializer.Serialize(manager, value);
            if (Result is CodeStatementCollection)
            {
                CodeStatementCollection localList = (CodeStatementCollection)Result;
                PropertyDescriptorCollection Properties = TypeDescriptor.GetProperties(value);
                base.SerializeProperty(manager, localList, value, Properties.Find("MarkWidth", true));
                base.SerializeProperty(manager, localList, value, Properties.Find("MarkInnerRadius", true));
                base.SerializeProperty(manager, localList, value, Properties.Find("MarkOuterRadius", true));
            }
            return Result;
        }
    }
}
