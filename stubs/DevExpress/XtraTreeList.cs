// Stand-in for DevExpress.XtraTreeList: TreeList is a WinForms TreeView with check boxes. Each node keeps the
// column values it was appended with (the first is its text, and a label the user edits replaces it).
// AfterCheckNode is raised when the user checks or clears a node, not when code sets Checked; ShowingEditor
// is raised, and may cancel, before the user edits a node's text.
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList
{
	public delegate void NodeEventHandler(object sender, NodeEventArgs e);

	public class NodeEventArgs : System.EventArgs
	{
		public NodeEventArgs(TreeListNode node)
		{
			Node = node;
		}

		public TreeListNode Node { get; }
	}

	public class TreeList : TreeView, ISupportInitialize
	{
		public TreeList()
		{
			LabelEdit = true;
			OptionsView = new TreeListOptionsView(this);
		}

		public new List<TreeListNode> Nodes => base.Nodes.Cast<TreeListNode>().ToList();
		public TreeListNode FocusedNode => SelectedNode as TreeListNode;
		public List<TreeListColumn> Columns { get; } = new List<TreeListColumn>();
		public LookAndFeel LookAndFeel { get; } = new LookAndFeel();
		public TreeListOptionsMenu OptionsMenu { get; } = new TreeListOptionsMenu();
		public TreeListOptionsSelection OptionsSelection { get; } = new TreeListOptionsSelection();
		public TreeListOptionsView OptionsView { get; }
		public event NodeEventHandler AfterCheckNode;
		public event CancelEventHandler ShowingEditor;

		void ISupportInitialize.BeginInit() { }
		void ISupportInitialize.EndInit() { }

		public void BeginUnboundLoad() => BeginUpdate();

		public void EndUnboundLoad()
		{
			ExpandAll();
			EndUpdate();
		}

		/// <summary>Adds a node holding these column values under parentNode, or at the top when it is null.</summary>
		public TreeListNode AppendNode(object[] nodeData, TreeListNode parentNode)
		{
			var node = new TreeListNode(nodeData);
			(parentNode != null ? ((TreeNode)parentNode).Nodes : base.Nodes).Add(node);
			return node;
		}

		protected override void OnAfterCheck(TreeViewEventArgs e)
		{
			base.OnAfterCheck(e);
			if (e.Action != TreeViewAction.Unknown)
				AfterCheckNode?.Invoke(this, new NodeEventArgs((TreeListNode)e.Node));
		}

		protected override void OnBeforeLabelEdit(NodeLabelEditEventArgs e)
		{
			SelectedNode = e.Node;
			var c = new CancelEventArgs();
			ShowingEditor?.Invoke(this, c);
			e.CancelEdit = c.Cancel;
			base.OnBeforeLabelEdit(e);
		}

		protected override void OnAfterLabelEdit(NodeLabelEditEventArgs e)
		{
			base.OnAfterLabelEdit(e);
			if (e.Label != null && !e.CancelEdit)
				((TreeListNode)e.Node).Values[0] = e.Label;
		}
	}

	public class LookAndFeel
	{
		public string SkinName { get; set; }
		public bool UseDefaultLookAndFeel { get; set; }
		public bool UseWindowsXPTheme { get; set; }
	}

	public class TreeListOptionsMenu
	{
		public bool EnableColumnMenu { get; set; }
		public bool EnableFooterMenu { get; set; }
	}

	public class TreeListOptionsSelection
	{
		public bool MultiSelect { get; set; }
	}

	public class TreeListOptionsView
	{
		readonly TreeList tree;

		internal TreeListOptionsView(TreeList tree)
		{
			this.tree = tree;
		}

		public bool ShowCheckBoxes { get { return tree.CheckBoxes; } set { tree.CheckBoxes = value; } }
		public bool ShowColumns { get; set; }
		public bool ShowIndicator { get; set; }
	}
}

namespace DevExpress.XtraTreeList.Nodes
{
	public class TreeListNode : TreeNode
	{
		internal readonly object[] Values;

		internal TreeListNode(object[] values)
		{
			Values = values;
			Text = values.Length > 0 ? values[0]?.ToString() : "";
		}

		public new List<TreeListNode> Nodes => base.Nodes.Cast<TreeListNode>().ToList();
		public TreeListNode ParentNode => Parent as TreeListNode;
		public CheckState CheckState => Checked ? CheckState.Checked : CheckState.Unchecked;

		/// <summary>The value of that column, or null past the values the node was appended with.</summary>
		public object GetValue(int column) => column < Values.Length ? Values[column] : null;
	}
}

namespace DevExpress.XtraTreeList.Columns
{
	public class TreeListColumn
	{
		public string Name { get; set; }
		public string FieldName { get; set; }
		public Data.UnboundColumnType UnboundType { get; set; }
	}
}

namespace DevExpress.XtraTreeList.Data
{
	public enum UnboundColumnType { String }
}
