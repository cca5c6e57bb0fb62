// Stand-in for DotNetMagic's TreeControl and Node: a Windows Forms TreeView whose nodes carry a Key,
// an icon and a tooltip, are found by Key, and raise AfterSelect and ShowContextMenuNode (on a
// right click over a node, after selecting it) with the library's handler signatures.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Crownwood.DotNetMagic.Controls
{
	public class NodeEventArgs : System.EventArgs
	{
	}

	public class CancelNodeEventArgs : CancelEventArgs
	{
	}

	public delegate void NodeEventHandler(TreeControl tc, NodeEventArgs e);
	public delegate void CancelNodeEventHandler(TreeControl tc, CancelNodeEventArgs e);

	public class Node : TreeNode
	{
		public Node(string text) : base(text)
		{
		}

		public string Key { get { return Name; } set { Name = value; } }
		public string Tooltip { get { return ToolTipText; } set { ToolTipText = value; } }
		public bool Selectable { get; set; } = true;
		public new Node Parent { get { return (Node)base.Parent; } }

		public Icon Icon
		{
			set { ImageIndex = SelectedImageIndex = TreeControl.AddIcon(value); }
		}
	}

	public class TreeControl : TreeView
	{
		// One image list for all trees; image 0 is blank, for nodes without an icon.
		private static readonly ImageList icons = new ImageList { ColorDepth = ColorDepth.Depth32Bit, ImageSize = new Size(16, 16) };

		public new event NodeEventHandler AfterSelect;
		public event CancelNodeEventHandler ShowContextMenuNode;

		public TreeControl()
		{
			if (icons.Images.Count == 0)
				icons.Images.Add(new Bitmap(16, 16));
			ImageList = icons;
			ShowNodeToolTips = true;
			HideSelection = false;
		}

		internal static int AddIcon(Icon icon)
		{
			if (icon == null)
				return 0;
			icons.Images.Add(icon);
			return icons.Images.Count - 1;
		}

		public new Node SelectedNode { get { return (Node)base.SelectedNode; } set { base.SelectedNode = value; } }

		/// <summary>Selection is single: the selected node, if any.</summary>
		public Node[] SelectedNodes { get { return SelectedNode == null ? new Node[0] : new[] { SelectedNode }; } }

		public void DeselectAll()
		{
			base.SelectedNode = null;
		}

		/// <summary>The first node, at any depth, whose Key equals key; null if none.</summary>
		public Node GetNodeFromKey(string key)
		{
			return Find(Nodes, key);
		}

		private static Node Find(TreeNodeCollection nodes, string key)
		{
			foreach (Node n in nodes)
			{
				Node found = n.Key == key ? n : Find(n.Nodes, key);
				if (found != null)
					return found;
			}
			return null;
		}

		protected override void OnBeforeSelect(TreeViewCancelEventArgs e)
		{
			if (e.Node is Node n && !n.Selectable)
				e.Cancel = true;
			base.OnBeforeSelect(e);
		}

		protected override void OnAfterSelect(TreeViewEventArgs e)
		{
			base.OnAfterSelect(e);
			if (e.Node != null)
				AfterSelect?.Invoke(this, new NodeEventArgs());
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			TreeNode n = GetNodeAt(e.Location);
			if (e.Button == MouseButtons.Right && n != null)
			{
				base.SelectedNode = n;
				ShowContextMenuNode?.Invoke(this, new CancelNodeEventArgs());
			}
		}
	}
}
