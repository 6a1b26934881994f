using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

namespace GALDALOR.Instruments.Common
{
	/// <summary>
	/// A typed list of parts owned by a control (and maybe a scale). It paints its parts in
	/// order, finds them by index or name, and asks the control to redraw when it changes.
	/// </summary>
	[ToolboxItem(false)]
	public abstract class BaseCollection : IBaseObject, IBaseCollection, IEnumerable, IDisposable
	{
		protected ArrayList _list = new ArrayList();
		protected IBaseControl _control;
		protected IScale _scale;
		protected string _name = "";
		protected string _rootChildName = "";

		protected BaseCollection(IBaseControl basecontrol)
		{
			_control = basecontrol;
		}

		protected BaseCollection(IBaseControl basecontrol, IScale scale) : this(basecontrol)
		{
			_scale = scale;
		}

		/// <summary>
		/// The scale that owns this collection, or null.
		/// </summary>
		public IScale ParentScale
		{
			get { return _scale; }
		}

		public int Count
		{
			get { return _list.Count; }
		}

		public IEnumerator GetEnumerator()
		{
			return _list.GetEnumerator();
		}

		public void Remove(object o)
		{
			((IBaseCollection)this).RemoveObject(o);
		}

		public void Clear()
		{
			_list.Clear();
			StaticUpdate();
		}

		public virtual void Dispose()
		{
			foreach (object o in _list)
				if (o is IDisposable)
					((IDisposable)o).Dispose();
			_list.Clear();
		}

		protected void StaticUpdate()
		{
			if (_control != null)
				_control.StaticUpdate();
		}

		protected void DynamicUpdate()
		{
			if (_control != null)
				_control.DynamicUpdate();
		}

		protected abstract IBaseObject CreateObject();

		protected virtual int Add(object o)
		{
			((IBaseCollectionObject)o).Initialize(_control, this);
			int i = _list.Add(o);
			StaticUpdate();
			return i;
		}

		protected virtual bool CanPaste(object pasteobject)
		{
			return false;
		}

		protected virtual void OnPaint(Graphics g)
		{
			foreach (IBaseObject o in _list)
				o.OnPaint(g);
		}

		protected virtual void SetControl(IBaseControl basecontrol)
		{
			_control = basecontrol;
			foreach (IBaseObject o in _list)
				o.SetControl(basecontrol);
		}

		protected virtual void WriteXML(XMLPersist info)
		{
			foreach (IBaseObject o in _list)
				info.AddValue(_rootChildName, o);
		}

		/// <summary>
		/// Replaces the items with those in the XML; each is made through CreateObject.
		/// </summary>
		protected virtual void ReadXML(XMLPersist info)
		{
			Dispose();
			foreach (XmlNode n in info.Element.ChildNodes)
				if (n is XmlElement && n.Name == _rootChildName)
					CreateObject().ReadXML(new XMLPersist((XmlElement)n));
			StaticUpdate();
		}

		protected virtual void ConfigureTree(UIConfigDialog dlg, TreeNode treenode)
		{
			foreach (IBaseObject o in _list)
				dlg.AddObject(o, treenode);
		}

		object IBaseCollection.Find(object index)
		{
			if (index is string)
			{
				foreach (IBaseObject o in _list)
					if (o.GetName() == (string)index)
						return o;
				return null;
			}
			return _list[Convert.ToInt32(index)];
		}

		void IBaseCollection.RemoveObject(object o)
		{
			_list.Remove(o);
			StaticUpdate();
		}

		IBaseObject IBaseCollection.CreateNew()
		{
			return CreateObject();
		}

		/// <summary>
		/// Adds a new item holding a copy of o's settings, if this collection takes o's kind.
		/// </summary>
		bool IBaseCollection.Paste(IBaseObject o)
		{
			if (!CanPaste(o))
				return false;
			XMLPersist info = XMLPersist.Create(_rootChildName);
			o.WriteXML(info);
			CreateObject().ReadXML(info);
			StaticUpdate();
			return true;
		}

		void IBaseObject.OnPaint(Graphics g) { OnPaint(g); }
		void IBaseObject.SetControl(IBaseControl basecontrol) { SetControl(basecontrol); }
		IBaseControl IBaseObject.GetBaseControl() { return _control; }
		string IBaseObject.GetName() { return _name; }
		void IBaseObject.PutName(string name) { _name = name; }
		void IBaseObject.WriteXML(XMLPersist info) { WriteXML(info); }
		void IBaseObject.ReadXML(XMLPersist info) { ReadXML(info); }
		void IBaseObject.ConfigureTree(UIConfigDialog dlg, TreeNode treenode) { ConfigureTree(dlg, treenode); }
		void IBaseObject.TreeGetFocus() { }

		bool IBaseObject.TreeRemove()
		{
			foreach (IBaseObject o in _list)
				o.TreeRemove();
			return true;
		}
	}
}
