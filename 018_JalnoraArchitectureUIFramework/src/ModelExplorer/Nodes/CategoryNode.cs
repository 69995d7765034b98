/*
 * Shows a category as a model-explorer node whose children are its member categories and objects.
 * ReloadNodes makes the category visit this node, and each visitor callback wraps the member in a
 * CategoryNode or ObjectNode and adds it through Nodes; the base class's re-entrancy guard makes
 * those adds land in the list being rebuilt, which is then sorted by Text. Delete hides the
 * category from the tree and saves it, and the default action opens it.
 */
using System;
using System.Collections.Generic;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.UI.Framework.Services;
using Jalnora.Architecture.UI.Framework.Commands;
using Jalnora.Architecture.UI.Framework.Controls;
using Jalnora.Architecture.UI.Framework.Resources;
using Jalnora.Common.Collections;
using Jalnora.Common.Framework.Commands;
using Jalnora.Architecture.UI.Framework.CommandManager;


namespace Jalnora.Architecture.UI.Framework.ModelExplorer.Nodes
{
	public class CategoryNode : AbstractNode, ICategoriesVisitor, IObjectList
	{
		private KBCategory m_Category;
		/// <summary>
		/// Returned as the package identifier in GetContextMenu.
		/// </summary>
		Guid coreGuid = new Guid("98121D96-A7D8-468b-9310-B1F468F812AE");
		public CategoryNode(KBCategory category)
		{
			m_Category = category;
			Text = category.Name;
			SelectedIcon = Jalnora.Architecture.Common.Resources.Icons.Category;
			UnselectedIcon = Jalnora.Architecture.Common.Resources.Icons.Category;
		}

		/// <summary>
		/// Claims Delete, enabling it with the remove message text; other commands go to the base,
		/// which reports them as not handled.
		/// </summary>
		public override bool QueryState(CommandKey cmdKey, CommandData commandData, ref CommandStatus state)
		{
			if (cmdKey == CommandKeys.Core.Delete)
			{
				state.Text = Resources.Messages.MMRemove;
				state.Enable();
				return true;
			}
			return base.QueryState(cmdKey, commandData, ref state);
		}

		/// <summary>
		/// Delete does not remove the category: it clears ShowInModelTree and returns the result of
		/// saving the category.
		/// </summary>
		public override bool Exec(CommandKey cmdKey, CommandData commandData)
		{
			if (cmdKey == CommandKeys.Core.Delete)
			{
				m_Category.ShowInModelTree = false;
				return UIServices.Objects.Save(m_Category);
			}

			return base.Exec(cmdKey, commandData);
		}

		/// <summary>
		/// Accept calls VisitCategory and VisitObject, which add through Nodes; during a reload
		/// that is the same list as nodes, so the sort orders the added children by Text.
		/// </summary>
		protected override void ReloadNodes(List<IModelTreeNode> nodes)
		{
			m_Category.Accept(this);
			nodes.Sort();
		}

		/// <summary>
		/// Checks AllMembers directly instead of reading Nodes, so this answer does not start a
		/// rebuild of the child nodes.
		/// </summary>
		public override bool HasChildren
		{
			get
			{
				return !m_Category.AllMembers.IsEmpty<KBObject>();
			}
		}

		#region AbstractNode members

		public override object Data
		{
			get
			{
				return m_Category;
			}
		}

		/// <summary>
		/// Always offers a context menu, the fixed key from coreGuid's package.
		/// </summary>
		public override bool GetContextMenu(out Guid package, out string key)
		{
			package = coreGuid;
			key = "CategoryViewContext";
			return true;
		}

		public override CommandKey DefaultActionCommand
		{
			get { return CommandKeys.Core.OpenSelectedObject; }
		}

		/// <summary>
		/// Opens the category itself at its current version.
		/// </summary>
		public override void DoDefaultAction()
		{
			UIServices.Objects.Open(m_Category, OpenDocumentOptions.CurrentVersion);
		}

		#endregion

		#region IObjectList Members

		public IEnumerable<Jalnora.Architecture.Common.Objects.KBObject> GetObjects()
		{
			return m_Category.AllMembers;
		}

		#endregion

		#region ICategoriesVisitor members

		public void VisitCategory(KBCategory category)
		{
			CategoryNode node = new CategoryNode(category);
			Nodes.Add(node);
		}

		public void VisitObject(KBObject obj, KBCategory.MemberType memberType)
		{
			ObjectNode node = new ObjectNode(obj);
			Nodes.Add(node);
		}

		#endregion
	}
}
