using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.UI.Framework.Commands;
using Jalnora.Architecture.UI.Framework.Controls;
using Jalnora.Architecture.UI.Framework.ModelExplorer.Nodes;
using Jalnora.Architecture.UI.Framework.Packages;
using Jalnora.Architecture.UI.Framework.Services;
using Jalnora.Common.Framework.Commands;
using Jalnora.Common.Framework.Selection;

namespace Jalnora.FrameworkDE
{
	/// <summary>
	/// The KB explorer: the IDE's tool window of the model tree (UIServices.ModelTree's tree). It
	/// shows the model explorer's nodes of the current KB as its resolver lays them out (the model,
	/// its modules, folders and objects), loading a node's children when it is expanded; a double
	/// click or Enter on a node runs its default action (an object node opens its object in its
	/// parts' editors through the document manager), and an object's node can be renamed. It is shown
	/// when a KB opens and emptied when the KB closes. It is also the IDE's navigator (UIServices.Navigator's):
	/// it tells when the current model changes, and its selection is the navigator's.
	/// </summary>
	[Guid("6A0F3C52-8E1D-4B7A-9C35-2D4E7F1B8A60")]
	internal sealed class KBExplorer : AbstractToolWindow, IModelTree, INavigator
	{
		private readonly TreeView m_Tree = new TreeView();

		public KBExplorer()
		{
			ToolName = Resources.Messages.KBExplorer;
			m_Tree.Dock = DockStyle.Fill;
			m_Tree.HideSelection = false;
			m_Tree.BeforeExpand += (sender, e) => LoadChildren(e.Node);
			m_Tree.AfterSelect += (sender, e) => { SetSelection(ModelNode(e.Node).Data, ModelNode(e.Node).Data); ModelNode(e.Node).OnSelected(); };
			m_Tree.NodeMouseDoubleClick += (sender, e) => RunDefaultAction(e.Node);
			m_Tree.KeyDown += (sender, e) => { if (e.KeyCode == Keys.Enter && m_Tree.SelectedNode != null) RunDefaultAction(m_Tree.SelectedNode); };
			// A node's name is edited (F2, or a click on the selected node) where the node allows it.
			m_Tree.LabelEdit = true;
			m_Tree.BeforeLabelEdit += (sender, e) => e.CancelEdit = !ModelNode(e.Node).CanRename();
			m_Tree.AfterLabelEdit += Tree_AfterLabelEdit;
			// A right click on a node selects it and shows its context menu (the tree's own, empty, menu takes the click).
			m_Tree.ContextMenuStrip = new ContextMenuStrip();
			m_Tree.ContextMenuStrip.Opening += TreeContextMenuOpening;
			Controls.Add(m_Tree);
			UIServices.KB.CurrentKBChanged += kb =>
			{
				if (kb == null)
					Clear();
				else
				{
					Reload();
					UIServices.ToolWindows.ShowToolWindow(Id);
				}
			};
			UIServices.KB.CurrentModelChanged += (previousModel, model) => OnCurrentModelChanged(model);
		}

		private static IModelTreeNode ModelNode(TreeNode node)
		{
			return (IModelTreeNode)node.Tag;
		}

		private static TreeNode NewTreeNode(IModelTreeNode node)
		{
			TreeNode treeNode = new TreeNode(node.Text) { Tag = node };
			// A node with children shows its expander; they are loaded when it opens.
			if (node.HasChildren)
				treeNode.Nodes.Add(new TreeNode());
			return treeNode;
		}

		private void LoadChildren(TreeNode treeNode)
		{
			IModelTreeNode node = ModelNode(treeNode);
			treeNode.Nodes.Clear();
			foreach (IModelTreeNode child in node.Nodes.Concat(GetExtensionsFor(node)).Where(child => child.Visible))
				treeNode.Nodes.Add(NewTreeNode(child));
		}

		/// <summary>
		/// The node's context menu (GetContextMenu) through the menu service, the node's data the commands' context.
		/// </summary>
		private void TreeContextMenuOpening(object sender, System.ComponentModel.CancelEventArgs e)
		{
			e.Cancel = true;
			System.Drawing.Point point = m_Tree.PointToClient(Cursor.Position);
			TreeNode treeNode = m_Tree.GetNodeAt(point);
			if (treeNode == null || treeNode.Tag == null)
				return;
			m_Tree.SelectedNode = treeNode;
			Guid package;
			string menu;
			if (ModelNode(treeNode).GetContextMenu(out package, out menu))
				UIServices.Menu.ShowContextMenu(package, menu, m_Tree.PointToScreen(point), ModelNode(treeNode).Data);
		}

		/// <summary>
		/// The selected node answers the commands (its context menu's); a node whose Delete is enabled and that does not
		/// delete itself has its object deleted (CanRemove). What the command changed is shown: the node's children, or
		/// its parent's when it was deleted.
		/// </summary>
		public override bool QueryState(CommandKey cmdKey, CommandData commandData, ref CommandStatus status)
		{
			return SelectedNode != null && SelectedNode.QueryState(cmdKey, commandData, ref status);
		}

		public override bool Exec(CommandKey cmdKey, CommandData commandData)
		{
			TreeNode treeNode = m_Tree.SelectedNode;
			if (treeNode == null)
				return false;
			IModelTreeNode node = ModelNode(treeNode);
			bool delete = cmdKey == CommandKeys.Core.Delete;
			if (!node.Exec(cmdKey, commandData) && !(delete && node is ObjectNode && node.CanRemove() && UIServices.Objects.Delete(((ObjectNode)node).Object)))
				return false;
			TreeNode changed = delete && treeNode.Parent != null ? treeNode.Parent : treeNode;
			ModelNode(changed).ShouldReload = true;
			LoadChildren(changed);
			changed.Expand();
			return true;
		}

		private void RunDefaultAction(TreeNode treeNode)
		{
			IModelTreeNode node = ModelNode(treeNode);
			node.DoDefaultAction();
			if (DoDefaultAction != null)
				DoDefaultAction(this, new TreeNodeEventArgs(node));
		}

		/// <summary>
		/// The tree nodes shown (loaded), depth first.
		/// </summary>
		private IEnumerable<TreeNode> TreeNodes(TreeNodeCollection nodes)
		{
			foreach (TreeNode treeNode in nodes)
			{
				if (treeNode.Tag == null)
					continue;
				yield return treeNode;
				foreach (TreeNode child in TreeNodes(treeNode.Nodes))
					yield return child;
			}
		}

		internal IEnumerable<IModelTreeNode> ShownNodes()
		{
			return TreeNodes(m_Tree.Nodes).Select(ModelNode);
		}

		private TreeNode TreeNodeOf(Guid objectGuid)
		{
			return TreeNodes(m_Tree.Nodes).FirstOrDefault(treeNode => treeNode.Tag is ObjectNode && ((ObjectNode)treeNode.Tag).ObjectGuid == objectGuid);
		}

		#region IModelTree Members

		public IModelTreeNode RootNode
		{
			get { return m_Tree.Nodes.Count == 0 ? null : ModelNode(m_Tree.Nodes[0]); }
		}

		public IModelTreeNode SelectedNode
		{
			get { return m_Tree.SelectedNode == null ? null : ModelNode(m_Tree.SelectedNode); }
		}

		/// <summary>
		/// The tree of the current KB anew: its root node, opened.
		/// </summary>
		public void Reload()
		{
			Clear();
			TreeNode root = NewTreeNode(UIServices.ModelTree.Resolver.GetRootNode());
			m_Tree.Nodes.Add(root);
			root.Expand();
		}

		public void Clear()
		{
			m_Tree.Nodes.Clear();
		}

		/// <summary>
		/// A node that changed is shown anew: its text, and its children when they are loaded.
		/// </summary>
		public void OnTreeNodeChanged(object sender, TreeNodeChangedEventArgs eventArgs)
		{
			foreach (TreeNode treeNode in TreeNodes(m_Tree.Nodes).Where(treeNode => treeNode.Tag == eventArgs.Node).ToList())
			{
				treeNode.Text = eventArgs.Node.Text;
				eventArgs.Node.ShouldReload = true;
				if (treeNode.IsExpanded)
					LoadChildren(treeNode);
			}
		}

		public event EventHandler<TreeNodeEventArgs> DoDefaultAction;

		/// <summary>
		/// The node of the object (a folder's, a module's) has its name edited; the new name is saved. The edit
		/// starts once the command that made the object has shown it (Exec reloads the node's children).
		/// </summary>
		public void StartLabelEditing(Guid folderNode)
		{
			BeginInvoke((MethodInvoker)delegate
			{
				TreeNode treeNode = TreeNodeOf(folderNode);
				if (treeNode == null)
					return;
				m_Tree.SelectedNode = treeNode;
				treeNode.BeginEdit();
			});
		}

		/// <summary>
		/// An object's new name is saved; a name the save refuses is given up, the object given back its name.
		/// </summary>
		private void Tree_AfterLabelEdit(object sender, NodeLabelEditEventArgs e)
		{
			ObjectNode node = e.Node.Tag as ObjectNode;
			if (e.Label == null || node == null)
				return;
			KBObject obj = node.Object;
			string name = obj.Name;
			obj.Name = e.Label;
			if (!UIServices.Objects.Save(obj))
			{
				obj.Name = name;
				e.CancelEdit = true;
			}
		}

		/// <summary>
		/// The node of the object, when shown, has its children reloaded and shown.
		/// </summary>
		public void EnsureExpanded(Guid folderNode)
		{
			TreeNode treeNode = TreeNodeOf(folderNode);
			if (treeNode == null)
				return;
			ModelNode(treeNode).ShouldReload = true;
			LoadChildren(treeNode);
			treeNode.Expand();
		}

		/// <summary>
		/// The nodes the UI packages add under the node.
		/// </summary>
		public IEnumerable<IModelTreeNode> GetExtensionsFor(IModelTreeNode node)
		{
			return Jalnora.Architecture.Common.Packages.PackageManager.Manager.Packages.OfType<AbstractPackageUI>().SelectMany(package => package.GetModelTreeNodes(node)).ToList();
		}

		public bool SelectNodes(KBObject[] objectsToSelect, bool cleanPreviousSelection, bool focus)
		{
			TreeNode treeNode = objectsToSelect.Select(obj => TreeNodeOf(obj.Guid)).FirstOrDefault(node => node != null);
			if (treeNode == null)
				return false;
			m_Tree.SelectedNode = treeNode;
			if (focus)
				m_Tree.Focus();
			return true;
		}

		/// <summary>
		/// The parents on the path are opened first, so that the node is shown.
		/// </summary>
		public bool SelectNode(IModelTreeNode node, bool cleanPreviousSelection, bool focus, bool expand, IModelTreeNode[] parentsPath)
		{
			foreach (IModelTreeNode parent in parentsPath ?? new IModelTreeNode[0])
			{
				TreeNode parentNode = TreeNodes(m_Tree.Nodes).FirstOrDefault(treeNode => treeNode.Tag == parent);
				if (parentNode != null)
					parentNode.Expand();
			}
			TreeNode shown = TreeNodes(m_Tree.Nodes).FirstOrDefault(treeNode => treeNode.Tag == node);
			if (shown == null)
				return false;
			m_Tree.SelectedNode = shown;
			if (expand)
				shown.Expand();
			if (focus)
				m_Tree.Focus();
			return true;
		}

		#endregion

		#region INavigator Members

		public void Initialize()
		{
		}

		public event NewObjectEventHandler ObjectCreated;

		public event CurrentModelChangedEventHandler CurrentModelChanged;

		public event EventHandler<TreeNodeChangedEventArgs> TreeNodeChanged;

		public void OnObjectCreated(KBObject newObj)
		{
			if (ObjectCreated != null)
				ObjectCreated(newObj);
		}

		public void OnCurrentModelChanged(KBModel currentModel)
		{
			if (CurrentModelChanged != null)
				CurrentModelChanged(currentModel);
		}

		/// <summary>
		/// The node is shown anew, and the change told.
		/// </summary>
		public void OnTreeNodeChanged(IModelTreeNode target, TreeNodeAction action, IModelTreeNode parameterNode)
		{
			TreeNodeChangedEventArgs eventArgs = new TreeNodeChangedEventArgs(target, action, parameterNode);
			OnTreeNodeChanged(this, eventArgs);
			if (TreeNodeChanged != null)
				TreeNodeChanged(this, eventArgs);
		}

		public bool QuerySelectionSave(ref CommandStatus status)
		{
			return false;
		}

		public bool SaveSelection()
		{
			return false;
		}

		public ISelectionContainer CurrentSelection
		{
			get { return this; }
		}

		public void SavePending()
		{
		}

		#endregion
	}
}
