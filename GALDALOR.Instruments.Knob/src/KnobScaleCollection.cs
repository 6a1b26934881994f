namespace GALDALOR.Instruments.Knob
{
	using System;
	using System.ComponentModel;
	using System.Windows.Forms;
	using GALDALOR.Instruments.Common;
	using BaseCollection = GALDALOR.Instruments.Common.BaseCollection;


	/// <summary>
	/// This class represents a collection of circular scale objects.
	/// It is a "typed" collection and will only accept Scale objects.
	/// </summary>
	[ToolboxItem(false)]
	public class KnobScaleCollection : BaseCollection
	{
		#region Constructors & Destructors

		/// <summary>
		/// Internal constructor.  The user should not instantiate this object.
		/// </summary>
		/// <param name="basecontrol">The control object this collection belongs to.</param>
		internal KnobScaleCollection(object basecontrol):base((IBaseControl)basecontrol)
		{
			// These names are the XML element names for the collection and each child, and ReadXML
			// and WriteXML depend on them.
			_name = "Scales";
			_rootChildName = "Scale";
		}
		#endregion

		#region Methods
		/// <summary>
		/// Creates a new KnobScale object and adds it to this KnobScaleCollection.
		/// </summary>
		/// <returns>The newly created KnobScale</returns>
		[Description("Creates a new KnobScale instance and adds it to the KnobScaleCollection.")]
		public KnobScale Create()
		{
			KnobScale scale = new KnobScale();
			this.Add(scale);
			return scale;
		}
		#endregion

		#region Hidden Methods

		protected override IBaseObject CreateObject()
		{
			// Going through Create makes every new scale initialized and registered, the same as a
			// user-created one.
			IBaseObject obj = this.Create();
			return obj;
		}

		protected override int Add(object o)
		{
			return this.Add((KnobScale)o);
		}
		#endregion

		#region Properties

		/// <summary>
		/// Gets a specific KnobScale object in the KnobScaleCollection.
		/// </summary>
		public KnobScale this[object Index]
		{
			get
			{
				return (KnobScale)((IBaseCollection)this).Find(Index);
			}
		}
		#endregion

		#region Hidden Methods
		/// <summary>
		/// Inserts a KnobScale element into this KnobScaleCollection at a specific location.
		/// </summary>
		/// <param name="scale">The KnobScale object to insert.</param>
		/// <returns>The index value where the object was inserted.</returns>
		[Description("Inserts a KnobScale object into this collection.")]
		public int Add(KnobScale scale)
		{
			((IBaseCollectionObject)scale).Initialize(_control, this);
			// Initialize runs before the list add, so CalcScaleFactors and the child collections
			// see the control first.
			int retVal = _list.Add(scale);
			if(_control != null)
			{
				if(((Control)this._control).Container != null)
				{
					((Control)this._control).Container.Add(scale);
				}
				// A new scale changes the static background, so a full static repaint is needed
				// and not only the dynamic one.
				StaticUpdate();
			}
			return retVal;
		}
		#endregion

		#region Paste Handling

		protected override bool CanPaste(object pasteobject)
		{
			// Only a KnobScale can be pasted into this collection, and any other object is
			// refused.
			if(pasteobject is KnobScale)
				return true;
			return false;
		}
		#endregion
	}
}
