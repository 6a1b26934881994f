/*
 * Clickable instrument that shows one of an ordered list of states, each with its own background,
 * border and caption. Value is the index of the current state: a click advances it by one, running
 * past the last state wraps to 0, and each change repaints and raises Change. If the state list is
 * still empty at the first static paint, two default states are added. States and the selected
 * index are saved through XML and through designer code from ToggleSerializer. EndInit pushes the
 * deferred image names into each state once initialization has finished.
 */
using System;
using System.CodeDom;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Design;
using GALDALOR.Instruments.Common;

namespace GALDALOR.Instruments.Toggle
{
	[Description("Toggle .NET Component")]
	[LicenseProvider(typeof(GALDALOR.Instruments.Common.BaseLicenseProvider))]
	[DefaultProperty("Value")]
	[DefaultEvent("Change")]
	[DesignerSerializer(typeof(ToggleSerializer), typeof(CodeDomSerializer))]
	[Designer(typeof(GALDALOR.Instruments.Toggle.ToggleDesigner))]
	[ToolboxBitmap(typeof(GALDALOR.Instruments.Toggle.Toggle))]
	public class Toggle : GALDALOR.Instruments.Common.BaseControl, GALDALOR.Instruments.Common.IUsesImages, ISupportInitialize
	{
		#region local implementation
		ToggleStateCollection		_states;
		int							_valueIndex;
		GALDALOR.Instruments.Common.ImageCollection	_Images;
		/// <summary>
		/// True until the first OnPaintStatic. The default Off/On states are added there only if
		/// the list is still empty at that point.
		/// </summary>
		bool						_firstpass = true;
		#endregion

		#region public properties

		public Toggle() : base (BackgroundScale.DISABLED, false)
		{
			_states = new ToggleStateCollection( this );
			RefreshRate = 30;
		}

		public override Type GetBaseControlType()
		{
			return typeof(Toggle);
		}

		/// <summary>
		/// Occurs every time the value is changed.
		/// </summary>
		[Category("Action"),
			Description("Occurs every time the value is changed.")]
		public event EventHandler Change;

		internal void FireChange()
		{
			if (Change != null)
				Change(this, new EventArgs());
		}

		/// <summary>
		/// Gets or sets the Image Collection component associated with this control.
		/// </summary>
		[Category("Appearance"),
			Description("Gets or sets the Image Collection component associated with this control."),
			DefaultValue(null)]
		public GALDALOR.Instruments.Common.ImageCollection Images 
		{
			get {return _Images;}
			set {_Images=value; StaticUpdate();}
		}

		/// <summary>
		/// Gets the collection of ToggleStates for this instrument.
		/// </summary>
		[Category("Collections")]
		[Description("Gets the collection of ToggleStates for this instrument.")]
		[DesignerSerializationVisibility (DesignerSerializationVisibility.Hidden)]
		[Editor(typeof(ElipseConfigEditor), typeof(UITypeEditor))]
		public ToggleStateCollection States {	get { return _states;}}


		// Readonly
		[ Browsable( false )]
		[ ReadOnly( true )]
		public ToggleState CurrentItem
		{
			// Reads through the collection's object indexer, which passes the int to the base
			// Find.
			get {return _states[_valueIndex];}
		}

		[Category("Appearance"),
			Bindable(true),
			RefreshProperties(RefreshProperties.All),
			Description("Gets or sets the value for the selected state."),
			DefaultValue(0)]
		public int Value 
		{		
			set 
			{
				// While initializing, the index is stored raw, with no range check, repaint or
				// event. OnPaintStatic later resets an out-of-range index to 0.
				if (((IBaseControl)this).IsInitializing())
				{
					_valueIndex = value;
					return;
				}
				// Outside initialization, negative values and the current index are ignored. Any
				// index at or beyond Count wraps to 0: with two states at index 1, a click asks
				// for 2 and gets 0, so clicks cycle 0, 1, 0. With no states, any positive value
				// still resets to 0, repaints and raises Change.
				if ((value >= 0) 
					&& (value != _valueIndex))
				{
					if (value < States.Count)
					{
						_valueIndex = value;
					}
					else
					{
						_valueIndex = 0;
					}
					StaticUpdate();
					FireChange();
				}
			}
			
			get 
			{
				return _valueIndex; 
			}
		}
		[Category("Appearance"),
			Bindable(true),
			RefreshProperties(RefreshProperties.All),
			DesignerSerializationVisibility (DesignerSerializationVisibility.Hidden), 
			Description("Gets or sets the name of the selected state.")]
		public String State 
		{		
			set 
			{
				// Matching is by state name, and the change goes through Value so range rules and
				// the event apply. The empty catch means a failed lookup and an unknown name both
				// end in the same exception.
				try
				{
					for (int i = 0; i < _states.Count; i ++)
						if (((IBaseObject)_states[i]).GetName() == value)
						{
							Value = i;
							return;
						}
				}
				catch {}
				throw new Exception("Unrecognized State!");
			}
			
			get 
			{
				// Returns "" when no state can be read at the current index, for example when the
				// list is empty.
				try
				{
					ToggleState state = _states[_valueIndex];
					return ((IBaseObject)state).GetName();
				}
				catch 
				{
				}
				return "";
			}
		}


		protected override void OnClick(EventArgs e)
		{
			// The increment goes through the Value setter, which supplies the wrap back to the
			// first state.
			Value += 1;
			base.OnClick(e);
		}

		protected override void OnFontChanged(EventArgs e)
		{
			base.OnFontChanged (e);
			StaticUpdate();
		}


		protected override void OnPaintStatic(Graphics g)
		{
			if (_firstpass)
			{
				if (_states.Count == 0)
				{
					ToggleState ts;
					// Create() gives each state a unique generated name; the names are then
					// overwritten with OffState and OnState.
					ts = _states.Create();
					ts.Text = "Off";
					((IBaseObject)ts).PutName("OffState");
					ts.Color = System.Drawing.Color.DarkRed;

					ts = _states.Create();
					ts.Text = "On";
					((IBaseObject)ts).PutName("OnState");
					ts.Color = System.Drawing.Color.Red;
				}
				_firstpass = false;
			}
			// The transform is saved before painting the background and restored afterwards, so
			// the state always paints with the transform that was in place on entry.
			System.Drawing.Drawing2D.Matrix stranslate = g.Transform;

			_background.OnPaint(g, Bounds);

			g.SmoothingMode = SmoothingMode;
			g.Transform = stranslate;
			if (States.Count > 0)
			{
				// Covers indices stored during initialization or read from XML that exceed the
				// current state count.
				if (_valueIndex >= States.Count)
				{
					_valueIndex = 0;
				}
				ToggleState ts = States[_valueIndex];
				ts.OnPaintState(g);
			}
		}

		protected override void InitializeComponent()
		{
			this.Name = "Toggle";
			this.Size = new System.Drawing.Size(64, 64);
		}

		/// <summary>
		/// Called when a state gets focus in the configuration tree, so that state becomes the one
		/// shown. An unknown name leaves Value unchanged.
		/// </summary>
		internal void UpdateDesignView(String name)
		{
			for (int i = 0; i < _states.Count; i ++)
			{
				if (((IBaseObject)_states[i]).GetName() == name)
				{
					Value = i;
					return;
				}
			}

		}
		#endregion

		#region XMLPersist
		protected override void ConfigureDialog(UIConfigDialog dlg) 
		{
			dlg.AddObject(this,"Control");
			dlg.AddObject(_states);
			if (_Images!=null) dlg.AddObject(_Images);
			
			dlg.SetSelectedObject(null);
		}

		protected override void WriteXML(XMLPersist info) 
		{
			info.AddValue("States", _states); 
			// Only the index is written with a default of 0; each state writes its own properties
			// through the collection.
			info.AddValue("Value", _valueIndex, 0); 
		}
		

		protected override void ReadXML(XMLPersist info) 
		{
			info.GetValue("States", _states);
			info.GetValue("Value", ref _valueIndex, 0);
			StaticUpdate();
		}
		#endregion

		#region ISupportInitialize interface
		// This method is called by the designer at the beginning of deserialisation.
		void ISupportInitialize.BeginInit()
		{
			BeginInit();
		}

		void ISupportInitialize.EndInit()
		{
			// The Image setter skips the background picture while initializing. SetImageIndex
			// replays each stored name now that initialization has ended, and the dirty flag is
			// then cleared.
			EndInit();

			foreach (ToggleState ts in States)
			{
				ts.SetImageIndex();
			}

			_dirty = false;
		}
		#endregion
	}
}
