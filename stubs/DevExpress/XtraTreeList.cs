// Stand-in for DevExpress (DevExpress.XtraTreeList): a tree list on the WinForms TreeView. Nodes hold one value
// per column and show the first visible column; check boxes raise BeforeCheckNode/AfterCheckNode on user clicks
// only, and setting FocusedNode raises FocusedNodeChanged. Written from the callers; not DevExpress code.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList.Columns
{
	public class TreeListOptionsColumn { public bool AllowEdit { get; set; } = true; }

	public class TreeListColumn : Component
	{
		public string Name { get; set; }
		public string Caption { get; set; } = "";
		public string FieldName { get; set; } = "";
		public bool Visible { get; set; }
		public int VisibleIndex { get; set; } = -1;
		public int Width { get; set; } = 75;
		public int MinWidth { get; set; }
		public TreeListOptionsColumn OptionsColumn { get; } = new TreeListOptionsColumn();
	}

	public class TreeListColumnCollection : List<TreeListColumn>
	{
		public TreeListColumn this[string fieldName] => this.FirstOrDefault(c => c.FieldName == fieldName);
	}
}

namespace DevExpress.XtraTreeList.Nodes
{
	public class TreeListNodes : IEnumerable<TreeListNode>
	{
		internal readonly List<TreeListNode> List = new List<TreeListNode>();
		public int Count => List.Count;
		public TreeListNode this[int index] => List[index];
		public IEnumerator<TreeListNode> GetEnumerator() => List.GetEnumerator();
		IEnumerator IEnumerable.GetEnumerator() => List.GetEnumerator();
	}

	public class TreeListNode
	{
		CheckState _CheckState;
		bool _Visible = true;
		internal TreeNode View;
		internal object[] Values;

		internal TreeListNode(TreeList treeList, int id, TreeListNode parent, object[] values)
		{
			TreeList = treeList;
			Id = id;
			ParentNode = parent;
			Values = values;
		}

		public TreeList TreeList { get; }
		public int Id { get; }
		public TreeListNode ParentNode { get; }
		public TreeListNodes Nodes { get; } = new TreeListNodes();
		public int Level => ParentNode == null ? 0 : ParentNode.Level + 1;
		public bool HasChildren => Nodes.Count > 0;

		public CheckState CheckState
		{
			get => _CheckState;
			set { _CheckState = value; TreeList.ShowCheck(this); }
		}

		public bool Checked
		{
			get => _CheckState == CheckState.Checked;
			set => CheckState = value ? CheckState.Checked : CheckState.Unchecked;
		}

		public bool Visible
		{
			get => _Visible;
			set { if (_Visible == value) return; _Visible = value; TreeList.ShowVisibility(this); }
		}

		/// <summary>The node's value in a column, given as the column, its field name or its index.</summary>
		public object GetValue(object column)
		{
			int index = column is TreeListColumn c ? TreeList.Columns.IndexOf(c)
				: column is string name ? TreeList.Columns.FindIndex(x => x.FieldName == name)
				: column is int i ? i : -1;
			return index >= 0 && Values != null && index < Values.Length ? Values[index] : null;
		}

		public string GetDisplayText(object column) => GetValue(column)?.ToString() ?? "";

		/// <summary>Checks this node and all its descendants.</summary>
		public void CheckAll() => SetAll(CheckState.Checked);
		public void UncheckAll() => SetAll(CheckState.Unchecked);

		void SetAll(CheckState state)
		{
			CheckState = state;
			foreach (TreeListNode child in Nodes) child.SetAll(state);
		}

		public void Expand() => View?.Expand();
	}
}

namespace DevExpress.XtraTreeList
{
	public enum DefaultNodeCheckBoxStyle { Default, Check }

	/// <summary>The drag source kind named in a drag-and-drop behaviour.</summary>
	public class TreeListDragDropSource { }

	public delegate void NodeEventHandler(object sender, NodeEventArgs e);
	public class NodeEventArgs : EventArgs
	{
		public NodeEventArgs(TreeListNode node) { Node = node; }
		public TreeListNode Node { get; }
	}

	public delegate void CheckNodeEventHandler(object sender, CheckNodeEventArgs e);
	public class CheckNodeEventArgs : NodeEventArgs
	{
		public CheckNodeEventArgs(TreeListNode node, CheckState state) : base(node) { State = state; }
		public CheckState State { get; set; }
	}

	public delegate void FocusedNodeChangedEventHandler(object sender, FocusedNodeChangedEventArgs e);
	public class FocusedNodeChangedEventArgs : NodeEventArgs
	{
		public FocusedNodeChangedEventArgs(TreeListNode node) : base(node) { }
	}

	public class TreeListOptionsView
	{
		internal event EventHandler Changed;
		DefaultNodeCheckBoxStyle _CheckBoxStyle;
		public DefaultNodeCheckBoxStyle CheckBoxStyle { get => _CheckBoxStyle; set { _CheckBoxStyle = value; Changed?.Invoke(this, EventArgs.Empty); } }
		public bool ShowIndicator { get; set; } = true;
	}

	public class TreeListAppearanceCollection
	{
		public AppearanceObject FocusedCell { get; } = new AppearanceObject();
		public AppearanceObject FocusedRow { get; } = new AppearanceObject();
		public AppearanceObject SelectedRow { get; } = new AppearanceObject();
	}

	public class TreeList : Control, ISupportInitialize
	{
		readonly TreeView _Tree = new TreeView { Dock = DockStyle.Fill, HideSelection = false };
		readonly TreeListNodes _Nodes = new TreeListNodes();
		TreeListNode _Focused;
		int _NextId;
		bool _Showing;

		public TreeList()
		{
			Controls.Add(_Tree);
			OptionsView.Changed += (s, e) => _Tree.CheckBoxes = OptionsView.CheckBoxStyle == DefaultNodeCheckBoxStyle.Check;
			_Tree.BeforeCheck += Tree_BeforeCheck;
			_Tree.AfterSelect += (s, e) => { if (!_Showing) FocusedNode = (TreeListNode)e.Node.Tag; };
		}

		public TreeListColumnCollection Columns { get; } = new TreeListColumnCollection();
		public TreeListNodes Nodes => _Nodes;
		public TreeListOptionsView OptionsView { get; } = new TreeListOptionsView();
		/// <summary>
		/// These appearances, like EnableDynamicLoading, FixedLineWidth, HorzScrollStep, MinWidth
		/// and ShowIndicator, are only stored and change nothing on screen, while DevExpress
		/// applies them.
		/// </summary>
		public TreeListAppearanceCollection Appearance { get; } = new TreeListAppearanceCollection();
		public bool EnableDynamicLoading { get; set; }
		public int FixedLineWidth { get; set; }
		public int HorzScrollStep { get; set; }
		public int MinWidth { get; set; }
		public int TreeLevelWidth { get => _Tree.Indent; set => _Tree.Indent = Math.Max(value, 5); }

		public event CheckNodeEventHandler BeforeCheckNode;
		public event NodeEventHandler AfterCheckNode;
		public event FocusedNodeChangedEventHandler FocusedNodeChanged;

		public TreeListNode FocusedNode
		{
			get => _Focused;
			set
			{
				if (_Focused == value) return;
				_Focused = value;
				_Showing = true;
				try { _Tree.SelectedNode = value?.View; }
				finally { _Showing = false; }
				FocusedNodeChanged?.Invoke(this, new FocusedNodeChangedEventArgs(value));
			}
		}

		/// <summary>Adds a node under the node with the given id (-1: at the root); nodeData holds the column values.</summary>
		public TreeListNode AppendNode(object nodeData, int parentNodeId)
		{
			TreeListNode parent = parentNodeId < 0 ? null : FindNodeByID(parentNodeId);
			var node = new TreeListNode(this, _NextId++, parent, nodeData as object[]);
			(parent?.Nodes ?? _Nodes).List.Add(node);
			ShowVisibility(node);
			return node;
		}

		public void ClearNodes()
		{
			_Nodes.List.Clear();
			_Tree.Nodes.Clear();
			_NextId = 0;
			FocusedNode = null;
		}

		public TreeListNode FindNodeByID(int id) => AllNodes(_Nodes).FirstOrDefault(n => n.Id == id);
		public TreeListNode FindNodeByFieldValue(string fieldName, object value) => AllNodes(_Nodes).FirstOrDefault(n => Equals(n.GetValue(fieldName), value));
		public int GetNodeIndex(TreeListNode node) => node == null ? -1 : (node.ParentNode?.Nodes ?? _Nodes).List.IndexOf(node);

		static IEnumerable<TreeListNode> AllNodes(TreeListNodes nodes) => nodes.SelectMany(n => new[] { n }.Concat(AllNodes(n.Nodes)));

		/// <summary>
		/// The tree view holds one text per node, so only this column appears, with no captions or
		/// widths; DevExpress shows each visible column as a cell in the node's row.
		/// </summary>
		string DisplayText(TreeListNode node)
		{
			TreeListColumn column = Columns.Where(c => c.Visible && c.VisibleIndex >= 0).OrderBy(c => c.VisibleIndex).FirstOrDefault() ?? Columns.FirstOrDefault();
			return column == null ? "" : node.GetDisplayText(column);
		}

		/// <summary>Shows a visible node (and its subtree) in the tree view at its place, or takes a hidden one out.</summary>
		internal void ShowVisibility(TreeListNode node)
		{
			if (!node.Visible || (node.ParentNode != null && node.ParentNode.View == null))
			{
				node.View?.Remove();
				foreach (TreeListNode n in new[] { node }.Concat(AllNodes(node.Nodes))) n.View = null;
				return;
			}
			if (node.View != null) return;
			TreeNodeCollection target = node.ParentNode?.View.Nodes ?? _Tree.Nodes;
			int index = (node.ParentNode?.Nodes ?? _Nodes).List.TakeWhile(n => n != node).Count(n => n.View != null);
			node.View = new TreeNode(DisplayText(node)) { Tag = node };
			_Showing = true;
			try { target.Insert(index, node.View); node.View.Checked = node.CheckState != CheckState.Unchecked; }
			finally { _Showing = false; }
			foreach (TreeListNode child in node.Nodes) ShowVisibility(child);
		}

		internal void ShowCheck(TreeListNode node)
		{
			if (node.View == null) return;
			_Showing = true;
			// A TreeView check box has only two states, so Indeterminate is drawn as checked here,
			// whereas DevExpress draws a separate indeterminate box.
			try { node.View.Checked = node.CheckState != CheckState.Unchecked; }
			finally { _Showing = false; }
		}

		/// <summary>A click on a check box: it focuses the node; the handlers may change other nodes first, then the node takes the new state.</summary>
		void Tree_BeforeCheck(object sender, TreeViewCancelEventArgs e)
		{
			if (_Showing) return;
			e.Cancel = true;
			var node = (TreeListNode)e.Node.Tag;
			FocusedNode = node;
			var args = new CheckNodeEventArgs(node, node.Checked ? CheckState.Unchecked : CheckState.Checked);
			BeforeCheckNode?.Invoke(this, args);
			node.CheckState = args.State;
			AfterCheckNode?.Invoke(this, new NodeEventArgs(node));
		}

		public void BeginInit() { }
		public void EndInit() { }
	}
}
