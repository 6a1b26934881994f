using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Design;
using System.Windows.Forms;

using GALDALOR.Instruments.Common;
using BaseCollection = GALDALOR.Instruments.Common.BaseCollection;

namespace GALDALOR.Instruments.Knob
{
	/// <summary>
	/// This class represents a circular scale with collections of Annular, AngularTick, and Dial objects.
	/// This object behaves as a factory to those objects.
	/// </summary>
	[ToolboxItem(false)]
	[DesignTimeVisible(false)]
	public class KnobScale:BaseCollectionObject,IFlashTrackInfo,ITrack2DBarInfo,IScale
	{
		#region "Data"
		bool _logScale;
		float _startAngle;
		float _stopAngle;
		float _scale;
		double _scalefactor;
		double _startangle;
		double _stopangle;
		double _logmax;
		double _logmin;
		double _maxValue;
		double _minValue;
		RotationDirectionEnum _direction;
		PointFF _position;
		bool _visible = true;
		AngularTickCollection _ticks;
		AnnularCollection _annulars;
		DialCollection _dials;

		internal Matrix _invertmatrix;
		internal Matrix _transform;

		int _isMaxValueNegative = 0;
		int _isMinValueNegative = 0;
		#endregion

		#region "Constructors & Destructors"
		/// <summary>
		/// Default constructor.
		/// </summary>
		public KnobScale():base()
		{
			// The collections start without a control, and Initialize gives them one later.
			this._dials = new DialCollection(null, this);
			this._ticks = new AngularTickCollection(null , this, (float)0.2, (float)0.8, (float)0.9, (float)1.1);
			this._annulars = new AnnularCollection(null, this, (float)0.8, (float)0.85);
			ResetProperties();
		}
		#endregion

		#region "Methods"
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected override void Initialize(IBaseControl basecontrol, BaseCollection collection)
		{
			base.Initialize (basecontrol, collection);
			((IBaseObject)this._dials).SetControl(this._control);
			((IBaseObject)this._ticks).SetControl(this._control);
			((IBaseObject)this._annulars).SetControl(this._control);
			// The factors are recalculated once a control exists, because MaxValue and MinValue
			// skip this while the control is initializing.
			this.CalcScaleFactors();
			StaticUpdate();
		}

		/// <summary>
		/// Frees up the resources associated with this KnobScale.
		/// </summary>
		public override void Dispose()
		{
			base.Dispose ();
			_annulars.Dispose();
			_dials.Dispose();
			_ticks.Dispose();
		}
		#endregion
		#region "Hidden Methods"
		/// <summary>
		/// Writes persisted data to the XMLPersist object.
		/// </summary>
		/// <param name="info">XMLPersist object.</param>
		protected override void WriteXML(XMLPersist info)
		{
			info.AddValue("MaxValue", this._maxValue, 10D); 
			info.AddValue("MinValue", this._minValue, 0D); 
			info.AddValue("Visible", this._visible, true); 
			info.AddValue("LogScale", this._logScale, false); 
			info.AddValue("Direction", this._direction, RotationDirectionEnum.CCW); 
			info.AddValue("StopAngle", this._stopAngle, (float)140); 
			info.AddValue("StartAngle", this._startAngle, (float)220); 
			info.AddValue("Scale", this._scale, (float)1);
			// Child collections are written inside this scale's element, and ReadXML reads them
			// back in the same order.
			info.AddValue("Dials", this._dials);
			info.AddValue("Ticks", this._ticks);
			info.AddValue("Annulars", this._annulars);
			info.AddValue("Position", (PointF)this._position,PointF.Empty); 
		}

		/// <summary>
		/// Recalls persisted data from the XMLPersist object.
		/// </summary>
		/// <param name="info">XMLPersist object.</param>
		protected override void ReadXML(XMLPersist info)
		{
			info.GetValue("MaxValue",ref this._maxValue, (double)10); 
			info.GetValue("MinValue",ref this._minValue,(double)0); 
			info.GetValue("Visible", ref this._visible, true); 
			info.GetValue("LogScale", ref this._logScale, false); 
			this._direction = (RotationDirectionEnum)info.GetValue("Direction", this._direction, RotationDirectionEnum.CCW); 
			info.GetValue("StopAngle",ref this._stopAngle, (float)140); 
			info.GetValue("StartAngle", ref this._startAngle, (float)220); 
			info.GetValue("Scale",ref this._scale, (float)1);
			info.GetValue("Dials", this._dials);
			info.GetValue("Ticks", this._ticks);
			info.GetValue("Annulars", this._annulars);
			PointF temp = new PointF(0,0);
			info.GetValue("Position", ref temp,new PointF(0,0)); 
			this._position = new PointFF(temp.X, temp.Y);
			// A new PointFF replaces the old one, so the handler must be attached again or
			// position changes would stop repainting.
			this._position.Updated += new EventHandler(OnUpdated);
			// Recomputed after all fields are loaded, since the property setters were bypassed.
			this.CalcScaleFactors();
		}		
		#endregion

		#region "Reset"
		internal void ResetProperties()
		{
			this._direction = RotationDirectionEnum.CCW;
			this._stopAngle = 140;
			this._startAngle = 220;
			this._position = new PointFF(0,0);
			// The handler is attached to the new PointFF, so changing Position.X or Y repaints the
			// scale.
			this._position.Updated += new EventHandler(OnUpdated);
			this._logScale = false;
			this._visible = true;
			this._scale = (float)1;
			this._maxValue = 10D;
			this._minValue = 0D;
			this.CalcScaleFactors();
		}
		#endregion

		#region ""Properties"
		/// <summary>
		/// The <see cref="GALDALOR.Instruments.Common.AnnularCollection"/> associated with this scale.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[Category("Collections")]
		[Description("The AnnularCollection object associated with this scale.")]
		public AnnularCollection Annulars
		{
			get
			{
				return this._annulars;
			}
		}

		/// <summary>
		/// The <see cref="DialCollection"/> object associated with this scale.
		/// </summary>
		[Category("Collections")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[Description("The DialCollection object associated with this scale.")]
		public DialCollection Dials
		{
			get
			{
				return this._dials;
			}
		}

		/// <summary>
		/// The direction of increasing values for this scale.
		/// </summary>
		[DefaultValue(RotationDirectionEnum.CCW)]
		[Description("The direction of increasing values displayed by this scale.")]
		public RotationDirectionEnum Direction
		{
			get
			{
				return this._direction;
			}
			set
			{
				this._direction = value;
				CalcScaleFactors();
				StaticUpdate();
			}
		}

		/// <summary>
		/// A value indicating if this scale is logrithmic.
		/// </summary>
		[DefaultValue(false)]
		[Description("A value indicating that this scale is logorithmic.")]
		public bool LogScale
		{
			get
			{
				return this._logScale;
			}
			set
			{
				this._logScale = value;
				CalcScaleFactors();
				StaticUpdate();
			}
		}

		/// <summary>
		/// The maximum value displayed by this scale.
		/// </summary>
		[DefaultValue(10d)]
		[Description("The maximum value displayed by this scale.")]
		[Bindable(true)]
		public double MaxValue
		{
			get
			{
				return this._maxValue;
			}
			set
			{
				if(_isMaxValueNegative == 1 && value > 0)
					value = -value;
				_isMaxValueNegative = 2;
				this._maxValue = value;
				// While the control is initializing, values may come in any order, so min and max
				// are only set here and the factors are updated later.
				if(this._control != null && !_control.IsInitializing())
				{
					CalcScaleFactors();
					StaticUpdate();
				}
			}
		}

		/// <summary>
		/// Design-time property used to overcome .NET inability to properly persist negative real values at design time.
		/// </summary>
		[Browsable(false)]
		[DefaultValue(false)]
		[Description("Design-time property used to overcome .NET inability to properly persist negative real values at design time.")]
		public bool IsMaxValueNegative
		{
			get
			{
				return (_maxValue < 0);
			}
			set
			{
				if(_isMaxValueNegative == 2)
				{
					if(value == true && _maxValue > 0) //when it's true...
						_maxValue = -this._maxValue;
				}
				else //_isMaxValueNegative == 0 or 1
				{
					if(value == true)
						_isMaxValueNegative = 1;
				}
			}
		}

		/// <summary>
		/// The minimum value displayed by this scale.
		/// </summary>
		[Bindable(true)]
		[DefaultValue(0d)]
		[Description("The minimum value displayed by this scale.")]
		public double MinValue
		{
			get
			{
				return this._minValue;
			}
			set
			{
				if(_isMinValueNegative == 1 && value > 0)
					value = -value;
				_isMinValueNegative = 2;
				this._minValue = value;
				if(this._control != null && !_control.IsInitializing())
				{
					CalcScaleFactors();
					StaticUpdate();
				}
			}
		}

		/// <summary>
		/// Design-time property used to overcome .NET inability to properly persist negative real values at design time.
		/// </summary>
		[Browsable(false)]
		[DefaultValue(false)]
		[Description("Design-time property used to overcome .NET inability to properly persist negative real values at design time.")]
		public bool IsMinValueNegative
		{
			get
			{
				return (_minValue < 0);
			}
			set
			{
				if(_isMinValueNegative == 2)
				{
					if(value == true && _minValue > 0) //when it's true...
						_minValue = -this._minValue;
				}
				else //_isMinValueNegative == 0 or 1
				{
					if(value == true)
						_isMinValueNegative = 1;
				}
			}
		}

		/// <summary>
		/// The position offset for the middle of this scale.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[Description("The offset position for the center of this scale.")]
		[Editor(typeof(Track2DBarValueEditor),typeof(UITypeEditor))]
		[DefaultValue(typeof(PointFF),"0, 0")]
		public PointFF Position
		{
			get
			{
				return this._position;
			}
			set
			{
				// Coordinates are copied into the existing PointFF so that its Updated handler
				// stays attached.
				this._position.X = value.X;
				this._position.Y = value.Y;
			}
		}

		/// <summary>
		/// The scaling value for this scale.
		/// </summary>
		[Editor(typeof(FlashTrackBarValueEditor),typeof(UITypeEditor))]
		[DefaultValue(1.0f)]
		[Description("The scaling value applied to this scale.")]
		public float Scale
		{
			get
			{
				return this._scale;
			}
			set
			{
				// Zero or negative scales are ignored without notice, because they would collapse
				// or mirror the drawing.
				if(value <= 0)
					return;
				if(this._scale != value)
				{
					this._scale = value;
					StaticUpdate();
				}
			}
		}

		/// <summary>
		/// Count proclockwise for increasing values.
		/// </summary>
		[Editor(typeof(FlashTrackBarValueEditor),typeof(UITypeEditor))]
		[DefaultValue(220.0f)]
		[Description("The starting angle defining the angular extents displayed by this scale.")]
		public float StartAngle
		{
			get
			{
				return this._startAngle;
			}
			set{
				// Negative angles are moved into positive range, so -40 becomes 320.
				while(value < 0)
					value += (float)360;

				this._startAngle = value;
				CalcScaleFactors();
				StaticUpdate();
			}
		}

		/// <summary>
		/// Count proclockwise for increasing values.
		/// </summary>
		[Editor(typeof(FlashTrackBarValueEditor),typeof(UITypeEditor))]
		[DefaultValue(140.0f)]
		[Description("The ending angle defining the angular extents displayed by this scale.")]
		public float StopAngle
		{
			get
			{
				return this._stopAngle;
			}
			set{
				while(value < 0)
					value += (float)360;
				
				this._stopAngle = value;
				CalcScaleFactors();
				StaticUpdate();
			}
		}

		/// <summary>
		/// The <see cref="GALDALOR.Instruments.Common.AngularTickCollection"/> object associated with this scale.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[Category("Collections")]
		[Description("The AngularTickCollection object associated with this scale.")]
		public AngularTickCollection Ticks
		{
			get
			{
				return _ticks;
			}
		}

		/// <summary>
		/// A value indicating whether this scale is visible or not. 
		/// </summary>
		[DefaultValue(true)]
		[Description("A value indicating whether this scale is visible or hidden.")]
		public bool Visible
		{
			get
			{
				return this._visible;
			}
			set
			{
				this._visible = value;
				StaticUpdate();
			}
		}
		#endregion
		
		#region "Paint and Event Handling"
		/// <summary>
		/// Paints this KnobScale
		/// </summary>
		/// <param name="g">Graphics Object used to draw on this control.</param>
		protected override void OnPaint(Graphics g)
		{
			// The offset is prepended so it works in the parent's coordinates, and the scale is
			// applied after it.
			g.TranslateTransform(this._position.X, this._position.Y, MatrixOrder.Prepend);
			g.ScaleTransform(this._scale, this._scale);
			// The inverse is kept so that GetAngleFromPoint can map mouse points back into scale
			// space. It is only set after the first paint.
			this._invertmatrix = g.Transform.Clone();
			this._invertmatrix.Invert();
		}
		#endregion
		
		#region IScale Members
		internal void CalcScaleFactors()
		{
			_startangle = this._startAngle;
			_stopangle = this._stopAngle;
		
			// Both angles are normalized into 0..360, and stop is made at least equal to start, so
			// 220 to 140 becomes 220 to 500, a 280° sweep.
			while(_startangle < 0)
				_startangle += 360;
			while(_startangle > 360)
				_startangle -= 360;
			while(_stopangle < 0)
				_stopangle += 360;
			while(_stopangle > 360)
				_stopangle -= 360;
			if(_stopangle < _startangle)
				_stopangle += 360;
			// For CW the ends are swapped, so the scale factor becomes negative and values run the
			// other way.
			if(_direction == RotationDirectionEnum.CW)
			{
				double holder=_startangle;
				_startangle = _stopangle;
				_stopangle = holder;
			}
			if(this._logScale)
			{
				// Log10 needs positive limits, so nonpositive min and max are changed to 1 in the
				// stored values themselves.
				if(this._minValue <= 0)
					this._minValue = 1;
				if(this._maxValue <= 0)
					this._maxValue = 1;
				// Equal limits would divide by zero, so max is raised by 1 in the stored value.
				if(this._minValue == this._maxValue)
					this._maxValue++;
				this._logmax = Math.Log10(this._maxValue);
				this._logmin = Math.Log10(this._minValue);
				// Example: 1 to 100 over 280° gives 140° per decade.
				this._scalefactor = ((_stopangle - _startangle)/(_logmax - _logmin));
			}
			else
			{
				if(this._minValue == this._maxValue)
					this._maxValue++;
				// Example: 0 to 10 over 280° gives 28° per unit.
				this._scalefactor = ((_stopangle - _startangle)/(this._maxValue - this._minValue));
			}
			
			//update the annular's geometry for the new start and stop angles...
			foreach(Annular a in this.Annulars)
				a.UpdateShape();
		}

		float IScale.GetPosition(double Value)
		{
			//find the angle for this value
			float retVal;
			if(this._logScale)
			{
				//logscale
				retVal = (float)(_startangle + _scalefactor * (Math.Log10(Value)-_logmin));
			}
			else
			{
				//linear scale
				retVal = (float)(_startangle + _scalefactor * (Value-this._minValue));
			}
			return retVal;
		}

		float IScale.GetAngleFromPoint(PointF point)
		{
			//get a point in terms of the drawing matrix...
			PointF[] p = new PointF[1];
			p[0] = new PointF(point.X, point.Y);
			this._invertmatrix.TransformPoints(p);
			// Atan2(x, y) measures from the +Y axis toward +X, and the result is converted from
			// radians to degrees.
			double angle  = Math.Atan2((double)p[0].X, (double)p[0].Y) * 57.2957795d;
			// Negative angles are moved into 0..360 to match the normalized start angle.
			if(angle < 0)
				angle += 360;
			// Angles below the lower end of the sweep belong to the part beyond 360.
			if(angle < Math.Min(_startangle, _stopangle))
				angle += 360;
			return (float)angle;
		}

		double IScale.GetValueFromPoint(PointF point)
		{
			//get angle of point from center of scale...
			float angle = ((IScale)this).GetAngleFromPoint(point);
			return ((IScale)this).GetValueFromAngle(angle);
		}

		double IScale.GetValueFromAngle(float angle)
		{
			double retVal;
			if(this._logScale)
			{
				// This is the inverse of GetPosition, and the result is not clipped to min and
				// max.
				retVal = Math.Pow(10,(angle-_startangle)/_scalefactor + _logmin);
			}
			else
			{
				retVal = (angle-_startangle)/this._scalefactor + this._minValue;
			}
			return retVal;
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

			if(context == "StartAngle" || context == "StopAngle")
			{
				bar.Min = -360;
				bar.Max = 360;
			}
			else if(context == "Scale")
			{
				bar.Min = 0.01;
				bar.Max = 2;
				bar.UsesRelativeScale = true;
			}
		}
		#endregion
	
		#region ITrack2DBarInfo Members
		void ITrack2DBarInfo.Configure(string context, Track2DBar bar)
		{
			bar.XMax = 1.5;
			bar.XMin = -1.5;
			// YMax and YMin are swapped, so the editor's Y axis points the same way as screen Y,
			// which grows downward.
			bar.YMax = -1.5;
			bar.YMin = 1.5;
		}
		#endregion
		#region Tree handling
		protected override bool TreeRemove()
		{
			base.TreeRemove ();
			((IBaseObject)_ticks).TreeRemove();
			((IBaseObject)_annulars).TreeRemove();
			((IBaseObject)_dials).TreeRemove();
			((IBaseCollection)_collection).RemoveObject(this);
			return true;
		}
		protected override void ConfigureTree(UIConfigDialog dlg, TreeNode treenode)
		{
			_dialog = dlg;
			_treeNode = treenode;
			// The order of these calls sets the order of the child nodes in the config tree.
			this._dialog.AddObject(this._dials, treenode);
			this._dialog.AddObject(this._annulars, treenode);
			this._dialog.AddObject(this._ticks, treenode);
		}
		#endregion
		
		private void OnUpdated(object sender, EventArgs e)
		{
			StaticUpdate();
		}
	}
}
