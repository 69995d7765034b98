/*
 * Provides static helpers that navigate and query the layout tree of a pattern instance. Some
 * climb parent links to the enclosing layout, panel or grid, find controls by controlName, and
 * resolve the attribute or variable a control is bound to, down to a structure member. Others keep
 * one "gridData" child per grid name under each panel, and the gridData methods do nothing for
 * web-layout panels. The BaseControlProperties pair maps a control's property bag to the
 * same-named control in the best-matching sibling layout configuration. That result is cached in
 * ScopedValuesCache, and resolver caches of compatible configurations are invalidated. The rest
 * classify element types, map the environment's main mobile platform to a display name, derive a
 * layout guid, and choose an icon and caption.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Image = System.Drawing.Image;
using System.Linq;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Language.Parser;
using Jalnora.Common.Collections;
using Jalnora.Common.Helpers;
using Jalnora.Common.Helpers.GDI;
using Jalnora.Common.Helpers.Guids;
using Jalnora.Common.Properties;
using CaldaTro.Common;
using CaldaTro.Common.CustomTypes;
using CaldaTro.Common.Entities;
using CaldaTro.Common.Helpers;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Resolvers;
using CaldaTro.Common.Services;
using CaldaTro.Common.Commands;
using Jalnora.Packages.Patterns.Objects;
using Jalnora.Packages.Patterns.UI.Editor;
using CaldaTro.UI.Resources;
using Jalnora.Udm.Framework;

namespace Jalnora.Patterns.WorkWithDevices.Helpers
{
	internal static partial class LayoutReferenceHelper
	{
		public static PatternInstanceElement GetGridData(PatternInstanceElement panelElement, string controlName)
		{
			if (WebLayoutHandler.IsWebLayout(panelElement))
				return null;
			return panelElement.SelectSingleElement(string.Format("{0}[@{1} = '{2}']", "gridData", "name", controlName));
		}

		/// <summary>
		/// Climbs to the enclosing panel and returns the grid's gridData, appending a new one named
		/// after the grid when none exists. The result is null only when there is no panel or the
		/// panel is a web layout.
		/// </summary>
		public static PatternInstanceElement GetGridData(PatternInstanceElement layoutGridItem)
		{
			PatternInstanceElement panelElement = GetPanelElement(layoutGridItem);
			if (panelElement == null || WebLayoutHandler.IsWebLayout(panelElement))
				return null;
			string controlName = layoutGridItem.Attributes.GetPropertyValue<string>("controlName");
			// A grid without controlName is looked up under "", so all unnamed grids in a panel
			// share one gridData.
			if (controlName == null)
				controlName = "";
			PatternInstanceElement gridData = GetGridData(panelElement, controlName);
			if (gridData == null)
			{
				gridData = panelElement.Children.AddNewElement("gridData");
				gridData.Attributes.SilentSetPropertyValue("name", (controlName ?? ""));
			}
			return gridData;
		}

		/// <summary>
		/// Carries a grid's gridData from its previous name to its new name. Any gridData already
		/// under the new name is discarded first so only one remains for that name.
		/// </summary>
		public static void OnGridRename(PatternInstanceElement layoutGridItem, string previousControlName, string controlName)
		{
			PatternInstanceElement panelElement = GetPanelElement(layoutGridItem);
			if (panelElement == null || WebLayoutHandler.IsWebLayout(panelElement))
				return;
			PatternInstanceElement gridData;
			gridData = GetGridData(panelElement, controlName);
			if (gridData != null)
				panelElement.Children.RemoveElement(gridData);
			PatternInstanceElement previousGridData = null;
			if (previousControlName == null)
				previousControlName = "";
			gridData = GetGridData(panelElement, previousControlName);
			if (gridData != null)
			{
				// If another grid in the panel still uses the old name, the data is copied so both
				// grids keep an entry. Otherwise the old element is renamed in place.
				if (GetControls(panelElement, "grid", previousControlName).Any())
					previousGridData = InstanceEditorClipboard.CopyElement(panelElement, gridData);
				else
					previousGridData = gridData;
			}
			if (previousGridData == null)
				previousGridData = panelElement.Children.AddNewElement("gridData");
			// An empty new name clears the name property instead of storing "".
			if (string.IsNullOrEmpty(controlName))
				previousGridData.Attributes.SilentResetProperty("name");
			else
				previousGridData.Attributes.SilentSetPropertyValue("name", controlName);

			// If the panel's last child is a different element whose name (null read as "") equals
			// the new name, that trailing duplicate is removed.
			PatternInstanceElement last = panelElement.Children[panelElement.Children.Count - 1];
			if (last != previousGridData)
			{
				if ((last.Attributes.GetPropertyValue<string>("name") ?? "") == (controlName ?? ""))
					panelElement.Children.RemoveElement(last);
			}
		}

		/// <summary>
		/// Starts from the bound data type. For a collection or structured type with a field
		/// specifier, it resolves the member through the GxML parser. For example, variable
		/// Customer with specifier Name is looked up as "&amp;Customer.Name". It falls back to the
		/// data type itself when there is no specifier or no member resolves.
		/// </summary>
		public static ITypedObject GetBaseOnDataType(PatternInstanceElement controlElement)
		{
			ITypedObject dataType = GetDataType(controlElement);
			if (dataType != null)
			{
				if (dataType.IsCollection || CaldaTro.Common.Helpers.StructureHelper.IsStructuredType(dataType.Type))
				{
					// Grids keep their specifier in selectionFlagFieldSpecifier, matching the
					// selectionFlag property GetDataType reads for them.
					string fieldSpecifier = controlElement.Attributes.GetPropertyValueString(controlElement.Type == "LayoutGrid" ? "selectionFlagFieldSpecifier" : "fieldSpecifier");
					if (!string.IsNullOrEmpty(fieldSpecifier))
					{
						ParserInfo info = WorkWithDevicesSources.GetParserInfoForElement(controlElement, ParserType.GxML);
						string name = string.Format("&{0}.{1}", dataType.Name, fieldSpecifier);
						ITypedObject structureMember = SdtItemObjectDefaultResolver.GetMember(info, name) as ITypedObject;
						if (structureMember != null)
							return structureMember;
					}
				}
			}
			return dataType;
		}

		/// <summary>
		/// Grids are bound through selectionFlag and all other controls through attribute. Returns
		/// that reference's typed object, or null when the property is unset.
		/// </summary>
		public static ITypedObject GetDataType(PatternInstanceElement controlElement)
		{
			AttributeVariableReference attributeOrVariable;
			if (controlElement.Type == "LayoutGrid")
				attributeOrVariable = controlElement.Attributes.GetPropertyValue<AttributeVariableReference>("selectionFlag");
			else
				attributeOrVariable = controlElement.Attributes.GetPropertyValue<AttributeVariableReference>("attribute");
			if (attributeOrVariable != null)
				return attributeOrVariable.TypedObject;
			return null;
		}

		/// <summary>
		/// A model attribute with the exact name wins. Otherwise a leading '&amp;' is stripped and
		/// the panel's variables are scanned by case-sensitive name, so "&amp;Count" and "Count"
		/// both find variable Count.
		/// </summary>
		public static ITypedObject GetDataTypeFromName(PatternInstanceElement panelElement, string dataName)
		{
			CaldaTro.Common.Objects.Attribute att = CaldaTro.Common.Objects.Attribute.Get(panelElement.Instance.Model, dataName);
			if (att != null)
				return att;

			// An empty name skips the variable scan and yields null.
			if (dataName.Length > 0)
			{
				if (dataName[0] == '&')
					dataName = dataName.Substring(1);
				foreach (Variable variable in WorkWithDevicesSources.GetVariables(panelElement))
					if (variable.Name == dataName)
						return variable;
			}
			return null;
		}

		/// <summary>
		/// Lazily yields every descendant under the panel's layout that defines controlName and
		/// matches it case-insensitively under the invariant culture, whatever its type. Elements
		/// lacking the property definition are skipped.
		/// </summary>
		public static IEnumerable<PatternInstanceElement> GetControlsIgnoreCase(PatternInstanceElement panelElement, string controlName)
		{
			foreach (PatternInstanceElement controlElement in panelElement.SelectElements(string.Format("{0}//*", "layout")))
			{
				if (controlElement.Attributes.ContainsPropertyDefinition("controlName"))
				{
					string aControlName = controlElement.Attributes.GetPropertyValue<string>("controlName");
					if (StringComparer.InvariantCultureIgnoreCase.Compare(controlName, aControlName) == 0)
						yield return controlElement;
				}
			}
		}

		public static IBaseCollection<PatternInstanceElement> GetControls(PatternInstanceElement panelElement, string controlElementType, string controlName)
		{
			return panelElement.SelectElements(string.Format("{0}//{1}[@{2} = '{3}']", "layout", controlElementType, "controlName", controlName));
		}

		/// <summary>
		/// True only for controls bound to a Variable, not a model attribute, whose type is a
		/// collection or structured.
		/// </summary>
		public static bool IsVariableStructuredOrCollection(PatternInstanceElement layoutItem)
		{
			Variable variable = GetDataType(layoutItem) as Variable;
			return variable != null && (variable.IsCollection || CaldaTro.Common.Helpers.StructureHelper.IsStructuredType(variable.Type));
		}

		public static bool IsVariableStructured(PatternInstanceElement layoutItem)
		{
			Variable variable = GetDataType(layoutItem) as Variable;
			return variable != null && CaldaTro.Common.Helpers.StructureHelper.IsStructuredType(variable.Type);
		}

		/// <summary>
		/// Checks the element itself first, then each parent. Returns null when no ancestor has
		/// type Layout.
		/// </summary>
		public static PatternInstanceElement GetLayoutElement(PatternInstanceElement element)
		{
			while (element != null)
			{
				if (element.Type == "Layout")
					return element;
				element = element.Parent;
			}
			return null;
		}

		/// <summary>
		/// Walks up from the element itself to the nearest List, Detail or Section, as
		/// IsPanelElement defines a panel.
		/// </summary>
		public static PatternInstanceElement GetPanelElement(PatternInstanceElement element)
		{
			while (element != null)
			{
				if (IsPanelElement(element))
					return element;
				element = element.Parent;
			}
			return null;
		}

		/// <summary>
		/// Stops at whichever comes first, so a control inside a grid yields the grid rather than
		/// its panel.
		/// </summary>
		public static PatternInstanceElement GetGridOrPanelElement(PatternInstanceElement element)
		{
			while (element != null)
			{
				if (element.Type == "LayoutGrid" || IsPanelElement(element))
					return element;
				element = element.Parent;
			}
			return null;
		}

		/// <summary>
		/// Membership test against a fixed set of type names, which includes the root "Layout" type
		/// itself.
		/// </summary>
		public static bool IsLayoutElement(PatternInstanceElement element)
		{
			return element.Type == "LayoutActionBar" ||
					element.Type == "LayoutActionGroupBlock" ||
					element.Type == "LayoutActionItem" ||
					element.Type == "LayoutAllContent" ||
					element.Type == "LayoutBaseTableItem" ||
					element.Type == "LayoutContentPlaceHolder" ||
					element.Type == "LayoutComponent" ||
					element.Type == "LayoutErrorViewer" ||
					element.Type == "LayoutEmbeddedPage" ||
					element.Type == "LayoutDataItem" ||
					element.Type == "LayoutGrid" ||
					element.Type == "LayoutGroup" ||
					element.Type == "LayoutHorizontalRule" ||
					element.Type == "LayoutHtml" ||
					element.Type == "LayoutHyperLink" ||
					element.Type == "LayoutImage" ||
					element.Type == "LayoutNamedTable" ||
					element.Type == "LayoutOneContent" ||
					element.Type == "LayoutSearch" ||
					element.Type == "LayoutSection" ||
					element.Type == "LayoutSimpleGrid" ||
					element.Type == "LayoutSimpleGridItem" ||
					element.Type == "LayoutTab" ||
					element.Type == "LayoutTabItem" ||
					element.Type == "LayoutTable" ||
					element.Type == "LayoutTableCell" ||
					element.Type == "LayoutTableRow" ||
					element.Type == "LayoutTextblock" ||
					element.Type == "LayoutUCItem" ||
					element.Type == "LayoutUCWebItem" ||
					element.Type == "Layout";
		}

		public static bool IsPanelElement(PatternInstanceElement element)
		{
			return element.Type == "List" ||
					element.Type == "Detail" ||
					element.Type == "Section";
		}

		public static bool IsTableElement(PatternInstanceElement element)
		{
			return element.Type == "LayoutTable" ||
					element.Type == "LayoutNamedTable";
		}

		/// <summary>
		/// A canvas is a table or named table whose tableType is "Absolute".
		/// </summary>
		public static bool IsCanvasElement(PatternInstanceElement element)
		{
			return IsTableElement(element) && element.Attributes.GetPropertyValue<string>("tableType") == "Absolute";
		}

		public static bool IsWebLayoutElement(PatternInstanceElement element)
		{
			return element.Type == "LayoutHtml" && element.Attributes.GetPropertyValue<string>("formType") == "Layout";
		}

		/// <summary>
		/// Also true for an element whose first child is a table, such as a wrapper around a table.
		/// </summary>
		public static bool IsContainerElement(PatternInstanceElement element)
		{
			return IsTableElement(element) || (element.Children.Count > 0 && IsTableElement(element.Children[0]));
		}

		/// <summary>
		/// True only for the exact path item → LayoutTableCell → LayoutTableRow → absolute table.
		/// Items nested deeper inside a cell are not matched.
		/// </summary>
		public static bool InsideCanvas(PatternInstanceElement tableItem)
		{
			if (tableItem != null && tableItem.Parent != null && tableItem.Parent.Type == "LayoutTableCell" && tableItem.Parent.Parent != null && tableItem.Parent.Parent.Type == "LayoutTableRow")
			{
				PatternInstanceElement table = tableItem.Parent.Parent.Parent;
				if (table != null && IsTableElement(table) && IsCanvasElement(table))
					return true;
			}
			return false;
		}

		/// <summary>
		/// A root model is replaced by the environment's target model. The environment's
		/// idMainMobilePlatform is then mapped with case-sensitive comparisons, so "IOS" gives
		/// "iOS". Unknown ids, or a missing model or environment, give null.
		/// </summary>
		public static string GetMainPlatformOS(PatternInstanceElement element)
		{
			KBModel model = element.Instance.Model;
			if ((model.Type == ModelType.Root))
				model = model.Environment.TargetModel;
			if (model != null)
			{
				GxEnvironment environment = CompileSmartDevicesCommand.GetEnvironment(model);
				if (environment != null)
				{
					string mainPlatform = environment.Properties.GetPropertyValue<string>("idMainMobilePlatform");
					if (mainPlatform != null)
					{
						if (mainPlatform.Equals("ANDROID"))
							return "Android";
						if (mainPlatform.Equals("BLACKBERRY"))
							return "Blackberry";
						if (mainPlatform.Equals("IOS"))
							return "iOS";
						if (mainPlatform.Equals("WIN8"))
							return "Win8";
						if (mainPlatform.Equals("WinPhone"))
							return "WinPhone";
					}
				}
			}
			return null;
		}

		/// <summary>
		/// Normalizes the bag to the element carrying controlName. Rows and tab items record their
		/// index and use their parent's attributes, and a cell uses its first child's attributes.
		/// It then collects the configurations of layouts under the layout's parent. It fails when
		/// the current layout has no configuration or is the only one, and otherwise returns the
		/// others in map.
		/// </summary>
		private static bool GetMap_BaseControlProperties(IPropertyBag properties, out string controlName, out string elementType, out int childIndex, out LayoutConfiguration currentConfiguration, out IDictionary<PatternInstanceElement, LayoutConfiguration> map)
		{
			controlName = null;
			elementType = null;
			childIndex = -1;
			currentConfiguration = null;
			map = null;

			PropertyManager manager;
			PatternInstanceElementAttributes attributes;

			manager = properties as PropertyManager;
			if (manager == null)
				return false;
			attributes = manager.Owner as PatternInstanceElementAttributes;
			if (attributes == null)
				return false;

			elementType = attributes.Element.Type;
			if (elementType == "LayoutTableRow" || elementType == "LayoutTabItem")
			{
				// For example, the third row gives childIndex 2, later used to pick the third row
				// of the same-named table in the other layout.
				childIndex = attributes.Element.Parent.Children.IndexOf(attributes.Element);
				attributes = attributes.Element.Parent.Attributes;
			}
			else if (elementType == "LayoutTableCell")
			{
				// An empty cell has no control to identify it, so there is nothing to map.
				if (attributes.Element.Children.Count == 0)
					return false;
				attributes = attributes.Element.Children[0].Attributes;
			}

			PatternInstanceElement layoutElement = GetLayoutElement(attributes.Element);
			IDictionary<PatternInstanceElement, LayoutConfiguration> configurations = LayoutConfiguration.CollectLayoutConfigurations(null, layoutElement.Parent);
			if (!configurations.TryGetValue(layoutElement, out currentConfiguration) || currentConfiguration == null || configurations.Count == 1)
				return false;

			// Copies before removing the current layout so the collected dictionary is left
			// untouched.
			map = new Dictionary<PatternInstanceElement, LayoutConfiguration>(configurations);
			map.Remove(layoutElement);

			controlName = attributes.GetPropertyValue<string>("controlName");
			return true;
		}

		/// <summary>
		/// Reverses the normalization inside another layout. The first descendant whose controlName
		/// matches case-insensitively yields the row or tab at childIndex, its enclosing cell, or
		/// its own attributes. When the index is out of range or the element is not in a cell, the
		/// loop stops at that first match and returns null.
		/// </summary>
		private static IPropertyBag GetPropBag_BaseControlProperties(PatternInstanceElement layoutElement, string controlName, string elementType, int childIndex)
		{
			IPropertyBag subject;
			foreach (PatternInstanceElement element in layoutElement.SelectElements(".//*"))
			{
				if (element.Attributes.ContainsPropertyDefinition("controlName"))
				{
					string name =  element.Attributes.GetPropertyValue<string>("controlName");
					if (StringComparer.InvariantCultureIgnoreCase.Compare(controlName, name) == 0)
					{
						if (elementType == "LayoutTableRow" || elementType == "LayoutTabItem")
						{
							if (childIndex < 0 || childIndex >= element.Children.Count)
								break;
							subject = element.Children[childIndex].Attributes;
						}
						else if (elementType == "LayoutTableCell")
						{
							if (element.Parent == null || element.Parent.Type != "LayoutTableCell")
								break;
							subject = element.Parent.Attributes;
						}
						else
						{
							subject = element.Attributes;
						}
						return subject;
					}
				}
			}
			return null;
		}

		/// <summary>
		/// Checks ScopedValuesCache first. On a miss it picks the best-matching other
		/// configuration, with both GetBestMatch flags false, and fetches the counterpart control's
		/// bag there.
		/// </summary>
		public static IPropertyBag GetBaseControlProperties(IPropertyBag properties)
		{
			IPropertyBag subject;
			if (ScopedValuesCache.TryGetValue(properties, "BaseControlProperties", out subject))
				return subject;

			string controlName;
			string elementType;
			int childIndex;
			LayoutConfiguration configuration;
			IDictionary<PatternInstanceElement, LayoutConfiguration> map;
			if (GetMap_BaseControlProperties(properties, out controlName, out elementType, out childIndex, out configuration, out map))
			{
				LayoutConfiguration bestMatch = configuration.GetBestMatch(map.Values, false, false);
				if (bestMatch != null)
					subject = GetPropBag_BaseControlProperties(bestMatch.Element, controlName, elementType, childIndex);
			}
			// A null result is cached too, so a failed lookup is not repeated while the cached
			// value lasts.
			ScopedValuesCache.SetValue(properties, "BaseControlProperties", subject);
			return subject;
		}
		/// <summary>
		/// Leaves this bag's own cache entry alone. Instead it invalidates the ResolversCache entry
		/// of the counterpart bag in every other configuration that IsCompatible with the current
		/// one.
		/// </summary>
		public static void InvalidateCache_BaseControlProperties(IPropertyBag properties)
		{
			string controlName;
			string elementType;
			int childIndex;
			LayoutConfiguration configuration;
			IDictionary<PatternInstanceElement, LayoutConfiguration> map;
			if (!GetMap_BaseControlProperties(properties, out controlName, out elementType, out childIndex, out configuration, out map))
				return;

			foreach (LayoutConfiguration c in map.Values)
			{
				if (configuration.IsCompatible(c))
				{
					IPropertyBag subject = GetPropBag_BaseControlProperties(c.Element, controlName, elementType, childIndex);
					if (subject != null)
						ResolversCache.Instance.InvalidateCache(subject);
				}
			}
		}
		/// <summary>
		/// Data items and simple grid items read the int id from ControlType, UC items from
		/// controlType, and web UC items from gxControlType. Grids look up a definition by the
		/// string form of ControlType. A MissingControlDefinition is returned as null, the same as
		/// no definition.
		/// </summary>
		public static ControlDefinition GetUserControlDefinition(PatternInstanceElement elem)
		{
			ControlDefinition definition = null;
			if (elem.Type == "LayoutDataItem" || elem.Type == "LayoutSimpleGridItem")
			{
				int controlType = elem.Attributes.GetPropertyValue<int>("ControlType");
				definition = CalroRaServices.UserControlsManager.GetControlInfoById(controlType);
			}
			else if (elem.Type == "LayoutUCItem")
			{
				int controlType = elem.Attributes.GetPropertyValue<int>("controlType");
				definition = CalroRaServices.UserControlsManager.GetControlInfoById(controlType);
			}
			else if (elem.Type == "LayoutUCWebItem")
			{
				int controlType = elem.Attributes.GetPropertyValue<int>("gxControlType");
				definition = CalroRaServices.UserControlsManager.GetControlInfoById(controlType);
			}
			else if (elem.Type == "LayoutGrid")
			{
				StringValue controlType = elem.Attributes.GetPropertyValue<StringValue>("ControlType");
				definition = CalroRaServices.UserControlsManager.GetDefinition(controlType.ToString());
			}
			if (definition != null && !(definition is MissingControlDefinition))
				return definition;
			return null;
		}

		/// <summary>
		/// Passes GuidHelper.Create the concatenation of Platform, Orientation and Type, with
		/// Guid.Empty as the first argument. Null pieces concatenate as "". The overload below
		/// builds the same string from a LayoutElement, so both give the same text for the same
		/// values.
		/// </summary>
		public static string GetLayoutGuid(PatternInstanceElement layoutElement)
		{
			string platform = layoutElement.Attributes.GetPropertyValue<string>("Platform");
			string orientation = layoutElement.Attributes.GetPropertyValue<string>("Orientation");
			string type = layoutElement.Attributes.GetPropertyValue<string>("Type");
			return GuidHelper.Create(Guid.Empty, platform + orientation + type, false).ToString();
		}

		public static string GetLayoutGuid(LayoutElement layoutElement)
		{
			return GuidHelper.Create(Guid.Empty, layoutElement.Platform + layoutElement.Orientation + layoutElement.Type, false).ToString();
		}

		/// <summary>
		/// Icons are checked in priority order: a canvas table, then a web-layout HTML part, then a
		/// grid on a web layout, then the element specification's own icon.
		/// </summary>
		public static Image GetElementImage(PatternInstanceElement element)
		{
			if (IsCanvasElement(element))
				return GdiHelper.ToBitmap(CaldaTro.UI.Resources.Images.Canvas);
			else if (IsWebLayoutElement(element))
				return GdiHelper.ToBitmap(CaldaTro.Common.Resources.Images.LayoutPart);
			else if (element.Type == "LayoutGrid" && WebLayoutHandler.IsWebLayout(element))
				return GdiHelper.ToBitmap(CaldaTro.UI.Resources.Images.FreeStyleGrid);
			return GdiHelper.ToBitmap(element.Specification.Icon);
		}
		/// <summary>
		/// Both item types read the attribute property. A structured binding with a field specifier
		/// is shown as "&amp;Customer.Address" for variable Customer and specifier Address.
		/// Anything else shows the element's caption.
		/// </summary>
		public static string GetElementText(PatternInstanceElement element)
		{
			if (element.Type == "LayoutDataItem" || element.Type == "LayoutSimpleGridItem")
			{
				string attributePropertyName = element.Type == "LayoutDataItem" ? "attribute" : "attribute";
				AttributeVariableReference attributeOrVariable = element.Attributes.GetPropertyValue<AttributeVariableReference>(attributePropertyName);
				ITypedObject dataType = attributeOrVariable == null ? null : attributeOrVariable.TypedObject;
				if (dataType != null)
				{
					if (CaldaTro.Common.Helpers.StructureHelper.IsStructuredType(dataType.Type))
					{
						string fieldSpecifier = element.Attributes.GetPropertyValueString("fieldSpecifier");
						if (!string.IsNullOrEmpty(fieldSpecifier))
							return string.Format("&{0}.{1}", dataType.Name, fieldSpecifier);
					}
				}
			}
			return element.Caption;
		}
	}
}
