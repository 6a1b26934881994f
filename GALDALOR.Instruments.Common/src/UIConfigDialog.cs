/*
 * Shows a tree of objects beside a property grid: selecting a node puts the object in its Tag into
 * the grid, and the buttons change the collections in the tree. AddObject creates each node with
 * the object as its Tag, then hands an IBaseObject the dialog and its node through ConfigureTree,
 * so the part can add its own children by calling AddObject back. Add and Paste act only when the
 * selected node holds an IBaseCollection, and Remove only when the node's parent does. Copy keeps
 * a reference to the selected part in _clipboard, and Paste passes that same reference to the
 * collection.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace GALDALOR.Instruments.Common
{
	/// <summary>
	/// Edits a control and its parts: a tree of the parts beside a property grid, with buttons to
	/// add, remove, copy and paste parts of a collection.
	/// </summary>
	public class UIConfigDialog : Form
	{
		TreeView _tree = new TreeView();
		PropertyGrid _grid = new PropertyGrid();
		IBaseObject _clipboard;

		public UIConfigDialog()
		{
			Size = new Size(600, 450);
			StartPosition = FormStartPosition.CenterParent;
			FlowLayoutPanel buttons = new FlowLayoutPanel();
			buttons.Dock = DockStyle.Bottom;
			buttons.Height = 32;
			buttons.FlowDirection = FlowDirection.RightToLeft;
			// The panel flows right to left, so OK, the first button added, sits at the far right
			// and Add ends up leftmost.
			AcceptButton = AddButton(buttons, "OK", DialogResult.OK, null);
			CancelButton = AddButton(buttons, "Cancel", DialogResult.Cancel, null);
			AddButton(buttons, "Paste", DialogResult.None, new EventHandler(OnPaste));
			AddButton(buttons, "Copy", DialogResult.None, new EventHandler(OnCopy));
			AddButton(buttons, "Remove", DialogResult.None, new EventHandler(OnRemove));
			AddButton(buttons, "Add", DialogResult.None, new EventHandler(OnAdd));
			_tree.Dock = DockStyle.Left;
			_tree.Width = 220;
			_tree.HideSelection = false;
			_tree.AfterSelect += new TreeViewEventHandler(OnSelect);
			_grid.Dock = DockStyle.Fill;
			// After any edit in the grid, the form and all its child controls are invalidated so
			// they repaint with the new value.
			_grid.PropertyValueChanged += delegate { Invalidate(true); };
			// Docking works from the last control added to the first, so the button panel takes
			// the bottom and the tree the left before the Fill grid takes what is left.
			Controls.Add(_grid);
			Controls.Add(_tree);
			Controls.Add(buttons);
		}

		static Button AddButton(Control parent, string text, DialogResult result, EventHandler click)
		{
			Button b = new Button();
			b.Text = text;
			b.DialogResult = result;
			if (click != null)
				b.Click += click;
			parent.Controls.Add(b);
			return b;
		}

		public TreeNode AddObject(object o)
		{
			return AddObject(o, o is IBaseObject ? ((IBaseObject)o).GetName() : o.ToString(), null);
		}

		public TreeNode AddObject(object o, string name)
		{
			return AddObject(o, name, null);
		}

		public TreeNode AddObject(object o, TreeNode parent)
		{
			return AddObject(o, o is IBaseObject ? ((IBaseObject)o).GetName() : o.ToString(), parent);
		}

		/// <summary>
		/// Adds a node for o under parent (or at the top); a part then adds its own children.
		/// </summary>
		public TreeNode AddObject(object o, string name, TreeNode parent)
		{
			TreeNode node = new TreeNode(name);
			node.Tag = o;
			(parent == null ? _tree.Nodes : parent.Nodes).Add(node);
			if (o is IBaseObject)
				((IBaseObject)o).ConfigureTree(this, node);
			return node;
		}

		public void SetSelectedObject(object o)
		{
			// When Find returns null, the tree selection is cleared but the grid still shows o. A
			// node that is found raises AfterSelect, so OnSelect also runs.
			_tree.SelectedNode = Find(_tree.Nodes, o);
			_grid.SelectedObject = o;
		}

		/// <summary>
		/// Searches depth first, comparing each Tag by reference, and returns the first match or
		/// null.
		/// </summary>
		static TreeNode Find(TreeNodeCollection nodes, object o)
		{
			foreach (TreeNode n in nodes)
			{
				if (n.Tag == o)
					return n;
				TreeNode found = Find(n.Nodes, o);
				if (found != null)
					return found;
			}
			return null;
		}

		void OnSelect(object sender, TreeViewEventArgs e)
		{
			_grid.SelectedObject = e.Node.Tag;
			if (e.Node.Tag is IBaseObject)
				((IBaseObject)e.Node.Tag).TreeGetFocus();
		}

		TreeNode Selected
		{
			get { return _tree.SelectedNode; }
		}

		void OnAdd(object sender, EventArgs e)
		{
			if (Selected != null && Selected.Tag is IBaseCollection)
			{
				IBaseObject o = ((IBaseCollection)Selected.Tag).CreateNew();
				// Selecting the new node raises OnSelect, so the new part appears in the grid
				// straight away.
				_tree.SelectedNode = AddObject(o, Selected);
			}
		}

		void OnRemove(object sender, EventArgs e)
		{
			TreeNode node = Selected;
			// Top-level nodes have no Parent, so they are never removed here.
			if (node == null || !(node.Tag is IBaseObject) || node.Parent == null || !(node.Parent.Tag is IBaseCollection))
				return;
			IBaseCollection owner = (IBaseCollection)node.Parent.Tag;
			// If TreeRemove returns false, the part has not taken itself out, so the owning
			// collection removes it. In either case the node leaves the tree.
			if (!((IBaseObject)node.Tag).TreeRemove())
				owner.RemoveObject(node.Tag);
			node.Remove();
		}

		void OnCopy(object sender, EventArgs e)
		{
			// A collection itself cannot be copied, only a single part.
			if (Selected != null && Selected.Tag is IBaseObject && !(Selected.Tag is IBaseCollection))
				_clipboard = (IBaseObject)Selected.Tag;
		}

		void OnPaste(object sender, EventArgs e)
		{
			TreeNode node = Selected;
			if (_clipboard == null || node == null || !(node.Tag is IBaseCollection))
				return;
			if (((IBaseCollection)node.Tag).Paste(_clipboard))
			{
				// When the paste succeeds, the collection's subtree is rebuilt from scratch: its
				// nodes are cleared and ConfigureTree adds them again.
				node.Nodes.Clear();
				((IBaseObject)node.Tag).ConfigureTree(this, node);
			}
		}
	}
}
