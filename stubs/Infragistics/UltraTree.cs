// Stand-in for the Infragistics NetAdvantage tree (Infragistics.Win.UltraWinTree) and its Appearance
// (Infragistics.Win), built on the WinForms TreeView. Only the members the task tree uses.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win
{
	/// <summary>Look of a node: writes straight through to the TreeNode it belongs to.</summary>
	public class Appearance
	{
		private readonly TreeNode _node;
		private readonly bool _selected;

		internal Appearance(TreeNode node, bool selected)
		{
			_node = node;
			_selected = selected;
		}

		public Color ForeColor
		{
			get { return _node.ForeColor; }
			set { if (!_selected) _node.ForeColor = value; }
		}

		/// <summary>An image index into the tree's ImageList.</summary>
		public object Image
		{
			get { return _selected ? _node.SelectedImageIndex : _node.ImageIndex; }
			set
			{
				if (!(value is int)) return;
				if (_selected) _node.SelectedImageIndex = (int)value;
				else _node.ImageIndex = (int)value;
			}
		}
	}
}

namespace Infragistics.Win.UltraWinTree
{
	using Infragistics.Win;

	public delegate void AfterNodeSelectEventHandler(object sender, SelectEventArgs e);

	public class SelectedNodesCollection
	{
		private readonly List<UltraTreeNode> _nodes = new List<UltraTreeNode>();

		internal SelectedNodesCollection(UltraTreeNode node)
		{
			if (null != node) _nodes.Add(node);
		}

		public int Count { get { return _nodes.Count; } }
		public UltraTreeNode this[int index] { get { return _nodes[index]; } }
	}

	public class SelectEventArgs : EventArgs
	{
		private readonly SelectedNodesCollection _newSelections;

		internal SelectEventArgs(UltraTreeNode node)
		{
			_newSelections = new SelectedNodesCollection(node);
		}

		public SelectedNodesCollection NewSelections { get { return _newSelections; } }
	}

	public class Override
	{
		private readonly Appearance _nodeAppearance;
		private readonly Appearance _selectedNodeAppearance;

		internal Override(TreeNode node)
		{
			_nodeAppearance = new Appearance(node, false);
			_selectedNodeAppearance = new Appearance(node, true);
		}

		public Appearance NodeAppearance { get { return _nodeAppearance; } }
		public Appearance SelectedNodeAppearance { get { return _selectedNodeAppearance; } }
	}

	/// <summary>The child nodes of a tree or node, by index or by key.</summary>
	public class TreeNodesCollection
	{
		private readonly TreeNodeCollection _nodes;

		internal TreeNodesCollection(TreeNodeCollection nodes)
		{
			_nodes = nodes;
		}

		public UltraTreeNode this[int index] { get { return (UltraTreeNode)_nodes[index]; } }
		public UltraTreeNode this[string key] { get { return (UltraTreeNode)_nodes[key]; } }
		public int Count { get { return _nodes.Count; } }

		public UltraTreeNode Add(string key, string text)
		{
			UltraTreeNode node = new UltraTreeNode();
			node.Key = key;
			node.Text = text;
			_nodes.Add(node);
			return node;
		}

		public void AddRange(UltraTreeNode[] nodes)
		{
			_nodes.AddRange(nodes);
		}

		public void Clear()
		{
			_nodes.Clear();
		}
	}

	public class UltraTreeNode : TreeNode
	{
		private Override _override;

		/// <summary>The key a node is found by (the TreeNode's Name).</summary>
		public string Key
		{
			get { return Name; }
			set { Name = value; }
		}

		public new TreeNodesCollection Nodes { get { return new TreeNodesCollection(base.Nodes); } }

		public bool Expanded
		{
			get { return IsExpanded; }
			set { if (value) Expand(); else Collapse(); }
		}

		public Override Override
		{
			get
			{
				if (null == _override) _override = new Override(this);
				return _override;
			}
		}
	}

	/// <summary>
	/// A TreeView of UltraTreeNodes. Setting ActiveNode selects a node without raising AfterSelect,
	/// which is raised only for selections the user makes.
	/// </summary>
	public class UltraTree : TreeView, ISupportInitialize
	{
		private bool _activating;

		public new event AfterNodeSelectEventHandler AfterSelect;

		public new TreeNodesCollection Nodes { get { return new TreeNodesCollection(base.Nodes); } }

		public UltraTreeNode ActiveNode
		{
			get { return SelectedNode as UltraTreeNode; }
			set
			{
				_activating = true;
				try { SelectedNode = value; }
				finally { _activating = false; }
			}
		}

		public UltraTreeNode GetNodeByKey(string key)
		{
			TreeNode[] found = base.Nodes.Find(key, true);
			return found.Length > 0 ? found[0] as UltraTreeNode : null;
		}

		protected override void OnAfterSelect(TreeViewEventArgs e)
		{
			base.OnAfterSelect(e);
			if (!_activating && null != e.Node && null != AfterSelect)
				AfterSelect(this, new SelectEventArgs(e.Node as UltraTreeNode));
		}

		public void BeginInit() { }
		public void EndInit() { }
	}
}
