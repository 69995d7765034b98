/*
 * Describes how an editor tree built over a grid element is shown and edited: which elements
 * appear under which nodes, how they are captioned, what the context-menu entries say, and how new
 * order or attribute nodes are created. Subclasses supply only the first level under the root
 * through GetRootChildren. Below that level, elements of the order, break-by, search and filter
 * types expose their own children, and every other type is a leaf. Adding an attribute opens a
 * selection dialog and creates one child per chosen object. Adding an order first asks for a name;
 * cancelling either dialog creates nothing and returns null.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

using Jalnora.Architecture.UI.Framework.Services;
using Jalnora.Common.Controls.Dialogs;
using CaldaTro.Common.CustomTypes;
using Jalnora.Packages.Patterns.Custom;
using Jalnora.Packages.Patterns.Objects;
using Jalnora.Packages.Patterns.Specification;
using Jalnora.Patterns.WorkWithDevices.Resources;

namespace Jalnora.Patterns.WorkWithDevices.Editor
{
	public abstract class FilterTreeDescriptor : ITreeDescriptor
	{
		/// <summary>
		/// Root grid element given at construction. GetChildren compares against it by reference to
		/// decide when to delegate to GetRootChildren, and it is also passed to the attribute
		/// dialog.
		/// </summary>
		PatternInstanceElement m_RootElement;

		/// <summary>
		/// Returns the first tree level under the root; GetChildren always passes m_RootElement as
		/// root.
		/// </summary>
		protected abstract IEnumerable<PatternInstanceElement> GetRootChildren(IPatternElementFactory factory, PatternInstanceElement root);

		public FilterTreeDescriptor(PatternInstanceElement elem)
		{
			m_RootElement = elem;
		}

		public PatternInstanceElement TreeRootElement
		{
			get { return m_RootElement; }
		}

		public string TreeRootChildName
		{
			get { return null; }
		}

		public string GetCaption(PatternInstanceElement elem)
		{
			// Elements of type FilterAttributes get a fixed caption instead of their own.
			if (elem.Type == "FilterAttributes")
				return "Advanced Search";
			else
				return elem.Caption;
		}

		public IEnumerable<PatternInstanceElement> GetChildren(IPatternElementFactory factory, PatternInstanceElement elem)
		{
			// Only the exact root instance takes the subclass path. Because this is an iterator,
			// nothing runs until the caller enumerates the result.
			if (elem == m_RootElement)
			{
				var childs = GetRootChildren(factory, m_RootElement);
				foreach (var child in childs)
					yield return child;
			}
			else if (IsValidType(elem.Type))
			{
				// Types listed in IsValidType show their stored children; any other type yields an
				// empty sequence and so becomes a leaf.
				foreach (var child in elem.Children)
					yield return child;
			}
		}

		private bool IsValidType(string type)
		{
			return type == PatternDefinition.OrdersTypeName ||
				type == PatternDefinition.OrderTypeName ||
				type == PatternDefinition.OrderAttTypeName ||
				type == PatternDefinition.BreakByTypeName ||
				type == PatternDefinition.BreakByAttTypeName ||
				type == PatternDefinition.FilterSearchName ||
				type == PatternDefinition.FilterSearchAttName ||
				type == PatternDefinition.FilterAttributesTypeName ||
				type == PatternDefinition.FilterAttributeTypeName;
		}

		public bool ValidLayoutType(string type)
		{
			return true;
		}

		public string GetExtraType(PatternInstanceElement selectedElement)
		{
			// Only item-level types count as extra types: an order, or an attribute under an
			// order, break-by, search or filter. Containers such as orders or break-by return
			// null.
			if (selectedElement.Type == PatternDefinition.OrderTypeName ||
				selectedElement.Type == PatternDefinition.OrderAttTypeName ||
				selectedElement.Type == PatternDefinition.BreakByAttTypeName ||
				selectedElement.Type == PatternDefinition.FilterSearchAttName ||
				selectedElement.Type == PatternDefinition.FilterAttributeTypeName)
				return selectedElement.Type;
			else
				return null;
		}

		public string GetExtraTypeChildName(string elemType)
		{
			switch (elemType)
			{
				case PatternDefinition.OrderTypeName:
					return PatternDefinition.OrderName;
				case PatternDefinition.OrderAttTypeName:
					return PatternDefinition.OrderAttName;
				case PatternDefinition.BreakByAttTypeName:
					// Break-by and search attributes reuse the order attribute child name, so
					// AddNewElement handles all three the same way.
					return PatternDefinition.OrderAttName;
				case PatternDefinition.FilterSearchAttName:
					return PatternDefinition.OrderAttName;
				case PatternDefinition.FilterAttributeTypeName:
					return PatternDefinition.FilterAttribute;
			}
			return null;
		}

		public PatternInstanceElement GetExtraTypeParent(string elemType, PatternInstanceElement parent)
		{
			// For every type, the parent used for extra types is the selected element's own
			// parent.
			return parent.Parent;
		}

		public string GetContextMenuItemText(SpecificationType specType)
		{
			// The four attribute types share one menu label; other types show their specification
			// name.
			if (specType.Name == PatternDefinition.OrderAttTypeName
				|| specType.Name == PatternDefinition.BreakByAttTypeName
				|| specType.Name == PatternDefinition.FilterSearchAttName
				|| specType.Name == PatternDefinition.FilterAttributeTypeName)
				return "Attribute";

			return specType.Name;
		}

		public PatternInstanceElement AddNewElement(IPatternElementFactory factory, PatternInstanceElement parent, string childName)
		{
			if (childName == PatternDefinition.OrderAttName
				|| childName == PatternDefinition.OrderAttName
				|| childName == PatternDefinition.OrderAttName
				|| childName == PatternDefinition.FilterAttribute)
			{
				// Attribute-like children go through the attribute picker, limited to attributes
				// or variables, and each chosen object is wrapped in an
				// AttributeReferenceOrVariable.
				return AddNewAttribute(factory, parent, childName, Strings.InsertAttVarTitle, TypedObjectKind.AttributeOrVariable, p => new AttributeReferenceOrVariable(p));
			}
			else if (childName == PatternDefinition.OrderName)
			{
				using (PickName pickName = new PickName(Strings.WriteOrderName))
				{
					// The element is created only when the name dialog returns OK; otherwise
					// control falls through to return null.
					if (pickName.ShowDialog(UIServices.Environment.MainWindow) == DialogResult.OK)
					{
						var newElem = factory.AddNewElement(parent, childName);
						newElem.Attributes.SetPropertyValue(PatternDefinition.OrderNameProp, pickName.ItemName);

						return newElem;
					}
				}
			}

			return null;
		}

		private PatternInstanceElement AddNewAttribute(IPatternElementFactory factory, PatternInstanceElement parent, string childName, string title, TypedObjectKind filter, Func<CaldaTro.Common.ITypedObject, object> createPropValue)
		{
			IEnumerable typedObjects;
			// The title comes from the caller and the action text from the parent type. A false
			// return creates nothing.
			if (AttributeVariableHelper.SelectAttVarDomDialog(m_RootElement, title, GetAttDialogAction(parent, childName), filter, out typedObjects))
			{
				PatternInstanceElement ret = null;
				// One child is created per selected object, in selection order, and the first one
				// is returned; an empty selection therefore also yields null.
				foreach (CaldaTro.Common.ITypedObject obj in typedObjects)
				{
					var newElem = factory.AddNewElement(parent, childName);
					newElem.Attributes.SetPropertyValue(PatternDefinition.AttributeProp, createPropValue(obj));
					if (ret == null)
						ret = newElem;
				}
				return ret;
			}

			return null;
		}

		private string GetAttDialogAction(PatternInstanceElement parent, string childName)
		{
			switch (childName)
			{
				// For order attributes the action text depends on the parent container. For
				// example, a parent of type FilterSearchName gives InsertSearchAttribute.
				case PatternDefinition.OrderAttName:
					switch (parent.Type)
					{
						case PatternDefinition.OrderTypeName: return Strings.InsertOrderAttribute;
						case PatternDefinition.FilterSearchName: return Strings.InsertSearchAttribute;
						case PatternDefinition.BreakByTypeName: return Strings.InsertBreakByAttribute;
					}
					return String.Empty;
				case PatternDefinition.FilterAttribute:
					return Strings.InsertFilterAttribute;
			}

			return String.Empty;
		}

		/// <summary>
		/// The tree is never read-only.
		/// </summary>
		public bool ReadOnly
		{
			get { return false; }
		}
	}
}
