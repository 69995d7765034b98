/*
 * Controls the read-only setting of a layout data item: its default ("True", "False" or "Auto"),
 * which values are valid, whether the property is locked, and whether it is shown. Web layouts use
 * WebCondition1 for the first three and WebCondition2 for visibility. Other layouts decide from
 * the "attribute" reference and the layout's Type mode. In each shown case the chosen default
 * passes IsValid, so changes to one method need matching changes in the others.
 */
using System;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Helpers;
using Jalnora.Common.Properties;
using CaldaTro.Common.CustomTypes;
using CaldaTro.Common.Objects;
using Jalnora.Packages.Patterns.Objects;
using Jalnora.Patterns.WorkWithDevices.Helpers;
using CaldaTro.Common;

namespace Jalnora.Patterns.WorkWithDevices.Custom
{
	public class LayoutDataItemReadonlyResolver : IReadOnlyResolver, IDefaultResolver, IValidResolver, IVisibleResolver
	{
		/// <summary>
		/// True for an attribute in a WebPanel, or for an untyped SDT document unless it is an
		/// attribute of a Transaction. When true, the default is "True", only "True" is valid, and
		/// the property is read-only.
		/// </summary>
		private static bool WebCondition1(PatternInstanceElement element)
		{
			AttributeVariableReference attributeReference = element.Attributes.GetPropertyValue<AttributeVariableReference>("attribute");
			if (attributeReference != null && attributeReference.IsAttribute && ((KBObject)element.Instance.OwnerObject).Type == ObjClass.WebPanel)
			{
				return true;
			}
			
			if (attributeReference != null && attributeReference.TypedObject != null && attributeReference.TypedObject.Type == eDBType.GX_SDTDocument_NoTyped)
			{
				if(!attributeReference.IsAttribute || ((KBObject)element.Instance.OwnerObject).Type != ObjClass.Transaction)
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Uses the same untyped SDT document test as WebCondition1, and is also true for variables
		/// in a Transaction and for a ControlType of 1. When true, IsVisible hides the property on
		/// web layouts.
		/// </summary>
		private static bool WebCondition2(PatternInstanceElement element)
		{
			AttributeVariableReference attributeReference = element.Attributes.GetPropertyValue<AttributeVariableReference>("attribute");
			if (attributeReference != null && attributeReference.IsVariable && ((KBObject)element.Instance.OwnerObject).Type == ObjClass.Transaction)
			{
				return true;
			}
			if (attributeReference != null && attributeReference.TypedObject != null && attributeReference.TypedObject.Type == eDBType.GX_SDTDocument_NoTyped)
			{
				if (!attributeReference.IsAttribute || ((KBObject)element.Instance.OwnerObject).Type != ObjClass.Transaction)
				{
					return true;
				}
			}
			// A ControlType of 1 alone hides the property, whatever the attribute reference holds.
			int controlType = element.Attributes.GetPropertyValue<int>("ControlType");
			if (controlType == 1)
			{
				return true;
			}

			return false;
		}

		#region IDefaultResolver Members
		public bool GetDefaultValue(IPropertyBag properties, out object value)
		{
			PatternInstanceElement layoutDataItem = LayoutDataItemFieldSpecifierResolver.GetLayoutElement(properties);
			if (WebLayoutHandler.IsWebLayout(layoutDataItem))
			{
				if (WebCondition1(layoutDataItem))
				{
					value = "True";
				}
				else
				{
					value = "False";
				}

				return true;
			}
            
			AttributeVariableReference avr = properties.GetPropertyValue<AttributeVariableReference>("attribute");
			if (avr != null)
			{
				//SDTs are readonly
				if (avr.IsVariable && avr.TypedObject != null && avr.TypedObject.Type == eDBType.GX_SDT)
				{
					value = "True";
					return true;
				}

				//Variables are readonly in non-transaction patterns
				PatternInstance pInstance = layoutDataItem.Instance as PatternInstance;
				// Because of this check, the variable branch further down applies only when the
				// instance is not a PatternInstance or has no KBObject.
				if (pInstance != null && pInstance.KBObject != null && avr.IsVariable)
				{
					value = "True";
					return true;
				}

				PatternInstanceElement layout = LayoutReferenceHelper.GetLayoutElement(layoutDataItem);
				if (layout != null)
				{
					// The layout type is read from the data item, not from the layout element
					// found above.
					string strLayoutType = TableLayoutHelper.GetLayoutType(layoutDataItem);
					//In a grid, everything is read only
					if (strLayoutType == "LayoutGrid")
					{
						value = "True";
						return true;
					}

					//Variables (Parameters) are always updateable (forms param modes)
					if (avr.IsVariable)
					{
						value = "False";
						return true;
					}

					string strLayoutMode = layout.Attributes.GetPropertyValue<string>("Type");
					// Each mode maps to a default: "Any Mode" gives "Auto", "Edit" gives "False",
					// and any other mode, such as "View", gives "True".
					if (strLayoutMode == "Any Mode")
					{
						value = "Auto";
					}
					else if (strLayoutMode == "Edit")
					{
						// "True" is invalid
						value = "False";
					}
					else
					{
						value = "True";
					}
					
					return true;
				}
			}

			// Reached when there is no attribute reference or no layout element; returning false
			// means no default is supplied.
			value = null;
			return false;
		}

		public string[] GetDependencies()
		{
			return null;
		}
		#endregion

		#region IValidResolver Members
		public bool IsValid(IPropertyBag properties, object value)
		{
			PatternInstanceElement layoutDataItem = LayoutDataItemFieldSpecifierResolver.GetLayoutElement(properties);
			if (WebLayoutHandler.IsWebLayout(layoutDataItem))
			{
				if (WebCondition1(layoutDataItem))
				{
					return "True".Equals(value);
				}
				else
				{
					return !"Auto".Equals(value);
				}
			}

			// For a variable or a missing reference, any value except "Auto" is valid. For an
			// attribute, "True" is always valid, and the other values depend on the layout mode.
			AttributeVariableReference avr = properties.GetPropertyValue<AttributeVariableReference>("attribute");

			//Parameters are always updateable (forms param modes)
			if (avr == null || avr.IsVariable)
				return !"Auto".Equals(value);

			if ("True".Equals(value))
				return true;

			PatternInstanceElement layout = LayoutReferenceHelper.GetLayoutElement(layoutDataItem);
			if (layout != null)
			{
				string strLayoutMode = layout.Attributes.GetPropertyValue<string>("Type");
				if (strLayoutMode == "Any Mode")
				{
					return "Auto".Equals(value);
				}
				else if (strLayoutMode == "Edit")
				{
					return "False".Equals(value);
				}
				// A mode other than "Any Mode" or "Edit" accepts only "True", which was already
				// accepted above.
				return false;
			}

			return true;
		}
		#endregion

		#region IReadOnlyResolver Members
		public bool IsReadOnly(IPropertyBag properties)
		{
			PatternInstanceElement layoutDataItem = LayoutDataItemFieldSpecifierResolver.GetLayoutElement(properties);
			if (WebLayoutHandler.IsWebLayout(layoutDataItem))
			{
				return WebCondition1(layoutDataItem);
			}
			AttributeVariableReference avr = properties.GetPropertyValue<AttributeVariableReference>("attribute");

			//Parameters are never readonly
			if (avr == null || avr.IsVariable)
				return false;

			PatternInstanceElement layout = LayoutReferenceHelper.GetLayoutElement(layoutDataItem);
			// An attribute is read-only when no layout is found or the layout's Type is "View".
			return layout == null || "View".Equals(layout.Attributes.GetPropertyValue<string>("Type"));
		}
		#endregion


		#region IVisibleResolver Members

		public bool IsVisible(IPropertyBag properties)
		{
			PatternInstanceElement layoutDataItem = LayoutDataItemFieldSpecifierResolver.GetLayoutElement(properties);
			if (WebLayoutHandler.IsWebLayout(layoutDataItem))
			{
				return !WebCondition2(layoutDataItem);
			}
			return true;

		}
		#endregion
	}
}
