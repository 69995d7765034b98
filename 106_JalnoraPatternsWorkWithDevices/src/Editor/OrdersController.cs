/*
 * Edits the sort orders of a pattern data part in a tree. Each order is an "order" element.
 * Attributes picked in the attribute dialog become "attribute" children of the current node. When
 * no node is current, a new order is created and selected first, so the picked attributes always
 * have a node to go under. The extra button adds an empty order.
 */
using System;
using System.Windows.Forms;
using Jalnora.Packages.Patterns.Objects;
using Jalnora.Architecture.UI.Framework.Services;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Services;
using Jalnora.Architecture.UI.Framework.Editors;
using Jalnora.Packages.Patterns.Custom;
using Attribute = CaldaTro.Common.Objects.Attribute;

namespace Jalnora.Patterns.WorkWithDevices.Editor
{
	public class OrdersController : DataPartController
	{
		public OrdersController(PatternInstanceElement parent, IPatternElementFactory factory, BaseEditor site, string xpath, bool addRootParent) : 
			base(parent, factory, site, xpath, addRootParent)
		{
		}

		protected override string ChildName
		{
			get { return "orders"; }
		}

		protected override string ElementType
		{
			get { return "Orders"; }
		}
		
		private TreeNode AddOrder()
		{
			// The new order goes into the root nodes and becomes the selected node, so later adds
			// go to it.
			return m_TreeView.SelectedNode = this.AddNode(RootNodes, m_Factory.AddNewElement(GetParent(true), "order"));
		}
		
		private TreeNode GetCurrentOrder()
		{
			return this.GetCurrentNode() ?? this.AddOrder();
		}
		
		protected override void InternalAddElements()
		{
			AttributeVariableDialogInfo info1 = new AttributeVariableDialogInfo();
			info1.Filter = TypedObjectKind.Attribute;
			// The dialog is limited to attributes. A null or empty result adds nothing and creates
			// no order.
			System.Collections.Generic.IList<object> selected = ElderenUIServices.SelectAttributeVariable.SelectAttributeVariable(info1);
			if (selected != null && selected.Count > 0)
			{
				// The target node is fixed once before the loop, so every picked attribute goes
				// under the same node.
				TreeNode node = this.GetCurrentOrder();  
				foreach (Attribute attr in selected)
				{
					PatternInstanceElement parent = node.Tag as PatternInstanceElement;
					PatternInstanceElement newElement;
					newElement = m_Factory.AddNewElement(parent, "attribute", attr);
					// Elements are added even without a tree view; only the tree nodes depend on
					// it.
					if (m_TreeView != null)
					{
						this.AddNode(node.Nodes, newElement);
						node.Expand();
					}
				}
			}
		}

		protected override string GetExtraButtonText()
		{
			// In the button text, the ampersand makes O the keyboard mnemonic.
			return "Add &Order";
		}
		
		protected override void InternalAddExtra()
		{
			this.AddOrder();
		}
	}
}
