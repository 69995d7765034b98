// Stand-in for Infragistics' UltraWinTree (no registry serves it): an UltraTree is a WinForms TreeView inside a
// control, its UltraTreeNodes wrap TreeNodes, with keys, left images taken from the tree's image list, hidden nodes,
// and an extended selection (Ctrl+click adds or removes a node) kept in SelectedNodes.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinTree
{
	public enum SelectType { Default, None, Single, Extended }
	public enum SortType { Default, None, Ascending, Descending }

	public class Override
	{
		public SelectType SelectionType { get; set; }
		public SortType Sort { get; set; }
	}

	public class TreeScrollEventArgs : EventArgs
	{
	}

	public delegate void TreeScrollEventHandler(object sender, TreeScrollEventArgs e);

	public class SelectEventArgs : EventArgs
	{
		public SelectEventArgs(SelectedNodesCollection newSelections)
		{
			NewSelections = newSelections;
		}

		public SelectedNodesCollection NewSelections { get; private set; }
	}

	public delegate void AfterNodeSelectEventHandler(object sender, SelectEventArgs e);

	/// <summary>The images shown at a node's left: the first one that the tree's image list holds is the node's icon.</summary>
	public class NodeImagesCollection
	{
		private readonly UltraTreeNode node;
		private readonly List<Image> images = new List<Image>();

		internal NodeImagesCollection(UltraTreeNode node)
		{
			this.node = node;
		}

		public int Count { get { return images.Count; } }

		public void Add(Image image)
		{
			images.Add(image);
			node.RefreshImage();
		}

		public void RemoveAt(int index)
		{
			images.RemoveAt(index);
			node.RefreshImage();
		}

		internal Image First { get { return images.Count > 0 ? images[0] : null; } }
	}

	public class UltraTreeNode
	{
		private readonly TreeNode treeNode;
		private readonly TreeNodesCollection nodes;
		private readonly NodeImagesCollection leftImages;
		private bool visible = true;
		internal UltraTree Tree;
		internal TreeNodesCollection Owner;

		public UltraTreeNode(string key, string text)
		{
			treeNode = new TreeNode(text);
			treeNode.Name = key;
			treeNode.Tag = this;
			nodes = new TreeNodesCollection(this);
			leftImages = new NodeImagesCollection(this);
		}

		public string Key
		{
			get { return treeNode.Name; }
			set { treeNode.Name = value; }
		}

		public object Tag { get; set; }
		public TreeNodesCollection Nodes { get { return nodes; } }
		public NodeImagesCollection LeftImages { get { return leftImages; } }
		internal TreeNode TreeNode { get { return treeNode; } }

		public string Text
		{
			get { return treeNode.Text; }
			set { treeNode.Text = value; }
		}

		public UltraTreeNode Parent
		{
			get { return Owner == null ? null : Owner.ParentNode; }
		}

		public bool Expanded
		{
			get { return treeNode.IsExpanded; }
			set { if (value) treeNode.Expand(); else treeNode.Collapse(); }
		}

		/// <summary>A hidden node stays in its collection but is taken out of the tree view.</summary>
		public bool Visible
		{
			get { return visible; }
			set
			{
				if (visible == value)
					return;
				visible = value;
				if (Owner != null)
					Owner.Show(this);
			}
		}

		public bool Selected
		{
			get { return Tree != null && Tree.SelectedNodes.Contains(this); }
			set
			{
				if (Tree == null)
					return;
				if (value)
					Tree.Select(this, false);
				else
					Tree.Unselect(this);
			}
		}

		internal void Attach(UltraTree tree)
		{
			Tree = tree;
			RefreshImage();
			foreach (UltraTreeNode child in nodes)
				child.Attach(tree);
		}

		internal void RefreshImage()
		{
			if (Tree == null || Tree.ImageList == null || leftImages.First == null)
				return;
			// The image list can't tell an image's index (ImageCollection.IndexOf is not supported):
			// the tree keeps the index each image was added at.
			int index;
			if (!Tree.ImageIndexes.TryGetValue(leftImages.First, out index))
			{
				Tree.ImageList.Images.Add(leftImages.First);
				index = Tree.ImageList.Images.Count - 1;
				Tree.ImageIndexes[leftImages.First] = index;
			}
			treeNode.ImageIndex = index;
			treeNode.SelectedImageIndex = index;
		}
	}

	public class TreeNodesCollection : IEnumerable
	{
		private readonly List<UltraTreeNode> nodes = new List<UltraTreeNode>();
		private readonly UltraTreeNode parentNode;
		private readonly UltraTree tree;

		internal TreeNodesCollection(UltraTreeNode parentNode)
		{
			this.parentNode = parentNode;
		}

		internal TreeNodesCollection(UltraTree tree)
		{
			this.tree = tree;
		}

		internal UltraTreeNode ParentNode { get { return parentNode; } }

		private TreeNodeCollection View
		{
			get { return parentNode != null ? parentNode.TreeNode.Nodes : tree.View.Nodes; }
		}

		private UltraTree Tree
		{
			get { return parentNode != null ? parentNode.Tree : tree; }
		}

		public int Count { get { return nodes.Count; } }

		public UltraTreeNode this[int index] { get { return nodes[index]; } }

		public UltraTreeNode this[string key]
		{
			get { return nodes.Find(n => n.Key == key); }
		}

		public UltraTreeNode Add(UltraTreeNode node)
		{
			node.Owner = this;
			nodes.Add(node);
			if (node.Visible)
				View.Add(node.TreeNode);
			if (Tree != null)
				node.Attach(Tree);
			return node;
		}

		public void Clear()
		{
			nodes.Clear();
			View.Clear();
			if (tree != null)
				tree.SelectedNodes.Clear();
		}

		internal void Show(UltraTreeNode node)
		{
			if (!node.Visible)
			{
				node.TreeNode.Remove();
				return;
			}
			int position = 0;
			foreach (UltraTreeNode other in nodes)
			{
				if (other == node)
					break;
				if (other.Visible)
					position++;
			}
			View.Insert(position, node.TreeNode);
		}

		internal IEnumerable<UltraTreeNode> All()
		{
			foreach (UltraTreeNode node in nodes)
			{
				yield return node;
				foreach (UltraTreeNode child in node.Nodes.All())
					yield return child;
			}
		}

		public IEnumerator GetEnumerator() { return nodes.GetEnumerator(); }
	}

	public class SelectedNodesCollection : IEnumerable
	{
		private readonly List<UltraTreeNode> nodes = new List<UltraTreeNode>();

		public int Count { get { return nodes.Count; } }
		public UltraTreeNode this[int index] { get { return nodes[index]; } }
		public bool Contains(UltraTreeNode node) { return nodes.Contains(node); }
		internal void Add(UltraTreeNode node) { nodes.Add(node); }
		internal void Remove(UltraTreeNode node) { nodes.Remove(node); }
		internal void Clear() { nodes.Clear(); }
		public IEnumerator GetEnumerator() { return nodes.GetEnumerator(); }
	}

	public class UltraTree : UserControl, System.ComponentModel.ISupportInitialize
	{
		public void BeginInit() { }
		public void EndInit() { }

		private readonly TreeView view = new TreeView();
		internal readonly Dictionary<Image, int> ImageIndexes = new Dictionary<Image, int>();
		private readonly TreeNodesCollection nodes;
		private readonly SelectedNodesCollection selectedNodes = new SelectedNodesCollection();
		private Override treeOverride = new Override();
		private bool selecting;

		public UltraTree()
		{
			nodes = new TreeNodesCollection(this);
			view.Dock = DockStyle.Fill;
			view.HideSelection = false;
			// Only Extended changes behaviour in this stub, and None lets a click select a node
			// just as Default does, unlike UltraTree, where None allows no node to be selected.
			view.NodeMouseClick += (s, e) => Select((UltraTreeNode)e.Node.Tag, (ModifierKeys & Keys.Control) != 0 && treeOverride.SelectionType == SelectType.Extended);
			view.AfterSelect += (s, e) => { if (e.Action != TreeViewAction.ByMouse && e.Node != null) Select((UltraTreeNode)e.Node.Tag, false); };
			view.ItemDrag += (s, e) => { if (SelectionDragStart != null) SelectionDragStart(this, EventArgs.Empty); };
			view.DoubleClick += (s, e) => OnDoubleClick(e);
			view.MouseDoubleClick += (s, e) => OnMouseDoubleClick(e);
			view.KeyDown += (s, e) => OnKeyDown(e);
			view.DragOver += (s, e) => OnDragOver(e);
			view.DragDrop += (s, e) => OnDragDrop(e);
			view.QueryContinueDrag += (s, e) => OnQueryContinueDrag(e);
			Controls.Add(view);
		}

		internal TreeView View { get { return view; } }

		public TreeNodesCollection Nodes { get { return nodes; } }
		public SelectedNodesCollection SelectedNodes { get { return selectedNodes; } }
		public string SettingsKey { get; set; }

		public ImageList ImageList
		{
			get { return view.ImageList; }
			set { view.ImageList = value; }
		}

		public Override Override
		{
			get { return treeOverride; }
			set
			{
				treeOverride = value;
				// Only Ascending sorts in this stub; Descending leaves the nodes in the order they
				// were added, unlike UltraTree, which sorts them in descending order.
				view.Sorted = value != null && value.Sort == SortType.Ascending;
			}
		}

		public override bool AllowDrop
		{
			get { return view.AllowDrop; }
			set { view.AllowDrop = value; }
		}

		public UltraTreeNode ActiveNode
		{
			get { return view.SelectedNode == null ? null : (UltraTreeNode)view.SelectedNode.Tag; }
			set { view.SelectedNode = value == null ? null : value.TreeNode; }
		}

		public UltraTreeNode GetNodeByKey(string key)
		{
			foreach (UltraTreeNode node in nodes.All())
				if (node.Key == key)
					return node;
			return null;
		}

		public event AfterNodeSelectEventHandler AfterSelect;
		/// <summary>
		/// This stub never raises Scroll, unlike UltraTree, which raises it when the tree is
		/// scrolled.
		/// </summary>
		public event TreeScrollEventHandler Scroll;
		public event EventHandler SelectionDragStart;

		internal void Select(UltraTreeNode node, bool extend)
		{
			if (selecting)
				return;
			if (!extend)
			{
				foreach (UltraTreeNode selected in selectedNodes)
					selected.TreeNode.BackColor = Color.Empty;
				selectedNodes.Clear();
			}
			if (extend && selectedNodes.Contains(node))
			{
				Unselect(node);
				return;
			}
			selectedNodes.Add(node);
			if (extend)
				node.TreeNode.BackColor = SystemColors.Highlight;
			selecting = true;
			view.SelectedNode = node.TreeNode;
			selecting = false;
			if (AfterSelect != null)
				AfterSelect(this, new SelectEventArgs(selectedNodes));
		}

		internal void Unselect(UltraTreeNode node)
		{
			selectedNodes.Remove(node);
			node.TreeNode.BackColor = Color.Empty;
		}
	}
}
