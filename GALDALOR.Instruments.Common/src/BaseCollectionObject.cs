using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace GALDALOR.Instruments.Common
{
	/// <summary>
	/// A part of a control (scale, dial, caption, tick ...) that lives in a BaseCollection and
	/// asks its control to redraw when it changes.
	/// </summary>
	[ToolboxItem(false)]
	[DesignTimeVisible(false)]
	public abstract class BaseCollectionObject : Component, IBaseObject, IBaseCollectionObject
	{
		protected string _name = "";
		protected IBaseControl _control;
		protected BaseCollection _collection;
		protected UIConfigDialog _dialog;
		protected TreeNode _treeNode;

		[Browsable(false)]
		public string Name
		{
			get { return _name; }
			set { _name = value; }
		}

		protected virtual void Initialize(IBaseControl basecontrol, BaseCollection collection)
		{
			_collection = collection;
			SetControl(basecontrol);
		}

		protected virtual void SetControl(IBaseControl basecontrol)
		{
			_control = basecontrol;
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

		protected virtual void OnPaint(Graphics g)
		{
		}

		protected virtual void WriteXML(XMLPersist info)
		{
			info.AddValue("Name", _name, "");
		}

		protected virtual void ReadXML(XMLPersist info)
		{
			info.GetValue("Name", ref _name, "");
		}

		protected virtual void ConfigureTree(UIConfigDialog dlg, TreeNode treenode)
		{
			_dialog = dlg;
			_treeNode = treenode;
		}

		protected virtual void TreeGetFocus()
		{
		}

		/// <summary>
		/// Drops this object's tree node and designer registration. False tells the caller to take
		/// it out of its collection; an override that does that itself returns true.
		/// </summary>
		protected virtual bool TreeRemove()
		{
			if (_treeNode != null)
				_treeNode.Remove();
			if (Site != null && Site.Container != null)
				Site.Container.Remove(this);
			return false;
		}

		public new virtual void Dispose()
		{
			base.Dispose();
		}

		void IBaseCollectionObject.Initialize(IBaseControl basecontrol, BaseCollection collection) { Initialize(basecontrol, collection); }
		void IBaseObject.OnPaint(Graphics g) { OnPaint(g); }
		void IBaseObject.SetControl(IBaseControl basecontrol) { SetControl(basecontrol); }
		IBaseControl IBaseObject.GetBaseControl() { return _control; }
		string IBaseObject.GetName() { return _name; }
		void IBaseObject.PutName(string name) { _name = name; }
		void IBaseObject.WriteXML(XMLPersist info) { WriteXML(info); }
		void IBaseObject.ReadXML(XMLPersist info) { ReadXML(info); }
		void IBaseObject.ConfigureTree(UIConfigDialog dlg, TreeNode treenode) { ConfigureTree(dlg, treenode); }
		void IBaseObject.TreeGetFocus() { TreeGetFocus(); }
		bool IBaseObject.TreeRemove() { return TreeRemove(); }
	}
}
