using System.Windows.Forms;
using Jalnora.Architecture.UI.Framework.Editors;
using Jalnora.Packages.Patterns.Custom;
using Jalnora.Packages.Patterns.Objects;

namespace Jalnora.Patterns.WorkWithDevices.Editor
{
	/// <summary>
	/// Controls one data part of a level (its orders, its filter, its actions): the child element named
	/// ChildName under the root element, shown as a tree of its elements. Subclasses say which child they
	/// edit and how elements are added (InternalAddElements, and an optional extra button).
	/// </summary>
	public abstract class DataPartController
	{
		protected PatternInstanceElement m_Root;
		protected IPatternElementFactory m_Factory;
		protected BaseEditor m_Site;
		protected TreeView m_TreeView;
		private readonly bool m_AddRootParent;

		/// <param name="parent">The element whose child is edited; with an xpath, the element it selects from parent.</param>
		/// <param name="addRootParent">Whether the edited child itself is shown as the tree's root node.</param>
		protected DataPartController(PatternInstanceElement parent, IPatternElementFactory factory, BaseEditor site, string xpath, bool addRootParent)
		{
			m_Root = string.IsNullOrEmpty(xpath) || parent == null ? parent : parent.SelectSingleElement(xpath);
			m_Factory = factory;
			m_Site = site;
			m_AddRootParent = addRootParent;
		}

		/// <summary>
		/// The name of the edited child of the root element.
		/// </summary>
		protected abstract string ChildName { get; }

		/// <summary>
		/// The type of the edited child element.
		/// </summary>
		protected abstract string ElementType { get; }

		protected abstract void InternalAddElements();

		protected virtual bool ShowInTree(PatternInstanceElement child)
		{
			return true;
		}

		protected virtual bool ValidTypeToInsert(string type)
		{
			return true;
		}

		/// <summary>
		/// The text of the extra button beside Add; null when there is none.
		/// </summary>
		protected virtual string GetExtraButtonText()
		{
			return null;
		}

		protected virtual void InternalAddExtra()
		{
		}

		public PatternInstanceElement RootElement
		{
			get { return m_Root; }
		}

		public string ExtraButtonText
		{
			get { return GetExtraButtonText(); }
		}

		/// <summary>
		/// The edited child of the root element; created when asked to and missing.
		/// </summary>
		public PatternInstanceElement GetParent(bool create)
		{
			if (m_Root == null)
				return null;

			PatternInstanceElement parent = m_Root.SelectSingleElement(ChildName);
			if (parent == null && create && m_Factory != null)
				parent = m_Factory.AddNewElement(m_Root, ChildName);

			return parent;
		}

		/// <summary>
		/// The nodes that hold the edited child's elements: the root node's when the child is shown as
		/// the root, else the tree's.
		/// </summary>
		protected TreeNodeCollection RootNodes
		{
			get
			{
				if (m_TreeView == null)
					return null;

				if (m_AddRootParent && m_TreeView.Nodes.Count > 0)
					return m_TreeView.Nodes[0].Nodes;

				return m_TreeView.Nodes;
			}
		}

		/// <summary>
		/// The first-level node (an order, a filter group...) that holds the selected node, or the root
		/// node when it is the one selected; null when nothing is selected.
		/// </summary>
		protected TreeNode GetCurrentNode()
		{
			if (m_TreeView == null)
				return null;

			TreeNode node = m_TreeView.SelectedNode;
			if (node == null)
				return null;

			TreeNodeCollection rootNodes = RootNodes;
			for (TreeNode current = node; current != null; current = current.Parent)
			{
				if (current.Parent == null ? rootNodes == m_TreeView.Nodes : current.Parent.Nodes == rootNodes)
					return current;
			}

			// The root node itself is selected.
			PatternInstanceElement element = node.Tag as PatternInstanceElement;
			return element != null && ValidTypeToInsert(element.Type) ? node : null;
		}

		public TreeNode AddNode(TreeNodeCollection nodes, PatternInstanceElement element)
		{
			TreeNode node = new TreeNode(GetNodeText(element));
			node.Tag = element;
			nodes.Add(node);

			foreach (PatternInstanceElement child in element.Children)
			{
				if (ShowInTree(child))
					AddNode(node.Nodes, child);
			}
			return node;
		}

		private static string GetNodeText(PatternInstanceElement element)
		{
			string caption = element.Caption;
			return string.IsNullOrEmpty(caption) ? element.Name : caption;
		}

		/// <summary>
		/// Shows the edited child in the tree view given (kept for the later loads).
		/// </summary>
		public void LoadTree(TreeView treeView, PatternInstanceElement select)
		{
			m_TreeView = treeView;
			LoadTree(select);
		}

		/// <summary>
		/// Reloads the tree from the part and selects the element given (the root node when null).
		/// </summary>
		public void LoadTree(PatternInstanceElement select)
		{
			if (m_TreeView == null)
				return;

			m_TreeView.BeginUpdate();
			try
			{
				m_TreeView.Nodes.Clear();
				PatternInstanceElement parent = GetParent(false);
				if (parent != null)
				{
					if (m_AddRootParent)
					{
						AddNode(m_TreeView.Nodes, parent).Expand();
					}
					else
					{
						foreach (PatternInstanceElement child in parent.Children)
						{
							if (ShowInTree(child))
								AddNode(m_TreeView.Nodes, child);
						}
					}
				}

				TreeNode selected = select == null ? null : FindNode(m_TreeView.Nodes, select);
				if (selected == null && m_AddRootParent && m_TreeView.Nodes.Count > 0)
					selected = m_TreeView.Nodes[0];
				m_TreeView.SelectedNode = selected;
			}
			finally
			{
				m_TreeView.EndUpdate();
			}
		}

		internal static TreeNode FindNode(TreeNodeCollection nodes, PatternInstanceElement element)
		{
			foreach (TreeNode node in nodes)
			{
				if (node.Tag == element)
					return node;

				TreeNode found = FindNode(node.Nodes, element);
				if (found != null)
					return found;
			}
			return null;
		}

		public PatternInstanceElement SelectedElement
		{
			get
			{
				if (m_TreeView == null || m_TreeView.SelectedNode == null)
					return null;
				return m_TreeView.SelectedNode.Tag as PatternInstanceElement;
			}
			set
			{
				if (m_TreeView != null)
					m_TreeView.SelectedNode = value == null ? null : FindNode(m_TreeView.Nodes, value);
			}
		}

		public void AddElements()
		{
			InternalAddElements();
		}

		public void AddExtra()
		{
			InternalAddExtra();
		}

		/// <summary>
		/// Whether the selected element may be deleted (the root node is not).
		/// </summary>
		public bool CanDeleteSelected
		{
			get
			{
				PatternInstanceElement element = SelectedElement;
				return element != null && element.Parent != null && element != GetParent(false) && element.CanBeDeleted() && element.Index >= 0;
			}
		}

		public bool DeleteSelected()
		{
			if (!CanDeleteSelected)
				return false;

			PatternInstanceElement element = SelectedElement;
			PatternInstanceElement parent = element.Parent;
			parent.Children.RemoveElement(element);
			LoadTree(parent);
			return true;
		}

		/// <summary>
		/// The element selected in the data part editor of the site that has the focus; null when none
		/// has it.
		/// </summary>
		public static PatternInstanceElement GetSelectedElementFromSite(BaseEditor site)
		{
			if (site == null)
				return null;

			DataPartEditor editor = FindFocused(site);
			return editor == null ? null : editor.SelectedElement;
		}

		private static DataPartEditor FindFocused(Control control)
		{
			DataPartEditor editor = control as DataPartEditor;
			if (editor != null && editor.HasFocus)
				return editor;

			foreach (Control child in control.Controls)
			{
				DataPartEditor found = FindFocused(child);
				if (found != null)
					return found;
			}
			return null;
		}
	}
}
