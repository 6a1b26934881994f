namespace GALDALOR.Instruments.Knob
{
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;
	using GALDALOR.Instruments.Common;
	using BaseCollection = GALDALOR.Instruments.Common.BaseCollection;

	/// <summary>
	/// This class represents a collection of dial objects.
	/// It is a "typed" collection and will only accept Dial objects.
	/// </summary>
	[ToolboxItem(false)]
	public class DialCollection : BaseCollection
	{
		#region Private Data

		// Member Variables
		internal IScale _scale;

		#endregion

		#region Constructors & Destructors

		/// <summary>
		/// Internal constructor.  This DialCollection will be created internally if the user has instantiated
		/// a KnobScale object.  The user should not explicitly try to instantiate this object.
		/// </summary>
		/// <param name="basecontrol">The control object this collection belongs to.</param>
		/// <param name="ParentScale">The Scale object that owns this collection.</param>
		internal DialCollection(object basecontrol, IScale ParentScale):base((IBaseControl)basecontrol, ParentScale)
		{
			// The dial reads its angle mapping from this scale, and Dial.Initialize copies it from
			// here.
			_scale = ParentScale;
			_name = "Dials";
			_rootChildName = "Dial";
		}

		#endregion

		#region Methods

		/// <summary>
		/// Creates a new Dial instance and adds it to this DialCollection.
		/// </summary>
		/// <returns>The new Dial instance.</returns>
		[Description("Creates a new Dial instance and adds it to the DialCollection.")]
		public Dial Create()
		{
			Dial dial = new Dial();
			this.Add(dial);
			return dial;
		}
		#endregion

		#region Hidden Methods

		/// <summary>
		/// The base collection calls this to add a new item, so it goes through Create and Add and
		/// gets initialized and registered.
		/// </summary>
		protected override IBaseObject CreateObject()
		{
			return this.Create();
		}

		protected override int Add(object o)
		{
			return this.Add((Dial)o);
		}

		protected override void OnPaint(Graphics g)
		{
			// Dials paint in list order, so a later dial draws over an earlier one.
			foreach(IBaseObject o in _list)
				o.OnPaint(g);
		}
		#endregion

		#region Properties

		/// <summary>
		/// Gets a specific Dial object in the DialCollection.
		/// </summary>
		[Description("Gets a specific Dial object in the DialCollection.")]
		public Dial this[object Index]
		{
			get
			{
				// Index is passed to Find as is, and the result is cast to Dial.
				return (Dial)((IBaseCollection)this).Find(Index);
			}
		}
		#endregion

		#region Hidden Methods
		/// <summary>
		/// Adds a Dial instance to this DialCollection.
		/// </summary>
		/// <param name="dial">The Dial object to add.</param>
		/// <returns>The index location of this DialCollection where the element was inserted.</returns>
		[Description("Adds a Dial instance to the DialCollection.")]
		public int Add(Dial dial)
		{
			((IBaseCollectionObject)dial).Initialize(this._control, this);
			// The dial is initialized before it is stored, so it already has its control and scale
			// when painting starts.
			int retVal = this._list.Add(dial);
			// A collection made by the KnobScale constructor has no control yet, so registration
			// and repaint wait until the scale is initialized.
			if(this._control != null)
			{
				// Adding the dial to the container lets the designer see and serialize it.
				if(((Control)_control).Container != null)
				{
					((Control)_control).Container.Add(dial);
				}
				// A new dial only changes the moving layer, so a dynamic repaint is enough.
				DynamicUpdate();
			}
			return retVal;
		}

		#endregion
	}
}
