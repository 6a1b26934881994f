using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;

using System.Drawing;
using System.Drawing.Drawing2D;

using GALDALOR.Instruments.Common;
using BaseCollection = GALDALOR.Instruments.Common.BaseCollection;

namespace GALDALOR.Instruments.Knob
{
	/// <summary>
	/// This class represents a dial used on a knob.  It inherits from a Shape object.
	/// </summary>
	[DesignTimeVisible(false)]
	[ToolboxItem(false)]
	public class Dial : GALDALOR.Instruments.Common.Shape, IFlashTrackInfo
	{
		#region "Data"

		IScale _scale;
		Marker _marker;
		bool _clip;
		bool _mouseControl;
		bool _snap;
		bool _point;
		bool _keyboardInput;
		float _radius;
		double _value;
		double _snapIncrement;
		double _largeStep;
		double _smallStep;
		DialStyle _style;

		/// <summary>
		/// Negative-value flag state: 0 means not set, 1 means IsValueNegative arrived before
		/// Value, and 2 means Value has been set.
		/// </summary>
		int _isValueNegative = 0;
		#endregion
		
		#region "Constructors & Destructors"
		/// <summary>
		/// Default constructor.  There is no need for the user to instantiate this object.
		/// </summary>
		public Dial():base()
		{
			// The marker has no control or collection until Initialize gives it the dial's.
			_marker = new Marker(null, null);
			_largeStep = 1;
			_smallStep = 0.1;

			// ResetProperties sets Style, which calls UpdateShape, so the shape exists even before
			// Initialize.
			ResetProperties();
		}

		#endregion
		
		#region "Methods"
		/// <summary>
		/// Initializes this Dial object.
		/// </summary>
		/// <param name="basecontrol">Control that is associated with this Dial object.</param>
		/// <param name="collection">The DialCollection containing this Dial.</param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected override void Initialize(IBaseControl basecontrol, BaseCollection collection)
		{
			base.Initialize (basecontrol,collection);
			// This cast means a Dial may only be initialized by a DialCollection.
			_scale = ((DialCollection)collection)._scale;
			((IBaseCollectionObject)_scale).Initialize(basecontrol, collection);
			((IBaseCollectionObject)_marker).Initialize(basecontrol, collection);
			// The shape is rebuilt after the base has initialized, using the current Style.
			UpdateShape();
		}
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected override void SetControl(IBaseControl basecontrol)
		{
			base.SetControl (basecontrol);
			((IBaseObject)_marker).SetControl(basecontrol);
		}
		#endregion
		#region "Hidden Methods"
		/// <summary>
		/// Writes persisted data to the XMLPersist object.
		/// </summary>
		/// <param name="info">XMLPersist object.</param>
		protected override void WriteXML(XMLPersist info)
		{
			// Values equal to the given default are passed with it, so a read with the same
			// default gets them back.
			info.AddValue("Clip", _clip, false);
			info.AddValue("Value", _value, (double)0);
			info.AddValue("Radius", _radius, (float)0.8);
			info.AddValue("LargeStep", this._largeStep, (double)1);
			info.AddValue("SmallStep", this._smallStep, 0.1);
			info.AddValue("Style", _style, DialStyle.Circle);
			info.AddValue("MouseControl", this._mouseControl, true);
			info.AddValue("KeyboardInput", this._keyboardInput, false);
			info.AddValue("Snap", this._snap, false);
			info.AddValue("SnapIncrement", this._snapIncrement, (double)1);

			base.WriteXML(info);
			info.AddValue("Marker", this._marker);
		}

		/// <summary>
		/// Recalls persisted data from the XMLPersist object.
		/// </summary>
		/// <param name="info">XMLPersist object.</param>
		protected override void ReadXML(XMLPersist info)
		{
			info.GetValue("Clip", ref _clip,false);
			info.GetValue("Value", ref _value,(double)0);
			info.GetValue("Radius", ref _radius, (float)0.8);
			info.GetValue("LargeStep",ref this._largeStep, (double)1);
			info.GetValue("SmallStep",ref this._smallStep, (double)0.1);
			// Style is read before base.ReadXML, and UpdateShape below rebuilds the points from
			// it.
			_style = (DialStyle)info.GetValue("Style", _style, DialStyle.Circle);
			info.GetValue("MouseControl", ref this._mouseControl, true);
			info.GetValue("KeyboardInput", ref this._keyboardInput, false);
			info.GetValue("Snap",ref this._snap, false);
			info.GetValue("SnapIncrement",ref this._snapIncrement, (double)1);

			// The base and the Marker are read after the dial fields, matching the order WriteXML
			// uses.
			base.ReadXML(info);
			info.GetValue("Marker", this._marker);
			UpdateShape();
		}
		#endregion

		#region "Properties"
		/// <summary>
		/// Value displayed by this dial.
		/// </summary>
		[Description("The value displayed by the dial.")]
		[DefaultValue(0d)]
		[Bindable(true)]
		[Editor(typeof(FlashTrackBarValueEditor),typeof(UITypeEditor))]
		public double Value
		{
			get
			{
				return this._value;
			}
			set
			{
				// The designer may write IsValueNegative=true before Value. The sign is then put
				// back here, so -5 comes back as -5 and not 5.
				if(_isValueNegative == 1 && value > 0)
					value = -value;
				_isValueNegative = 2;
				if(this._snap)
				{
					if(_snapIncrement == 0)
						_snapIncrement = 1;
					// Rounds to the nearest multiple, for example 2.7 with an increment of 0.5
					// gives 2.5. Zero is replaced with 1 so the division cannot fail.
					value = _snapIncrement * Math.Round((value / _snapIncrement));
				}

				// Clipping runs after snapping, so the final value always lies within the scale
				// range even when snapping moved it past a limit.
				if(this._clip)
				{
					if(value < this._scale.MinValue)
						value = this._scale.MinValue;
					if(value > this._scale.MaxValue)
						value = this._scale.MaxValue;
				}
				this._value = value;
				this.DynamicUpdate();
			}
		}

		/// <summary>
		/// Design-time property used to overcome .NET inability to properly persist negative real values at design time.
		/// </summary>
		[Browsable(false)]
		[DefaultValue(false)]
		[Description("Design-time property used to overcome .NET inability to properly persist negative real values at design time.")]
		public bool IsValueNegative
		{
			get
			{
				return (_value < 0);
			}
			set
			{
				// Once Value has been set, true negates a positive value at once. Before that, the
				// request is kept for the Value setter to apply.
				if(_isValueNegative == 2)
				{
					if(value == true && _value > 0) //when it's true...
						_value = -this._value;
				}
				else //_isValueNegative == 0 or 1
				{
					if(value == true)
						_isValueNegative = 1;
				}
			}
		}

		/// <summary>
		/// Determines whether the Value is limited by the MaxValue
		/// and MinValue of the scale.
		/// </summary>
		[DefaultValue(false)]
		[Description("Determines whether the Value is limited by the MaxValue and MinValue of the scale.")]
		public bool Clip
		{
			get
			{
				return this._clip;
			}
			set
			{
				this._clip = value;
				// Value is set again so the new clip rule is applied to the current value.
				this.Value = this._value;
				this.DynamicUpdate();
			}
		}

		/// <summary>
		/// The radius of this dial (percentage of distance from center to the edge of the 
		/// scale.
		/// </summary>
		[Editor(typeof(FlashTrackBarValueEditor),typeof(UITypeEditor))]
		[Category("Appearance")]
		[DefaultValue(0.8f)]
		[Description("The Radius of the Dial")]
		public float Radius
		{
			get
			{
				return this._radius;
			}
			set
			{
				// A negative radius becomes 0, and OnPaint then skips the dial shape and draws
				// only the marker.
				if(value < 0)
					value = 0;
				this._radius = value;
				this.DynamicUpdate();
			}
		}

		/// <summary>
		/// The shape of this dial.
		/// </summary>
		[Category("Appearance")]
		[DefaultValue(DialStyle.Circle)]
		[Description("The shape of the dial")]
		public DialStyle Style
		{
			get
			{
				return _style;
			}
			set
			{
				_style = value;
				UpdateShape();
				DynamicUpdate();
			}
		}

		/// <summary>
		/// Enables mouse input for this dial.
		/// </summary>
		[DefaultValue(true)]
		[Description("Enables mouse input for this dial.")]
		public bool MouseControl
		{
			get
			{
				return this._mouseControl;
			}
			set
			{
				this._mouseControl = value;
			}
		}

		/// <summary>
		/// Enables keyboard input for needle value
		/// </summary>
		[DefaultValue(false)]
		[Description("Enables keyboard input for a needle value.")]
		public bool KeyboardInput
		{
			get
			{
				return this._keyboardInput;
			}
			set
			{
				this._keyboardInput = value;
			}
		}

		/// <summary>
		/// Indicates whether the Value will be rounded off to the nearest
		/// multiple of SnapIncrement.
		/// </summary>
		[DefaultValue(false)]
		[Description("Indicates whether the Value will be rounded off to the nearest multiple of SnapIncrement.")]
		public bool Snap
		{
			get
			{
				return this._snap;
			}
			set
			{
				this._snap = value;
				// Value is set again so the current value is snapped right away.
				this.Value = this._value;
				this.DynamicUpdate();
			}
		}

		/// <summary>
		/// The incremental change allowed by the Value when
		/// Snap is set to true.
		/// </summary>
		[DefaultValue(1d)]
		[Description("The incremental change allowed by the Value when Snap is set to true.")]
		public double SnapIncrement
		{
			get
			{
				return this._snapIncrement;
			}
			set
			{
				// Zero or negative increments become 1, so snapping never divides by zero or flips
				// the sign.
				if(value <= 0)
					value = 1;
				this._snapIncrement = value;
				this.Value = this._value;
				this.DynamicUpdate();
			}
		}

		/// <summary>
		/// The marker object associated with this dial.
		/// </summary>
		[Category("Appearance")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[Description("The Marker object associated with this dial.")]
		public Marker Marker
		{
			get
			{
				return this._marker;
			}
		}

		/// <summary>
		/// Large step value for page up/dn and increment mouse style.
		/// </summary>
		[DefaultValue(1d)]
		[Description("Determines the large step value for page up/dn and increment mouse style.")]
		public double LargeStep
		{
			get
			{
				return this._largeStep;
			}
			set{
				// Negative steps become 0 rather than reversing the direction of movement.
				if(value<0)
					value=0;
				this._largeStep = value;
			}
		}

		/// <summary>
		/// Small step value for arrow key movement mouse style.
		/// </summary>
		[DefaultValue(0.1)]
		[Description("Determines the small step value for arrow key movement of the dial.")]
		public double SmallStep
		{
			get
			{
				return this._smallStep;
			}
			set{
				if(value<0)
					value=0;
				this._smallStep = value;
			}
		}

		/// <summary>
		/// Should the dial value snap to the click point?
		/// </summary>
		[DefaultValue(true)]
		[Description("The value indicating whether the dial value will snap to the click point.")]
		public bool Point
		{
			get
			{
				return this._point;
			}
			set
			{
				this._point = value;
				// A StaticUpdate is requested even though Point changes no drawing in this class.
				this.StaticUpdate();
			}
		}
		#endregion

		#region "Shape"
		/// <summary>
		/// Updates the shape for the dial based on the style.
		/// </summary>
		public override void UpdateShape()
		{
			switch (this._style)
			{
				case DialStyle.Circle:
					// For Circle the outline is generated by MakeCircle instead of listing points.
					// Custom has no case, so the shape it already has is kept.
					this.MakeCircle(1,1,72);
					break;
				case DialStyle.Diamond:
					// X,Y pairs in units of the dial radius. The last pair repeats the first to
					// close the outline.
					float[] DiamondSamples = {0,1
												 ,0.299F, 0.519F
												 ,0.519F,	0.3F
												 ,0.6F	,0
												 ,0.519F, -0.3F
												 ,0.3F,	  -0.52F
												 ,0, -0.6F
												 ,-0.3F, -0.52F
												 ,-0.52F, -0.301F
												 ,-0.6F,	0 
												 ,-0.52F, 0.299F
												 ,-0.301F, 0.519F
												 ,0, 1};

					base.SetShape(DiamondSamples); 
					break;
				case DialStyle.DogBone:
					float[] DogBoneSamples = {0,1
											, 0.2F, 0.5F
											, 0.4F, 0.2F
											, 0.4F, -0.2F
											, 0.25F, -0.4F
											, 0.3F, -0.75F
											, 0, -0.65F 
											, -0.3F, -0.75F
											, -0.25F, -0.4F 
											, -0.4F, -0.2F
											, -0.4F, 0.2F
											, -0.2F, 0.5F
											, 0, 1};

					base.SetShape(DogBoneSamples); 
					break;
			}
		}
		#endregion

		#region "Paint and Event Handling"
		/// <summary>
		/// Paints the dial
		/// </summary>
		/// <param name="g">Graphics object for GDI drawing.</param>
		protected override void OnPaint(Graphics g)
		{
			Matrix origtranform = g.Transform;

			// Scaling the graphics by the radius lets the shape points stay in unit coordinates.
			g.ScaleTransform(_radius,_radius);

			// The sign is flipped so that the scale's angle matches the rotation sense of the
			// drawing.
			float angle = -_scale.GetPosition(_value);
			// The marker gets its angle here, during painting, so it follows the value only after
			// a repaint.
			this._marker._angle = angle; // Set the marker's angle
			
			//paint the dial if it has a size...
			if(this._radius > 0 && this._style != DialStyle.Custom)
			{
				// Reset clears the previous rotation before the new one, so rotations do not add
				// up from one paint to the next.
				this.Reset();
				this.Rotate(angle);
				base.OnPaint(g);
			}

			//paint the marker...
			((IBaseObject)_marker).OnPaint(g);

			// The caller's transform is put back so that later dials and scale parts are not
			// scaled or rotated by this one.
			g.Transform = origtranform;
		}
		#endregion

		#region IFlashTrackInfo implementation
		void IFlashTrackInfo.Configure(string context, FlashTrackBar bar)
		{
			//set defaults...
			bar.Min = 0;
			bar.Max = 10;
			bar.ShowGradient = true;
			bar.ShowPercentage = false;
			bar.ShowValue = true;

			// The Value editor is bounded by the scale range, and other contexts keep the default
			// of 0 to 10.
			if(context == "Value")
			{
				bar.Min = this._scale.MinValue;
				bar.Max = this._scale.MaxValue;
			}
			else if(context == "Radius")
			{
				bar.Min = 0;
				bar.Max = 1.5;
				bar.UsesRelativeScale = true;
			}
			else if(context == "Width")
			{
				bar.Min = 0.01;
				bar.Max = 1.25;
				bar.UsesRelativeScale = true;
			}
		}

		#endregion

		#region Tree handling
		protected override void ConfigureTree(UIConfigDialog dlg, TreeNode treenode)
		{
			base.ConfigureTree(dlg, treenode);
			dlg.AddObject(this._marker, "Marker", treenode);
		}
		#endregion

		#region Reset
		private void ResetProperties()
		{
			this._value = 0;
			this._clip = false;
			this._point = true;
			this._radius = (float)0.8;
			base._backColor = Color.Gray;
			this.Style = DialStyle.Circle;
			this._mouseControl = true;
			this._keyboardInput = false;
			this._snap = false;
			this._snapIncrement = 1;
			this._largeStep = 1;
			this._smallStep = 0.1;
		}
		#endregion
	}
}
