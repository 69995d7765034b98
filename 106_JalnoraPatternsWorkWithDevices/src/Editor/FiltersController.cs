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
	/// <summary>
	/// Tree controller for the filter part: lets the user pick attributes and adds them under the
	/// current filter node.
	/// </summary>
	public class FiltersController : DataPartController
	{
		public FiltersController(PatternInstanceElement parent, IPatternElementFactory factory, BaseEditor site, string xpath, bool addRootParent) : 
			base(parent, factory, site, xpath, addRootParent)
		{
		}

		protected override string ChildName
		{
			get { return "filter"; }
		}

		protected override string ElementType
		{
			get { return "Filter"; }
		}
		
		/// <summary>
		/// Returns the current filter node, reloading the tree when the filters parent was just
		/// created so the node refers to the new element.
		/// </summary>
		private TreeNode GetCurrentFilter()
		{
			TreeNode node = this.GetCurrentNode();
			
			if (node == null)
			{
				// En este caso el padre de los filtros se creo al crear el nuevo 
				// Filtro, debo recargar los elementos del controlador para obtener
				// la referencia al nodo correcto luego de agregar el elemento en el
				// xml del part.
				this.GetParent(true);
				// Reloading is needed after GetParent(true) adds the parent to the part's XML;
				// without it the tree still shows the old nodes and no current node is found.
				this.LoadTree(null);
				node = this.GetCurrentNode();
			}
			
			return node;
		}
		
		protected override void InternalAddElements()
		{
			AttributeVariableDialogInfo info1 = new AttributeVariableDialogInfo();
			info1.Filter = TypedObjectKind.Attribute;
			System.Collections.Generic.IList<object> selected = ElderenUIServices.SelectAttributeVariable.SelectAttributeVariable(info1);
			if (selected != null && selected.Count > 0)
			{
				TreeNode node = this.GetCurrentFilter();  
				// Each selected attribute goes under the same node picked once before the loop.
				foreach (Attribute attr in selected)
				{
					PatternInstanceElement parent = node.Tag as PatternInstanceElement;
					PatternInstanceElement newElement;
					// Si es un filtro de tipo search el hijo es un attribute sin 
					// ser el order by implicito.
					if (parent.Type == "FilterSearch")
					{
						newElement = m_Factory.AddNewElement(parent, "attribute", attr);
					}
					else
					{
						newElement = m_Factory.AddNewElement(parent, "filterAttribute", attr);
					}
					// The part XML is always updated; the tree only mirrors it when a view exists.
					if (m_TreeView != null)
					{
						this.AddNode(node.Nodes, newElement); 
						node.Expand();
					}
				}
			}
		}

	}
}
