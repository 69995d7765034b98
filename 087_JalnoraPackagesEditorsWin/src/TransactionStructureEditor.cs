using System.Collections.Generic;
using System.Windows.Forms;
using Jalnora.Architecture.UI.Framework.Commands;
using Jalnora.Architecture.UI.Framework.Editors;
using Jalnora.Architecture.UI.Framework.Services;
using Jalnora.Common.Framework.Commands;
using CaldaTro.Common.Parts;

namespace Jalnora.Packages.Editors.Win
{
	/// <summary>
	/// The editor of a Transaction's structure part: its levels and their attributes in a tree (an attribute's name,
	/// type and title, a key attribute marked), changed through the transaction editor's commands (its context menu):
	/// InsertAttribute adds an attribute to the selected level, named in the node's label (an attribute of the model
	/// by that name, else a new one, saved with the Transaction), ToggleKey makes the selected attribute a key
	/// attribute or not. A change marks the part changed.
	/// </summary>
	public class TransactionStructureEditor : BaseEditor
	{
		private const string ContextMenu = "TrnStructureContextMenu";

		private readonly TreeView m_Tree = new TreeView();
		private readonly List<CaldaTro.Common.Objects.Attribute> m_NewAttributes = new List<CaldaTro.Common.Objects.Attribute>();
		private StructurePart m_Part;

		public TransactionStructureEditor()
		{
			Dock = DockStyle.Fill;
			m_Tree.Dock = DockStyle.Fill;
			m_Tree.HideSelection = false;
			m_Tree.LabelEdit = true;
			m_Tree.BeforeLabelEdit += (sender, e) => e.CancelEdit = !(e.Node.Tag is TransactionLevel && e.Node.Parent != null && e.Node.Text.Length == 0);
			m_Tree.AfterLabelEdit += Tree_AfterLabelEdit;
			m_Tree.MouseUp += Tree_MouseUp;
			Controls.Add(m_Tree);
			AddCommand(CommandKeys.TransactionEditor.InsertAttribute, InsertAttribute, QueryLevelSelected);
			AddCommand(CommandKeys.TransactionEditor.ToggleKey, ToggleKey, QueryAttributeSelected);
		}

		protected override void LoadDocument(object data)
		{
			m_Part = data as StructurePart;
			m_NewAttributes.Clear();
			m_Tree.Nodes.Clear();
			if (m_Part != null)
				m_Tree.Nodes.Add(LevelNode(m_Part.Root));
			m_Tree.ExpandAll();
		}

		private static TreeNode LevelNode(TransactionLevel level)
		{
			TreeNode node = new TreeNode(string.IsNullOrEmpty(level.Description) ? level.Name : level.Name + "  " + level.Description) { Tag = level };
			foreach (object item in level.Items)
			{
				TransactionAttribute attribute = item as TransactionAttribute;
				if (attribute != null)
					node.Nodes.Add(AttributeNode(attribute));
				else if (item is TransactionLevel)
					node.Nodes.Add(LevelNode((TransactionLevel)item));
			}
			return node;
		}

		private static TreeNode AttributeNode(TransactionAttribute attribute)
		{
			return new TreeNode(AttributeText(attribute)) { Tag = attribute };
		}

		private static string AttributeText(TransactionAttribute attribute)
		{
			CaldaTro.Common.Objects.Attribute content = attribute.Attribute;
			string type = content.Decimals > 0 ? string.Format("{0}({1}.{2})", content.Type, content.Length, content.Decimals) : string.Format("{0}({1})", content.Type, content.Length);
			return string.Format("{0}{1}  {2}  {3}", attribute.IsKey ? "* " : "", attribute.Name, type, attribute.Title);
		}

		private TransactionLevel SelectedLevel
		{
			get
			{
				TreeNode node = m_Tree.SelectedNode;
				if (node != null && node.Tag is TransactionAttribute)
					node = node.Parent;
				return node == null ? null : node.Tag as TransactionLevel;
			}
		}

		private bool QueryLevelSelected(CommandData data, ref CommandStatus status)
		{
			status.Enable(!ReadOnly && SelectedLevel != null);
			return true;
		}

		private bool QueryAttributeSelected(CommandData data, ref CommandStatus status)
		{
			status.Enable(!ReadOnly && m_Tree.SelectedNode != null && m_Tree.SelectedNode.Tag is TransactionAttribute);
			return true;
		}

		/// <summary>
		/// A new node under the selected level, whose label the user gives the attribute's name.
		/// </summary>
		private bool InsertAttribute(CommandData data)
		{
			TransactionLevel level = SelectedLevel;
			if (level == null)
				return false;
			TreeNode levelNode = m_Tree.SelectedNode.Tag == level ? m_Tree.SelectedNode : m_Tree.SelectedNode.Parent;
			TreeNode node = new TreeNode("") { Tag = level };
			levelNode.Nodes.Add(node);
			levelNode.Expand();
			m_Tree.SelectedNode = node;
			node.BeginEdit();
			return true;
		}

		private void Tree_AfterLabelEdit(object sender, NodeLabelEditEventArgs e)
		{
			TransactionLevel level = e.Node.Tag as TransactionLevel;
			if (level == null || e.Node.Text.Length != 0)
				return;
			e.CancelEdit = true;
			string name = e.Label == null ? "" : e.Label.Trim();
			if (name.Length == 0 || level.Structure.GetAttribute(name) != null)
			{
				e.Node.Remove();
				return;
			}
			CaldaTro.Common.Objects.Attribute attribute = CaldaTro.Common.Objects.Attribute.Get(level.Model, name);
			if (attribute == null)
			{
				attribute = new CaldaTro.Common.Objects.Attribute(level.Model) { Name = name };
				m_NewAttributes.Add(attribute);
			}
			TransactionAttribute added = level.AddAttribute(attribute);
			e.Node.Tag = added;
			e.Node.Text = AttributeText(added);
			DocumentChanged(added);
		}

		private bool ToggleKey(CommandData data)
		{
			TreeNode node = m_Tree.SelectedNode;
			TransactionAttribute attribute = node == null ? null : node.Tag as TransactionAttribute;
			if (attribute == null)
				return false;
			attribute.IsKey = !attribute.IsKey;
			node.Text = AttributeText(attribute);
			DocumentChanged(attribute);
			return true;
		}

		private void Tree_MouseUp(object sender, MouseEventArgs e)
		{
			if (e.Button != MouseButtons.Right)
				return;
			TreeNode node = m_Tree.GetNodeAt(e.Location);
			if (node != null)
				m_Tree.SelectedNode = node;
			UIServices.Menu.ShowContextMenu(Package.Guid, ContextMenu, m_Tree.PointToScreen(e.Location));
		}

		/// <summary>
		/// The attributes made by the editor are saved before the Transaction that holds them.
		/// </summary>
		public override void BeforeSaveDocument()
		{
			base.BeforeSaveDocument();
			foreach (CaldaTro.Common.Objects.Attribute attribute in m_NewAttributes)
				attribute.Save();
			m_NewAttributes.Clear();
		}

		public override void Release()
		{
			m_Part = null;
			base.Release();
		}
	}
}
