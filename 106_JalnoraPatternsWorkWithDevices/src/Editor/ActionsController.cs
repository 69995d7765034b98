/*
 * Manages the "actions" children of a pattern element in a tree-based part editor. InsertAction
 * asks for a name, finds the Actions element around the tree selection, reuses or creates the
 * named action and adds a tree node for it. GoToEvent starts from a layout action item and makes
 * sure the referenced action exists, creating the panel's actions element too if needed. It then
 * moves the site to that action's event, either by opening the document or by setting the site's
 * position.
 */
using System;
using System.Windows.Forms;
using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Architecture.UI.Framework.Editors;
using Jalnora.Common.Collections;
using Jalnora.Architecture.UI.Framework.Services;
using Jalnora.Packages.Patterns.Custom;
using Jalnora.Packages.Patterns.Editor;
using Jalnora.Packages.Patterns.Objects;
using Jalnora.Patterns.WorkWithDevices.Editor.Virtuals;
using Jalnora.Patterns.WorkWithDevices.Helpers;
using Jalnora.Patterns.WorkWithDevices.Parts;
using Jalnora.Patterns.WorkWithDevices.Resources;

namespace Jalnora.Patterns.WorkWithDevices.Editor
{
	public class ActionsController : DataPartController
	{
		public ActionsController(PatternInstanceElement parent, IPatternElementFactory factory, BaseEditor site, string xpath)
			: base(parent, factory, site, xpath, true)
		{
		}

		protected override string ChildName
		{
			get
			{
				return "actions";
			}
		}

		protected override string ElementType
		{
			get
			{
				return "Actions";
			}
		}

		protected override void InternalAddElements()
		{
			InsertAction();
		}

		/// <summary>
		/// Walks up from the selected node to the first ancestor tagged with an Actions element and
		/// returns that element with its child nodes. With no such ancestor, the nodes fall back to
		/// RootNodes and the element comes from GetParent(true). With no tree view, the nodes are
		/// null, so callers add no node.
		/// </summary>
		private PatternInstanceElement GetCurrentActions(out TreeNodeCollection actionsNodes)
		{
			if (m_TreeView == null)
			{
				actionsNodes = null;
			}
			else
			{

				for (TreeNode node = m_TreeView.SelectedNode; node != null; node = node.Parent)
				{
					PatternInstanceElement pie = node.Tag as PatternInstanceElement;

					if (pie != null && pie.Type == "Actions")
					{
						actionsNodes = node.Nodes;
						return pie;
					}
				}
				actionsNodes = RootNodes;
			}
			return GetParent(true);
		}

		public string InsertAction()
		{
			using (PickName dlg = new PickName(Strings.WriteActionName))
			{
				dlg.StartPosition = FormStartPosition.CenterParent;
				if (dlg.ShowDialog() == DialogResult.OK)
				{
					TreeNodeCollection actionNodes;
					PatternInstanceElement actions = GetCurrentActions(out actionNodes);

					PatternInstanceElement action = null;
					// Matching an existing name reuses that element rather than creating a second
					// one with the same name, but the node is still added below.
					foreach (PatternInstanceElement thisAction in actions.Children)
					{
						if (thisAction.Attributes.GetPropertyValue("name").Equals(dlg.ItemName))
						{
							action = thisAction;
							break;
						}
					}
					if (action == null)
					{
						action = m_Factory.AddNewElement(actions, "action");
						action.Attributes.SetPropertyValue("name", dlg.ItemName);
					}

					if (m_TreeView != null && actionNodes != null)
					{
						AddNode(actionNodes, action);
					}
					// The entered name is returned; a cancelled dialog yields null.
					return dlg.ItemName;
				}
			}
			return null;
		}

		protected override bool ShowInTree(PatternInstanceElement child)
		{
			return true;
		}

		protected override bool ValidTypeToInsert(string type)
		{
			return type == "Actions";
		}

		public bool GoToEvent(PatternInstanceElement action)
		{
			// Only LayoutActionItem elements navigate; null or any other type returns false
			// without changing anything.
			if (action == null || action.Type != "LayoutActionItem")
			{
				return false;
			}
			string actionName = action.Attributes.GetPropertyValueString("actionElement");
			PatternInstanceElement actionElement = LayoutReferenceHelper.GetAction(action);
			// When the referenced action is missing, it is created under the panel's actions
			// element, so navigation always has a target.
			if (actionElement == null)
			{
				PatternInstanceElement panelElement = LayoutReferenceHelper.GetPanelElement(action);
				PatternInstanceElement actions = panelElement.SelectSingleElement("actions");
				if (actions == null)
				{
					actions = m_Factory.AddNewElement(panelElement, "actions");
				}
				actionElement = m_Factory.AddNewElement(actions, "action");
				actionElement.Attributes.SetPropertyValue("name", actionName);
			}

			// The fragment path is the quoted action name, e.g. an action named Save gives 'Save'.
			string fragmentPath = string.Format("'{0}'", actionName);
			// A site that is not positionable gets no navigation, yet the method still returns
			// true.
			if (m_Site is IPositionable)
			{
				PatternInstanceElement panelElement = LayoutReferenceHelper.GetPanelElement(action);
				PatternElementEventPosition position = new PatternElementEventPosition(panelElement, fragmentPath);
				position.SetPart(typeof(VirtualEventsPart).GUID);
				// A fragment editor site opens the document at the events part with this position,
				// while other positionable sites just move to it.
				if (m_Site is PatternFragmentEditor)
				{
					UIServices.DocumentManager.OpenDocument(m_Site.Document.Object, Jalnora.Architecture.UI.Framework.Services.OpenDocumentOptions.ObjectVersionPart(position.Part, position));
				}
				else
				{
					(m_Site as IPositionable).CurrentPosition = position;
				}
			}
			return true;
		}
	}
}
