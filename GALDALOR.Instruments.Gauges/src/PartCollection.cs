using System.ComponentModel;
using GALDALOR.Instruments.Common;

namespace GALDALOR.Instruments
{
	/// <summary>
	/// A typed collection of the parts of a gauge (scales, needles, bands, ticks). Owner is the
	/// scale or control the parts belong to; a part already held is not added twice.
	/// </summary>
	[ToolboxItem(false)]
	public class PartCollection<T> : BaseCollection where T : BaseCollectionObject, new()
	{
		internal readonly object _owner;

		internal PartCollection(IBaseControl basecontrol, IScale scale, object owner, string name, string childName) : base(basecontrol, scale)
		{
			_owner = owner;
			_name = name;
			_rootChildName = childName;
		}

		public T Create()
		{
			T part = new T();
			Add(part);
			return part;
		}

		public int Add(T part)
		{
			if (_list.Contains(part))
			{
				return _list.IndexOf(part);
			}
			return base.Add(part);
		}

		public T this[object index]
		{
			get
			{
				return (T)((IBaseCollection)this).Find(index);
			}
		}

		protected override IBaseObject CreateObject()
		{
			return Create();
		}

		protected override int Add(object o)
		{
			return Add((T)o);
		}

		protected override bool CanPaste(object pasteobject)
		{
			return pasteobject is T;
		}
	}
}
