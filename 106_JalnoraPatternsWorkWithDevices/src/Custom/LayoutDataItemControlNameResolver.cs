/*
 * Names the controls of a layout element tree and supplies the default, read-only and visibility
 * rules for a data item's control name property. The resolver methods read the element's
 * "attribute" property. The static helpers choose a base name by element type, decide whether a
 * type needs a name, and append the smallest free numeric suffix using a check supplied by the
 * caller. InternalIsReadOnly is shared, so the same test that locks a data item's name also
 * decides, in NeedControlName, whether it gets a name at all.
 */
using System;
using Jalnora.Common.Helpers;
using Jalnora.Common.Helpers.Strings;
using Jalnora.Common.Properties;
using CaldaTro.Common;
using CaldaTro.Common.CustomTypes;
using CaldaTro.Common.Helpers;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Resolvers;
using CaldaTro.Common.Services;
using CaldaTro.Common.Services.ActionsMenu.Instances;
using Jalnora.Packages.Patterns.Objects;
using Jalnora.Packages.Patterns.Specification;
using Jalnora.Patterns.WorkWithDevices.Helpers;

namespace Jalnora.Patterns.WorkWithDevices.Custom
{
	public class LayoutDataItemControlNameResolver : ControlNameResolvers,
													 IDefaultResolver,
													 IReadOnlyResolver,
													 IVisibleResolver
	{
		#region Constants
		/// <summary>
		/// Added to table base names when the table sits directly under the root "Layout" element,
		/// giving "MainTable" or "MainCanvas".
		/// </summary>
		private const string CONTROL_NAME_LAYOUT_PREFIX = "Main";
		public const string CONTROL_NAME_FORM = "Form";
		public const string CONTROL_NAME_TABLE = "Table";
		public const string CONTROL_NAME_CANVAS = "Canvas";
		#endregion

		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag properties, out object value)
		{
			return InternalGetDefaultValue(properties, out value);
		}

		/// <summary>
		/// Static so that GetBaseName can reuse the attribute-based default without an instance.
		/// </summary>
		private static bool InternalGetDefaultValue(IPropertyBag properties, out object value)
		{
			AttributeVariableReference attributeVariableReference = properties.GetPropertyValue<AttributeVariableReference>("attribute");
			return OBJ_CTRL_NAME_DefaultResolver.GetDefaultFrom(properties, attributeVariableReference, out value);
		}

		#endregion

		#region IReadOnlyResolver Members

		public bool IsReadOnly(IPropertyBag properties)
		{
			return InternalIsReadOnly(properties);
		}

		/// <summary>
		/// Returns false (editable) for user control items, for structured-type references and for
		/// references whose "AttNumDim" is not "0"; returns true otherwise, including when no
		/// attribute is set.
		/// </summary>
		private static bool InternalIsReadOnly(IPropertyBag properties)
		{
			PropertyManager propertyManager = properties as PropertyManager;
			if (propertyManager != null)
			{
				PatternInstanceElementAttributes elementAttributes = propertyManager.Owner as PatternInstanceElementAttributes;
				if (elementAttributes.Element.Type == "LayoutUCItem" || elementAttributes.Element.Type == "LayoutUCWebItem")
				{
					return false;
				}
			}

			AttributeVariableReference attributeVariableReference = properties.GetPropertyValue<AttributeVariableReference>("attribute");
			if (attributeVariableReference != null && attributeVariableReference.TypedObject != null)
			{
				if (StructureHelper.IsStructuredType(attributeVariableReference.TypedObject.Type, null))
				{
					return false;
				}

				PropertiesObject propertiesObject = PropertiesObject.GetFrom(attributeVariableReference.TypedObject);
				if (propertiesObject != null)
				{
					string attNumDim = propertiesObject.GetPropertyValue<string>("AttNumDim");

					// Compared as text: any value other than the string "0" makes the name
					// editable.
					if (attNumDim != "0")
					{
						return false;
					}
				}
			}
			return true;
		}

		#endregion

		#region IVisibleResolver Members

		public bool IsVisible(IPropertyBag properties)
		{
			AttributeVariableReference attributeVariableReference = properties.GetPropertyValue<AttributeVariableReference>("attribute");
			// Visible when no reference is set or when the reference is not an attribute.
			return attributeVariableReference == null || !attributeVariableReference.IsAttribute;
		}

		#endregion

		#region Static Members

		/// <summary>
		/// Containers, grids, tabs and user controls need a name; data and simple grid items need
		/// one only when their name is editable; hyperlinks, horizontal rules and unknown types do
		/// not.
		/// </summary>
		public static bool NeedControlName(PatternInstanceElement control)
		{
			switch (control.Type)
			{
				case "LayoutActionGroup":
				case "LayoutActionGroupBlock":
				case "LayoutActionItem":
				case "LayoutAllContent":
				case "LayoutContentPlaceHolder":
				case "LayoutComponent":
				case "LayoutEmbeddedPage":
				case "LayoutErrorViewer":
				case "LayoutGrid":
				case "LayoutGroup":
				case "LayoutHtml":
				case "LayoutImage":
				case "LayoutOneContent":
				case "LayoutSearch":
				case "LayoutSection":
				case "LayoutSimpleGrid":
				case "LayoutTab":
				case "LayoutTabItem":
				case "LayoutTable":
				case "LayoutNamedTable":
				case "LayoutTextblock":
				case "LayoutUCItem":
				case "LayoutUCWebItem":
					return true;

				case "LayoutDataItem":
				case "LayoutSimpleGridItem":
					return InternalIsReadOnly(control.Attributes) == false;

				case "LayoutHorizontalRule":
				case "LayoutHyperLink":
					return false;

				default:
					return false;

			}
		}

		private static string ControlNameProperty(PatternInstanceElement control)
		{
			// Tab items keep their name in "itemControlName" and every other type in
			// "controlName"; GetControlName and SetControlName both use this choice.
			return control.Type == "LayoutTabItem" ? "itemControlName" : "controlName";
		}

		public static string GetControlName(PatternInstanceElement control)
		{
			return control.Attributes.GetPropertyValue<string>(ControlNameProperty(control));
		}

		public static void SetControlName(PatternInstanceElement control, string controlName)
		{
			control.Attributes.SetPropertyValue(ControlNameProperty(control), controlName);
		}

		/// <summary>
		/// Gives the unnumbered name stem for each element type; an HTML element uses its
		/// "formType" value and unknown types get an empty string.
		/// </summary>
		public static string GetBaseName(PatternInstanceElement control)
		{
			switch (control.Type)
			{
				case "LayoutActionGroup":
				case "LayoutActionGroupBlock":
					return "ActionGroup";

				case "LayoutActionItem":
				{
					return GetBaseNameFromEvent(control) ?? "Button";
				}

				case "LayoutAllContent":
					return "Sections";

				case "LayoutContentPlaceHolder":
					return "ContHolder";

				case "LayoutComponent":
					return "Component";

				case "LayoutErrorViewer":
					return "ErrorViewer";

				case "LayoutEmbeddedPage":
					return "EmbPage";

				case "LayoutGrid":
				case "LayoutSimpleGrid":
					return "Grid";

				case "LayoutGroup":
					return "Group";

				case "LayoutHtml":
					return control.Attributes.GetPropertyValue<string>("formType");

				case "LayoutImage":
					return "Image";
				
				case "LayoutOneContent":
					return "Section";

				case "LayoutSearch":
					return "Search";

				case "LayoutSection":
					return "Section";

				case "LayoutTab":
					return "Tab";

				case "LayoutTabItem":
					return "TabPage";

				case "LayoutTable":
				case "LayoutNamedTable":
					{
						bool isCanvas = LayoutReferenceHelper.IsCanvasElement(control);
						// A canvas table directly under "Layout" becomes "MainCanvas", while a
						// nested plain table becomes "Table".
						string baseName = control.Parent.Type == "Layout" ? CONTROL_NAME_LAYOUT_PREFIX : "";
						return baseName + (isCanvas ? CONTROL_NAME_CANVAS : CONTROL_NAME_TABLE);
					}

				case "LayoutTextblock":
					return "Textblock";

				case "LayoutUCItem":
				case "LayoutUCWebItem":
				{
					string propertyName = control.Type == "LayoutUCItem" ? "controlType" : "gxControlType";
					// User control items read their id from "controlType" and web items from
					// "gxControlType"; an unregistered id falls back to "UserControl".
					CaldaTro.Common.Services.ControlDefinition ucDef = CaldaTro.Common.Services.CalroRaServices.UserControlsManager.GetControlInfoById(control.Attributes.GetPropertyValue<int>(propertyName));
					return ucDef != null ? ucDef.Name : "UserControl";
				}

				case "LayoutDataItem":
				case "LayoutSimpleGridItem":
				{
					object attributeDefaultName;
					// The return value is ignored; a null or empty default falls back to "Data".
					InternalGetDefaultValue(control.Attributes, out attributeDefaultName);
					if (!string.IsNullOrEmpty((string)attributeDefaultName))
						return (string)attributeDefaultName;
					else
						return "Data";
				}

				default:
					return "";

			}
		}

		/// <summary>
		/// Uses the click event's key with invalid name characters removed; returns null when there
		/// is no key or nothing remains, so callers fall back to "Button".
		/// </summary>
		private static string GetBaseNameFromEvent(PatternInstanceElement control)
		{
			GxEventReference actionEvent = control.Attributes.GetPropertyValue<GxEventReference>("onClickEvent");
			if (actionEvent != null && !string.IsNullOrEmpty(actionEvent.Key))
			{
				string baseName = NameValidator.RemoveInvalid(actionEvent.Key);
				if (!string.IsNullOrEmpty(baseName))
				{
					return baseName;
				}
			}
			return null;
		}

		public static string GetDefaultControlName(PatternInstanceElement control, Func<string, bool> nameExists)
		{			
			// For a grid, numbering starts at 1: with "Grid1" taken, "Grid1" fails and "Grid2" is
			// returned. A root table first tries the bare "MainTable".
			return GetUniqueControlName(GetBaseName(control), nameExists, FirstWithoutIndex(control) ? 0 : 1);
		}

		/// <summary>
		/// Types whose first name carries no number: root-level tables, all-content, search, and
		/// action items named after their event.
		/// </summary>
		private static bool FirstWithoutIndex(PatternInstanceElement control)
		{
			if (LayoutReferenceHelper.IsTableElement(control) && control.Parent.Type == "Layout")
			{
				return true;
			}
			if (control.Type == "LayoutAllContent" || control.Type == "LayoutSearch")
			{
				return true;
			}
			if (control.Type == "LayoutActionItem" && GetBaseNameFromEvent(control) != null)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// n = 0 tries the bare base name, then counting continues at 1, 2 and so on; the loop ends
		/// only when nameExists returns false for some candidate.
		/// </summary>
		public static string GetUniqueControlName(string baseName, Func<string, bool> nameExists, int n)
		{
			while (true)
			{
				string controlName = baseName + (n == 0 ? string.Empty : n.ToString());
				if (!nameExists(controlName))
				{
					return controlName;
				}
				n++;
			}
		}
		#endregion

	}
}
