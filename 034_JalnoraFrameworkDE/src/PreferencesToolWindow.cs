using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Packages;
using Jalnora.Architecture.UI.Framework.Controls;
using Jalnora.Architecture.UI.Framework.Core;
using Jalnora.Architecture.UI.Framework.Packages;
using Jalnora.Architecture.UI.Framework.Services;

namespace Jalnora.FrameworkDE
{
	/// <summary>
	/// The preferences window (ToolWindowsGuid.EnvironmentInformationView, the model viewer the cloud package looks
	/// up after a deploy): a tree of the nodes the UI packages give (AbstractPackageUI.GetPreferencesNodes), filled
	/// when a KB is opened; a node's children are read when it is expanded, and a right click on a node shows its
	/// context menu (GetContextMenu) through the menu service with the node's data as the commands' context.
	/// </summary>
	public class PreferencesToolWindow : AbstractToolWindow, IModelViewer
	{
		private readonly TreeView m_Tree = new TreeView();

		public PreferencesToolWindow()
		{
			ToolName = "Preferences";
			m_Tree.Dock = DockStyle.Fill;
			m_Tree.BeforeExpand += TreeBeforeExpand;
			// The tree's own (empty) menu takes the right click, so the docking area's menu does not open over the node's.
			m_Tree.ContextMenuStrip = new ContextMenuStrip();
			m_Tree.ContextMenuStrip.Opening += TreeContextMenuOpening;
			Controls.Add(m_Tree);
		}

		public override Guid Id
		{
			get { return ToolWindowsGuid.EnvironmentInformationView; }
		}

		protected override void OnAfterOpenKB(KnowledgeBase kb)
		{
			Reload();
		}

		private void Reload()
		{
			m_Tree.BeginUpdate();
			m_Tree.Nodes.Clear();
			foreach (IGxPackage package in PackageManager.Manager.Packages)
			{
				AbstractPackageUI packageUI = package as AbstractPackageUI;
				if (packageUI == null)
					continue;
				foreach (IModelTreeNode node in packageUI.GetPreferencesNodes())
					m_Tree.Nodes.Add(CreateNode(node));
			}
			m_Tree.EndUpdate();
		}

		private static TreeNode CreateNode(IModelTreeNode node)
		{
			TreeNode treeNode = new TreeNode(node.Text) { Tag = node };
			// A placeholder child gives the node its expander; the real children are read on expanding.
			if (node.HasChildren)
				treeNode.Nodes.Add(new TreeNode());
			return treeNode;
		}

		private void TreeBeforeExpand(object sender, TreeViewCancelEventArgs e)
		{
			IModelTreeNode node = e.Node.Tag as IModelTreeNode;
			if (node == null)
				return;
			if (node.ShouldReload || (e.Node.Nodes.Count == 1 && e.Node.Nodes[0].Tag == null))
			{
				node.ShouldReload = false;
				e.Node.Nodes.Clear();
				foreach (IModelTreeNode child in node.Nodes)
				{
					if (child.Visible)
						e.Node.Nodes.Add(CreateNode(child));
				}
			}
		}

		private void TreeContextMenuOpening(object sender, System.ComponentModel.CancelEventArgs e)
		{
			e.Cancel = true;
			Point point = m_Tree.PointToClient(Cursor.Position);
			TreeNode treeNode = m_Tree.GetNodeAt(point);
			IModelTreeNode node = treeNode == null ? null : treeNode.Tag as IModelTreeNode;
			if (node == null)
				return;
			m_Tree.SelectedNode = treeNode;
			Guid package;
			string menu;
			if (node.GetContextMenu(out package, out menu))
				UIServices.Menu.ShowContextMenu(package, menu, m_Tree.PointToScreen(point), node.Data);
		}

		#region IModelViewer Members

		public void OnModelChange(KBModel model)
		{
			Reload();
		}

		public void Clear()
		{
			m_Tree.Nodes.Clear();
		}

		public void AfterSaveKBProperties(KnowledgeBase kb)
		{
		}

		#endregion
	}
}
