/*
 * Turns a pattern instance's element tree into XML metadata by overriding the base serializer's
 * BeginElement, EndElement and GetElementCount hooks, and rewrites each element's generated XML
 * once its children are done. BeginElement sets up state before any children are written: the
 * valid data providers and used attributes for the instance, the layout configuration map for a
 * panel, the current configuration for each layout, and a pushed TableLayout for each table.
 * EndElement then adds data providers, variables, rules, actions built from the panel events,
 * default grid actions, table bounds and user control properties, and renames or drops attributes.
 * Collections that descendants fill and the panel's own end consumes live in a PanelData keyed by
 * the panel element's path, which is dropped once the panel ends. Static entry points build a live
 * preview helper and load or validate panel events.
 */
namespace Jalnora.Patterns.WorkWithDevices.Helpers
{
	using System;
	using System.Collections.Generic;
	using System.Drawing;
	using System.IO;
	using System.Linq;
	using System.Xml;
	using Jalnora.Architecture.Common.Services;
	using Jalnora.Architecture.Language.Parser;
	using Jalnora.Common.Helpers.IO;
	using Jalnora.Common.Helpers.Structure;
	using Jalnora.Common.Helpers.UI;
	using Jalnora.Common.Location;
	using Jalnora.Common.Properties;
	using Jalnora.Common.Structure.RequestQueues;
	using CaldaTro.Common.AST;
	using CaldaTro.Common;
	using CaldaTro.Common.CustomTypes;
	using CaldaTro.Common.Helpers;
	using CaldaTro.Common.Objects;
	using CaldaTro.Common.Parser;
	using CaldaTro.Common.Parts;
	using CaldaTro.Common.Services;
	using Jalnora.Packages.Patterns.Objects;
	using Jalnora.Patterns.SmartDevices.Common;
	using Jalnora.Patterns.WorkWithDevices.Custom;
	using Jalnora.Patterns.WorkWithDevices.Editor;
	using Jalnora.Patterns.WorkWithDevices.Parts;
	using System.Windows.Forms;
	using Jalnora.Patterns.WorkWithDevices.Data;
	using Jalnora.Architecture.Common.Objects;
	using System.Globalization;
	using Jalnora.Udm.Framework.References;
	using Jalnora.Udm.Framework;

	class SerializationHelper : SDSerializationHelper
	{
		/// <summary>
		/// Spec document of one data provider, plus the grid control name when the provider was
		/// added from a grid element; IncludeNameOfGeneratedDataProvider uses that name to find the
		/// grid's gridData element.
		/// </summary>
		private class DataProviderInfo
		{
			public XmlDocument Document;
			public string GridName;
		}

		#region Panel Data

		/// <summary>
		/// Per-panel state, filled while the panel's descendants end and read when the panel itself
		/// ends, after which RemovePanelData drops it.
		/// </summary>
		private class PanelData
		{
			/// <summary>
			/// Data provider name to its spec; the value is null when no spec document was found,
			/// so AddDataProvider does not repeat the lookup.
			/// </summary>
			public Dictionary<string, DataProviderInfo> ExtraData = new Dictionary<string, DataProviderInfo>();
			/// <summary>
			/// Normalized variable names referenced by the panel's metadata; passed to every
			/// normalization of parameters and variables and to the variables list.
			/// </summary>
			public HashSet<string> UsedVariables = new HashSet<string>();
			/// <summary>
			/// Lower-cased control name to the first XML element registered with it by
			/// NormalizeControlName; control events written as control.event are matched against
			/// these keys.
			/// </summary>
			public IDictionary<string, XmlElement> ControlNameSet = new Dictionary<string, XmlElement>();
			/// <summary>
			/// Lower-cased event name to every XML element that refers to it through AddUsedEvent.
			/// </summary>
			public IDictionary<string, IList<XmlElement>> UsedEvents = new Dictionary<string, IList<XmlElement>>();
			/// <summary>
			/// Grid XML elements whose default action is unset or the default marker; the panel end
			/// gives them a generated GridSelect action.
			/// </summary>
			public IList<XmlElement> GridDefaultActionNeeded = new List<XmlElement>();
			/// <summary>
			/// Grid XML elements whose showSelector may be set to No when the panel ends.
			/// </summary>
			public IList<XmlElement> GridShowSelectorToCheck = new List<XmlElement>();
			/// <summary>
			/// Grid names used as forEachGrid by actions that run for selected lines; compared
			/// ignoring case.
			/// </summary>
			public HashSet<string> GridShowSelectorUsed = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
		}

		/// <summary>
		/// Reference type used when the used attributes are saved as external references at the end
		/// of the instance.
		/// </summary>
		const ReferenceType DATAPROVIDER_ATTRIBUTE_REFTYPE = ReferenceType.UsedBy;

		/// <summary>
		/// Layout element to its configuration tree, built at panel begin and cleared at panel end;
		/// null when the panel has no configurations.
		/// </summary>
		IDictionary<PatternInstanceElement, LayoutConfiguration> m_NeededLayoutMap;
		/// <summary>
		/// Leaf configurations of the layout last counted by GetElementCount; each layout
		/// BeginElement advances it.
		/// </summary>
		IEnumerator<LayoutConfiguration> m_LayoutConfigurationEnum;
		/// <summary>
		/// Configuration applied to the layout being serialized; null when none is active, which
		/// also means no row height platform defaults.
		/// </summary>
		LayoutConfiguration m_LayoutCurrentConfiguration;
		/// <summary>
		/// Data provider names accepted by AddDataProvider; null until the instance element begins,
		/// and while null AddDataProvider does nothing.
		/// </summary>
		HashSet<string> m_ValidDataProviders;
		/// <summary>
		/// Attribute names collected while data provider metadata is generated; turned into
		/// references when the instance ends.
		/// </summary>
		HashSet<string> m_UsedAttributes;
		/// <summary>
		/// Set only by GetPatternSerializeationHelper; in that mode the attribute references are
		/// not saved and events load without showing errors or validating subroutines.
		/// </summary>
		bool LivePreview;

		/// <summary>
		/// Set to false when a panel's events text cannot be loaded; nothing sets it back to true.
		/// </summary>
		bool m_Success = true;
		/// <summary>
		/// PanelData by panel element path.
		/// </summary>
		Dictionary<string, PanelData> m_PanelData = new Dictionary<string, PanelData>();
		/// <summary>
		/// One TableLayout per open table element: pushed at table begin, peeked by its rows and
		/// cells, popped at table end, so nested tables always read the innermost one.
		/// </summary>
		Stack<TableLayout> m_TableLayouts = new Stack<TableLayout>();

		#endregion

		#region Construction

		internal SerializationHelper(PatternInstance instance, IDictionary<string, object> outputData)
			: base(instance, outputData)
		{
			// FixUserControlProperties adds one mapping for each user control and platform it
			// meets.
			UserControls = new HashSet<UserControlsMapping>();
		}

		#endregion

		#region Overriden Serialization methods and helpers

		/// <summary>
		/// False once any panel's events failed to load during this serialization.
		/// </summary>
		public bool Success
		{
			get { return m_Success; }
		}

		// The metadata's element and attribute names (the XML written from the instance).
		const string ELEM_LAYOUT = "layout";
		const string ELEM_DATA = "data";
		const string ELEM_ACTION = LayoutReferenceHelper.ELEM_ACTION;
		const string ELEM_EXTERNAL_OBJECT = "externalObject";
		const string ATTR_NAME = "name";
		const string ATTR_ACTION_TYPE = "actionType";
		const string ATTR_DATAPROVIDER = "dataProvider";

		/// <summary>
		/// Attribute names for the sums of fixed row heights and column widths, written only on
		/// tables that are not canvas tables.
		/// </summary>
		const string TABLE_FIXED_WIDTH_SUM_DIP_ATTRIBUTE = "FixedWidthSum";
		const string TABLE_FIXED_HEIGHT_SUM_DIP_ATTRIBUTE = "FixedHeightSum";

		/// <summary>
		/// Solo devuelve algo para el layout explícito
		/// </summary>
		public override int GetElementCount(PatternInstanceElement element)
		{
			// For a layout element with a configuration, the count is the number of its leaf
			// configurations, and their enumerator is kept so each following layout BeginElement
			// takes the next one. For example, three leaves return 3 and the next three layout
			// begins receive them in order; past the end the current configuration becomes null. A
			// zero count leaves the enumerator null.
			if (element.Type == LayoutReferenceHelper.ELEM_LAYOUT)
			{
				// Cleared first so a layout without a configuration never reuses the enumerator of
				// an earlier layout.
				m_LayoutConfigurationEnum = null;
				LayoutConfiguration config;
				if (m_NeededLayoutMap != null &&
					m_NeededLayoutMap.TryGetValue(element, out config))
				{
					var configurations = config.GetLeafConfigurations(true);
					int total = configurations.Count();
					if (total > 0)
						m_LayoutConfigurationEnum = configurations.GetEnumerator();

					return total;
				}
			}
			return base.GetElementCount(element);

		}
		public HashSet<UserControlsMapping> UserControls { get; private set; }
		/// <summary>
		/// Finds the panel that owns the element and returns its PanelData, creating it on first
		/// use. An element outside any panel gets a new throwaway PanelData, so anything stored
		/// through it is not kept.
		/// </summary>
		private PanelData GetPanelData(PatternInstanceElement element)
		{
			var pEl = LayoutReferenceHelper.GetPanelElement(element);
			if (pEl == null)
				return new PanelData();
			var elemPath = pEl.Path;
			PanelData data;
			if (!m_PanelData.TryGetValue(elemPath, out data))
				m_PanelData[elemPath] = data = new PanelData();
			return data;
		}
		private Dictionary<string, DataProviderInfo> GetExtraData(PatternInstanceElement element)
		{
			return GetPanelData(element).ExtraData;
		}

		private HashSet<string> GetUsedVariables(PatternInstanceElement element)
		{
			return GetPanelData(element).UsedVariables;
		}

		private IDictionary<string, XmlElement> GetControlNameSet(PatternInstanceElement element)
		{
			return GetPanelData(element).ControlNameSet;
		}

		private IDictionary<string, IList<XmlElement>> GetUsedEvents(PatternInstanceElement element)
		{
			return GetPanelData(element).UsedEvents;
		}

		private IList<XmlElement> GetGridDefaultActionNeeded(PatternInstanceElement element)
		{
			return GetPanelData(element).GridDefaultActionNeeded;
		}

		private IList<XmlElement> GetGridShowSelectorToCheck(PatternInstanceElement element)
		{
			return GetPanelData(element).GridShowSelectorToCheck;
		}

		private HashSet<string> GetGridShowSelectorUsed(PatternInstanceElement element)
		{
			return GetPanelData(element).GridShowSelectorUsed;
		}
		/// <summary>
		/// Removes the entry keyed by this element's own path, so it only drops data when called
		/// with the panel element itself.
		/// </summary>
		private void RemovePanelData(PatternInstanceElement element)
		{
			m_PanelData.Remove(element.Path);
		}

		/// <summary>
		/// Reshapes an element's XML after its children have been written. The order matters: data
		/// providers, rules and variables collected from descendants are consumed before the panel
		/// data is removed, default grid actions are added before event actions are written, and
		/// the show selector check runs after the actions exist because it reads their forEachGrid
		/// attributes.
		/// </summary>
		public override void EndElement(PatternInstanceElement element, XmlElement xmlElement)
		{
			// Names defined by the generated data provider metadata; AddVariablesList later
			// receives the same set so these are treated as already defined.
			HashSet<string> definedVariables = new HashSet<string>();

			IncludeNameOfGeneratedDataProvider(element, xmlElement, definedVariables);

			if (LayoutReferenceHelper.IsPanelElement(element))
			{
				var usedVariables = GetUsedVariables(element);
				// Rules receive the spec documents of the panel's data providers, skipping
				// providers whose spec was not found.
				RulesSerializationHelper.AddRules(element, xmlElement, usedVariables, GetExtraData(element).Values.Where(d => d != null).Select(d => d.Document));
				AddExtraParameters(element, xmlElement, usedVariables, GetExtraData(element));
			}

			AddDefaultAction(element, xmlElement);

			WriteActionElementCode(element, xmlElement);

			SetNonUsedGridShowSelectorToNo(element, xmlElement);

			AddVariablesList(element, xmlElement, definedVariables);

			// Everything that reads the panel's collected state runs above this line; the state is
			// released here.
			if (LayoutReferenceHelper.IsPanelElement(element))
				RemovePanelData(element);

			InstantiateLayouts(element, xmlElement);
			// Table bounds must run while the table's TableLayout is still on the stack; the table
			// branch pops it.
			AddTableBoundsCalculations(element, xmlElement);
			// Descendants end before their panel, so their control names are registered before the
			// panel writes its control events.
			NormalizeControlName(element, xmlElement);

			// We should not add the references in the panels for 2 reasons:
			//  1 - External references to model objects are saved in the xmlElement of the panel, but we do not instantiate the elements that create these external references
			//  2 - The external references that we do not instantiate can reference objects in the extra document of the panels and so this produce references to external documents which is a huge problem
			if (LayoutReferenceHelper.IsPanelElement(element))
				AddElementReferences(element, pd => pd.Name != "events");
			else
				AddElementReferences(element, null);

			// Drops a fixed set of attributes for a few element types; other types are left
			// untouched.
			RemoveWebLayoutProperties(element.Type, xmlElement);

			if (element.Type == "LayoutUCItem")
			{
				FixUserControlProperties(element, xmlElement);
			}
			else if (element.Type == "LayoutDataItem")
			{
				// The attribute property is normalized against the model, with the panel's used
				// variables passed along.
				ActionSerializationHelper.NormalizeProperty(xmlElement, "attribute", GetModel(element), GetUsedVariables(element));
				FixUserControlProperties(element, xmlElement);
			}
			else if (element.Type == "LayoutGrid")
			{
				ActionSerializationHelper.NormalizeProperty(xmlElement, "collection", GetModel(element), GetUsedVariables(element));
				FixUserControlProperties(element, xmlElement);
				FixGridNamedLayoutDefault(element, xmlElement);
			}
			else if (element.Type == "LayoutTabItem")
			{
				RenameAttribute(xmlElement, "itemClass", "class");
				RenameAttribute(xmlElement, "itemVisible", "visible");
			}
			else if (element.Type == "LayoutOneContent" || element.Type == "LayoutComponent")
			{
				// The raw parameters attribute is replaced by a parameters child element built
				// from the parsed expression.
				xmlElement.RemoveAttribute("parameters");
				AddSectionParameters(element, xmlElement);
			}
			else if (element.Type == "LayoutNamedTable")
			{
				FixTableNamedLayout(element, xmlElement);
			}
			else if (element.Type == "LayoutActionBar" || element.Type == "LayoutActionGroup")
			{
				// The items should be substituted by an action...
				while (xmlElement.ChildNodes.Count > 0 && xmlElement.ChildNodes[0].Name == "item")
				{
					// Items are processed from the front until the first child is not an item;
					// every processed item is removed whether or not it produced an action.
					var itemIntoItem = xmlElement.ChildNodes[0] as XmlElement;
					// Only an item with exactly one child yields an action; that child is moved as
					// is when it is an action element, or wrapped in a new action element
					// otherwise.
					if (itemIntoItem.ChildNodes.Count == 1)
					{
						// The action is wrapped by an management element (itemIntoItem => item with the management). We need to transform first the 
						// item into action... making the management the children of it.
						var originalAction = (XmlElement)itemIntoItem.ChildNodes[0];
						itemIntoItem.RemoveChild(originalAction);

						XmlElement action;
						if (originalAction.Name == "action")
						{
							// Reusing the original action element...
							xmlElement.AppendChild(originalAction);
						}
						else
						{
							// A new action is created when there is not a management associated...
							action = xmlElement.OwnerDocument.CreateElement("action");
							xmlElement.AppendChild(action);
							action.AppendChild(originalAction);
						}

						// Setting the position and placement settings into the action element...
						string settingValue = itemIntoItem.GetAttribute("position");
						originalAction.SetAttribute("position", settingValue);
						if (settingValue == Custom.LayoutActionGroupItemPositionTypeConverter.Default)
						{
							settingValue = itemIntoItem.GetAttribute("priority");
							originalAction.SetAttribute("priority", settingValue);
						}
						else if (settingValue == Custom.LayoutActionGroupItemPositionTypeConverter.Custom)
						{
							settingValue = itemIntoItem.GetAttribute("hAlign");
							originalAction.SetAttribute("hAlign", settingValue);
							settingValue = itemIntoItem.GetAttribute("vAlign");
							originalAction.SetAttribute("vAlign", settingValue);
						}
					}

					// The item is always deleted...
					xmlElement.RemoveChild(xmlElement.ChildNodes[0]);
				}

				if (element.Type == "LayoutActionBar")
				{
					xmlElement.SetAttribute("controlType", "Bar");
				}
			}
			else if (element.Type == LayoutReferenceHelper.ELEM_LAYOUT)
			{
				// We apply the configuration as appropiate...
				if (m_LayoutCurrentConfiguration != null)
					m_LayoutCurrentConfiguration.SetConfigurationToXml(xmlElement, GetTargetPlatform() == null);
				// The class comes from the form class property of the layout's first child
				// element.
				string cssClass = element.Children[0].Attributes.GetPropertyValueString(LayoutReferenceHelper.PROP_FORM_CLASS);
				xmlElement.SetAttribute("class", cssClass);
			}
			else if (LayoutReferenceHelper.IsPanelElement(element))
			{
				// Panel end resets the layout state so the next panel starts with no
				// configurations.
				m_NeededLayoutMap = null;
				m_LayoutConfigurationEnum = null;
				m_LayoutCurrentConfiguration = null;
			}
			else if (element.Type == "Instance" && !LivePreview)
			{
				// We guarantee that all the referenced objects will be included as used into the panel...
				var references = new List<EntityReferenceTo>();
				// Each collected attribute name that resolves to an attribute in the model becomes
				// one reference; unknown names are skipped, and nothing is saved when none
				// resolve.
				foreach (string attributeName in m_UsedAttributes)
				{
					CaldaTro.Common.Objects.Attribute attribute = CaldaTro.Common.Objects.Attribute.Get(element.Instance.Model, attributeName);
					if (attribute != null)
						references.Add(new EntityReferenceTo(new EntityKey(ObjClass.Attribute, attribute.Id), 1, DATAPROVIDER_ATTRIBUTE_REFTYPE));
				}

				if (references.Count > 0)
					KBObjectHelper.SaveExternalReferences(element.Instance.OwnerObject, references, DATAPROVIDER_ATTRIBUTE_REFTYPE);

				// Cleared so no more attributes are collected after the instance ends.
				m_UsedAttributes = null;
			}
		}

		/// <summary>
		/// Removes per-type attributes listed below; an element of any other type keeps all its
		/// attributes.
		/// </summary>
		private void RemoveWebLayoutProperties(string type, XmlElement xmlElement)
		{
			if (type == "LayoutTableCell")
			{
				RemoveAttributes(xmlElement, "cellControlName", "cellClass");
			}
			else if (type == "LayoutTab")
			{
				RemoveAttributes(xmlElement, "historyManagement");
			}
			else if (type == "LayoutComponent")
			{
				RemoveAttributes(xmlElement, "webObject");
			}
			else if (type == "LayoutDataItem")
			{
				RemoveAttributes(xmlElement, "ReturnOnClick", "WebUserControlProperties");
			}
			else if (type == "LayoutActionGroup")
			{
				RemoveAttributes(xmlElement, "class");
			}
			else if (type == "GridData")
			{
				RemoveAttributes(xmlElement, "ordersWebProperty");
			}
		}

		/// <summary>
		/// Addes the extra parameters to the dataproviders use by the panel. This is necessary because
		/// the named layouts of the extras dataprovider are not converted to web layouts...
		/// </summary>
		private void AddExtraParameters(PatternInstanceElement element, XmlElement xmlElement, HashSet<string> usedVariables, Dictionary<string, DataProviderInfo> extraData)
		{
			// For each data provider that has a matching data child in the panel, appends a
			// parameters element to that child: a deep copy of the panel's own parameters when
			// present, otherwise a new empty one. Then one parameter per variable listed under the
			// spec's ExtraParms is added with input access, its name normalized against the
			// panel's used variables.
			foreach (var item in extraData)
			{
				string dataProvider = item.Key;
				var dataElement = xmlElement.SelectSingleNode(string.Format("{0}[@{1}='{2}']", ELEM_DATA, ATTR_DATAPROVIDER, dataProvider));
				if (dataElement != null)
				{
					var existingParameters = xmlElement.SelectSingleNode("parameters") as XmlElement;
					if (existingParameters == null)
						existingParameters = xmlElement.OwnerDocument.CreateElement("parameters");
					else
						existingParameters = existingParameters.CloneNode(true) as XmlElement;

					dataElement.AppendChild(existingParameters);
					foreach (XmlNode variableName in item.Value.Document.SelectNodes("SdtSpec/ExtraParms/Parm/Variable/VarName"))
					{
						XmlElement param = xmlElement.OwnerDocument.CreateElement("parameter");
						string changedVarName = ActionSerializationHelper.NormalizeParameterName(variableName.InnerText, GetModel(element), usedVariables);
						param.SetAttribute("name", changedVarName);
						param.SetAttribute("accessor", InterfaceMetadataHelper.GetParameterAccessor(RuleDefinition.ParameterAccess.In));

						existingParameters.AppendChild(param);
					}
				}
			}
		}

		/// <summary>
		/// Fix the layout name of a named layout.
		/// If the layout name is empty, the default layoutname will be set
		/// </summary>
		/// <param name="element"></param>
		/// <param name="xmlElement"></param>
		private void FixTableNamedLayout(PatternInstanceElement element, XmlElement xmlElement)
		{
			string layoutName = xmlElement.GetAttribute(LayoutReferenceHelper.ATTR_LAYOUT_NAME);
			if (string.IsNullOrEmpty(layoutName))
			{
				layoutName = PatternTableHelper.GetTableGridLayoutName(element);
				xmlElement.SetAttribute(LayoutReferenceHelper.ATTR_LAYOUT_NAME, layoutName);
			}
		}

		/// <summary>
		/// The default table name is always written, replacing any existing value.
		/// </summary>
		private void FixGridNamedLayoutDefault(PatternInstanceElement element, XmlElement xmlElement)
		{
			string layoutName = PatternTableHelper.GetDefaultGridNamedTable(element);
			xmlElement.SetAttribute(LayoutReferenceHelper.ATTR_DEFAULT_TABLE, layoutName);
		}

		/// <summary>
		/// Only panels get a variables list; it combines the panel's variables part with the
		/// variables of each data provider spec that was found, skipping providers stored as null.
		/// </summary>
		private void AddVariablesList(PatternInstanceElement element, XmlElement xmlElement, HashSet<string> definedVariables)
		{
			if (LayoutReferenceHelper.IsPanelElement(element))
			{
				VariablesPart vpart = WorkWithDevicesSources.GetVariablesPartForPanel(element);
				var usedVariables = GetUsedVariables(element);
				XmlElement variablesElement = DataSerializationHelper.GenerateVariablesXml(vpart, xmlElement.OwnerDocument, usedVariables, definedVariables);
				foreach (var extraData in GetExtraData(element))
				{
					if (extraData.Value != null)
						DataProviderSpecFileHelper.AppendVariablesXml(vpart, extraData.Value.Document, xmlElement.OwnerDocument, extraData.Key, usedVariables, definedVariables, ref variablesElement);
				}

				if (variablesElement != null)
				{
					// The list goes before the first data element, or before the first child when
					// there is none, so it precedes the data providers.
					if (xmlElement.HasChildNodes)
					{
						var firstHandlerEl = xmlElement.SelectSingleNode(ELEM_DATA);
						xmlElement.InsertBefore(variablesElement, firstHandlerEl ?? xmlElement.FirstChild);
					}
					else
						xmlElement.AppendChild(variablesElement);
				}
			}
		}

		/// <summary>
		/// Writes the control name in normalized case and registers it for the owning panel. When
		/// two elements share a name ignoring case, the first one to end keeps the entry.
		/// </summary>
		private void NormalizeControlName(PatternInstanceElement element, XmlElement xmlElement)
		{
			string controlName = xmlElement.GetAttribute(LayoutReferenceHelper.ATTR_CONTROL_NAME);
			if (!string.IsNullOrEmpty(controlName))
			{
				// Changing to normalized name...
				xmlElement.SetAttribute(LayoutReferenceHelper.ATTR_CONTROL_NAME, Jalnora.Common.Helpers.Strings.Format.NormalizeCase(controlName));

				// Put the control name into the list of registered control names...
				var ctrlNames = GetControlNameSet(element);
				// The key is the lower case of the name as it was written, before normalization.
				controlName = controlName.ToLower();
				if (!ctrlNames.ContainsKey(controlName))
					ctrlNames.Add(controlName, xmlElement);
			}
		}

		static void RemoveAttributes(XmlElement xmlElement, params string[] names)
		{
			foreach (string name in names)
				xmlElement.RemoveAttribute(name);
		}

		/// <summary>
		/// Include the table bounds calculations
		/// </summary>
		void AddTableBoundsCalculations(PatternInstanceElement element, XmlElement xmlElement)
		{
			// The table's TableLayout was pushed by BeginElement; every value needed from it is
			// read before it is popped below.
			if (LayoutReferenceHelper.IsTableElement(element))
			{
				bool isCanvasTable = LayoutReferenceHelper.IsCanvasElement(element);

				// Setting the fixed columns widhts...
				if (!isCanvasTable)
				{
					// Sums are formatted with the invariant culture so the number text does not
					// depend on the machine locale.
					var attrHeight = xmlElement.OwnerDocument.CreateAttribute(TABLE_FIXED_HEIGHT_SUM_DIP_ATTRIBUTE);
					attrHeight.Value = m_TableLayouts.Peek().GetFixedHeightSum().ToString(CultureInfo.InvariantCulture);
					xmlElement.Attributes.Append(attrHeight);
					attrHeight = xmlElement.OwnerDocument.CreateAttribute(TABLE_FIXED_WIDTH_SUM_DIP_ATTRIBUTE);
					attrHeight.Value = m_TableLayouts.Peek().GetFixedWidthSum().ToString(CultureInfo.InvariantCulture);
					xmlElement.Attributes.Append(attrHeight);
				}

				// Setting the height based on the rowStyles and rowHeightPlatformDefaults...
				var rowHeightPlatformDefaults = m_TableLayouts.Peek().GetRowHeightPlatformDefaults();
				m_TableLayouts.Pop();
				// A height of "pd", or a percentage height when the current configuration forbids
				// percentages, is replaced by one computed from the row styles and the platform
				// default row heights. Canvas tables then have their cells regrouped into a single
				// row.
				string heightString = xmlElement.GetAttribute("height");
				bool noPercentage = m_LayoutCurrentConfiguration != null && m_LayoutCurrentConfiguration.Config_NoPercentages(element);
				bool isPercentage = heightString.TrimEnd(null).EndsWith("%");
				if (heightString == "pd" || noPercentage && isPercentage)
				{
					// A percentage here implies noPercentage was true, so the current
					// configuration is not null; the warning is only reported when a target
					// platform is set.
					if (isPercentage && GetTargetPlatform() != null)
					{
						// The platform does not support percentage related heights...
						var part = WorkWithDevicesPatternPart.GetPart<VirtualLayoutPart>(element);
						string msg = m_LayoutCurrentConfiguration.Config_NoPercentages_Message(element);
						CommonServices.Output.Add(new Jalnora.Common.Diagnostics.OutputError(msg, Jalnora.Common.Diagnostics.MessageLevel.Warning, new PatternElementPosition(part, element)));
					}

					IEnumerable<ElementStyle> rowStyles = RowStyleResolvers.GetRowHeights(element);
					ElementStyle heigthStyle = TableHeightResolvers.GetTableHeight(rowStyles, rowHeightPlatformDefaults, noPercentage);
					heightString = ElementStyleConverter.ElementStyleToString(heigthStyle);
					xmlElement.SetAttribute("height", heightString);
				}

				// Processing the table cells...
				if (isCanvasTable)
					AddTableBoundsCalculations_JoinSortCells(xmlElement);

				RemoveAttributes(xmlElement, "formClass", "rowsStyle", "columnsStyle");
			}
			else if (element.Type == "LayoutTableRow")
			{
				// A "pd" row height takes the platform default at the row's index with a dip
				// suffix; defaults {40, 60} give the second row 60dip. With no defaults or an
				// index out of range, "pd" stays.
				string rowHeightString = xmlElement.GetAttribute("rowHeight");
				if (rowHeightString == "pd")
				{
					var rowHeightPlatformDefaults = m_TableLayouts.Peek().GetRowHeightPlatformDefaults();
					if (rowHeightPlatformDefaults != null && element.Index < rowHeightPlatformDefaults.Length)
						xmlElement.SetAttribute("rowHeight", rowHeightPlatformDefaults[element.Index] + "dip");
				}
			}
			else if (element.Type == "LayoutTableCell")
			{
				// Each cell takes the next CellBounds from the innermost table's layout,
				// serialized with an empty namespace and imported as a child element; a cell with
				// no bounds left gets none.
				var serializer = new System.Xml.Serialization.XmlSerializer(typeof(CellBounds));
				var ns = new System.Xml.Serialization.XmlSerializerNamespaces();
				ns.Add("", "");

				// We generate the bounds for this cell....
				CellBounds bounds;
				if (m_TableLayouts.Peek().MoveNext(out bounds))
				{
					var boundsStream = new MemoryStream();
					serializer.Serialize(boundsStream, bounds, ns);
					boundsStream.Seek(0, SeekOrigin.Begin);
					XmlDocument xdoc = new XmlDocument();
					xdoc.Load(boundsStream);
					// The serializer writes an XML declaration first, so the bounds element is the
					// declaration's next sibling.
					xmlElement.AppendChild(xmlElement.OwnerDocument.ImportNode(xdoc.FirstChild.NextSibling, true));
				}

				// Position and z order attributes are removed from every cell, including one that
				// got no bounds.
				RemoveAttributes(xmlElement, 
					"zOrder", 
					"absX", "absRX", "absY", "absRY", "absWidth", "absRWidth", "absHeight", "absRHeight", 
					"userLeft", "userRight", "userTop", "userBottom", "userWidth", "userHeight");
			}
		}

		/// <summary>
		/// Rebuilds a canvas table: cells with more than one child node are moved, ordered by the
		/// integer z of their CellBounds, into one new row, and every original row is then removed,
		/// taking cells with at most one child with it. For example, moved cells with z 3 and 1 end
		/// up in the new row as 1 then 3.
		/// </summary>
		void AddTableBoundsCalculations_JoinSortCells(XmlElement xmlElement)
		{
			// Creating the row that should contain all cells with colspan or rowspan higher than 1...
			var orgRows = new List<XmlElement>();
			// We extract first the cells with colspan or rowspan...
			var spanCells = new List<XmlElement>(); // spanCells only contains rowSpan cells, the colSpan cells are listed into the row cell lists

			foreach (XmlElement row in xmlElement.ChildNodes)
			{
				if (row.Name == "row")
				{
					orgRows.Add(row);
					foreach (XmlElement cell in row.ChildNodes)
						if (cell.ChildNodes.Count > 1) 
						{ 
							spanCells.Add(cell);
							orgRows.Remove(cell);
							// The span attributes are dropped from the moved cells.
							RemoveAttributes(cell, "colSpan", "rowSpan");
						}
				}
			}
			var spanRow = xmlElement.OwnerDocument.CreateElement("row");

			// Sorting the span cells by z order...
			IOrderedEnumerable<XmlElement> cells = spanCells.OrderBy(cell => int.Parse(cell.SelectSingleNode("CellBounds/@z").Value));
			foreach (XmlElement cell in cells)
				spanRow.AppendChild(cell);

			// Join all new cells...
			foreach (XmlElement row in orgRows)
				xmlElement.RemoveChild(row);
			xmlElement.AppendChild(spanRow);
		}

		/// <summary>
		/// Parses the parameters property with the language engine for this element and writes one
		/// parameter element per parsed node, or one for the whole expression when it is not a
		/// collection. Nothing is added when the text is empty, fails validation, yields no
		/// parameters, or any step throws, since the exception is swallowed.
		/// </summary>
		private void AddSectionParameters(PatternInstanceElement element, XmlElement xmlElement)
		{
			ObjectParametersType parametersProperty = element.Attributes.GetPropertyValue<ObjectParametersType>("parameters");
			if (parametersProperty != null && !string.IsNullOrEmpty(parametersProperty.Data))
			{
				try
				{
					IParserEngine2 engine = CalroRaServices.Language.CreateEngine() as IParserEngine2;
					ParserInfo parserInfo = WorkWithDevicesSources.GetParserInfoForElement(element, parametersProperty.ParserType);
					if (engine.Validate(parserInfo, parametersProperty.Data))
					{
						XmlNode theParameters = xmlElement.OwnerDocument.CreateElement("parameters");
						WriteActionContext context = new WriteActionContext(true, parserInfo, GetUsedVariables(element));
						VariablesPart variableContext = WorkWithDevicesSources.GetVariablesPartForElement(element);
						var structure = ASTNodeFactory.Create(engine.Structure, element.InstancePart, variableContext, parserInfo);

						ObjectBaseCollectionNode collectionOfParams = structure as ObjectBaseCollectionNode;
						if (collectionOfParams != null)
							foreach (var node in collectionOfParams.Children)
								AddOneSectionParameter(xmlElement.OwnerDocument, theParameters, context, node);
					
						else
							AddOneSectionParameter(xmlElement.OwnerDocument, theParameters, context, structure);

						if (theParameters.ChildNodes.Count > 0)
							xmlElement.AppendChild(theParameters);
					}
				}
				catch
				{ 
				}
			}
		}

		/// <summary>
		/// Writes one parameter whose value is the node's normalized text.
		/// </summary>
		private static void AddOneSectionParameter(XmlDocument xmlDocument, XmlNode parametersXmlNode, WriteActionContext context, CaldaTro.Common.AST.AbstractNode paramNode)
		{
			string normalizedParamType = ActionSerializationHelper.GetNormalizedParameter(paramNode, context);
			var parameter = xmlDocument.CreateElement("parameter");
			parametersXmlNode.AppendChild(parameter);
			parameter.SetAttribute("value", normalizedParamType);
		}

		private static void InstantiateLayouts(PatternInstanceElement element, XmlElement xmlElement)
		{
			if (LayoutReferenceHelper.IsPanelElement(element))
			{
				foreach (XmlElement el in xmlElement.ChildNodes)
				{
					if (el.Name == ELEM_LAYOUT)
					{
						string defaultAttribute = el.GetAttribute(LayoutReferenceHelper.ATTR_LAYOUT_ORIENTATION);
						string attribute = el.GetAttribute(LayoutReferenceHelper.ATTR_LAYOUT_PLATFORM);
						string attribute2 = el.GetAttribute(LayoutReferenceHelper.ATTR_LAYOUT_TYPE);
					}
				}
			}
		}

		/// <summary>
		/// Grids only queue themselves and lose the defaultActionObject attribute; the owning panel
		/// later resolves every queued grid with one createdActions map, so two grids that resolve
		/// to the same object and level share one GridSelect action.
		/// </summary>
		private void AddDefaultAction(PatternInstanceElement element, XmlElement xmlElement)
		{
			if (element.Type == "LayoutGrid")
			{
				GxEventReference defaultValue = element.Attributes.GetPropertyValue<GxEventReference>("defaultAction");
				if (defaultValue == null || defaultValue.Key == DEFAULT_ACTION_DEFAULT)
				{
					// It should be processed in the panel processing, when all the nested grids
					// in the datasel and datasels could be updated.
					GetGridDefaultActionNeeded(element).Add(xmlElement);
				}

				xmlElement.RemoveAttribute("defaultActionObject");
			}
			else if (LayoutReferenceHelper.IsPanelElement(element))
			{
				IDictionary<string, string> createdActions = new Dictionary<string, string>();
				var usedVariables = GetUsedVariables(element);
				foreach (XmlElement gridXmlElement in GetGridDefaultActionNeeded(element))
					AddDefaultAction(element, xmlElement, gridXmlElement, createdActions, usedVariables);
			}
		}

		/// <summary>
		/// Grids queue themselves; at the panel end each queued grid whose control name is not the
		/// forEachGrid of any action running for selected lines gets showSelector set to No.
		/// Top-level actions and their nested components actions are both checked.
		/// </summary>
		void SetNonUsedGridShowSelectorToNo(PatternInstanceElement element, XmlElement xmlElement)
		{
			if (element.Type == "LayoutGrid")
			{
				GetGridShowSelectorToCheck(element).Add(xmlElement);
			}
			else if (LayoutReferenceHelper.IsPanelElement(element))
			{
				foreach (XmlElement actionElem in xmlElement.SelectNodes("actions/action"))
				{
					AddGridShowSelectorUsed(element, actionElem);
					foreach (XmlElement componentsActionElem in actionElem.SelectNodes("components/action"))
					{
						AddGridShowSelectorUsed(element, componentsActionElem);
					}
				}

				foreach (XmlElement xmlGridElem in GetGridShowSelectorToCheck(element))
				{
					if (!GetGridShowSelectorUsed(element).Contains(xmlGridElem.GetAttribute("controlName")))
						xmlGridElem.SetAttribute("showSelector", "No");
				}
			}
		}

		private void AddGridShowSelectorUsed(PatternInstanceElement element, XmlElement xmlActionElement)
		{
			// Only actions that run for selected lines count.
			string forEachLine = xmlActionElement.GetAttribute("forEachLine");
			if (!string.IsNullOrEmpty(forEachLine) && forEachLine == "selected")
			{
				string forEachGrid = xmlActionElement.GetAttribute("forEachGrid");
				if (!string.IsNullOrEmpty(forEachGrid))
				{
					var gridShowSelectorUsedList = GetGridShowSelectorUsed(element);
					if (!gridShowSelectorUsedList.Contains(forEachGrid))
						gridShowSelectorUsedList.Add(forEachGrid);
				}
			}
		}

		/// <summary>
		/// For a panel, builds one data metadata element per found data provider spec and places
		/// them where the first existing data element was, removing that element afterwards. Grid
		/// providers take over the orders, breakBy and search settings of their grid's gridData
		/// element. Grids without a collection register their own provider. Every element type
		/// listed in s_AttributesToRemove then loses those attributes.
		/// </summary>
		private void IncludeNameOfGeneratedDataProvider(PatternInstanceElement element, XmlElement xmlElement, HashSet<string> definedVariables)
		{
			if (LayoutReferenceHelper.IsPanelElement(element))
			{
				// Registers the panel's own data provider before the loop so it is part of the
				// extra data.
				AddDataProvider(element, xmlElement);

				// gridData elements keyed by name and removed from the panel; they are only used
				// below as the source of the grid metadata.
				var gridDataElementsDictionary = new Dictionary<string, XmlElement>();
				foreach (XmlElement gridData in xmlElement.SelectNodes("gridData"))
				{
					string name = gridData.GetAttribute("name");
					if (!gridDataElementsDictionary.ContainsKey(name))
						gridDataElementsDictionary.Add(name, gridData);
				}
				foreach (var gridDataElement in gridDataElementsDictionary.Values)
					xmlElement.RemoveChild(gridDataElement);

				// Primary key parameters are avoided for panels other than list when the instance
				// is bound to a KB object.
				bool avoidPkParameters = false;
				if (element.Type != LayoutReferenceHelper.ELEM_LIST)
				{
					PatternInstance theInstance = element.Instance as PatternInstance;
					avoidPkParameters = theInstance != null && theInstance.KBObject != null;
				}

				var usedVariables = GetUsedVariables(element);
				var variablesPart = WorkWithDevicesSources.GetVariablesPartForPanel(element);
				// The new metadata goes before this element, which is removed after the loop.
				XmlNode existingDataFirstNode = xmlElement.SelectSingleNode(ELEM_DATA);

				foreach (var item in GetExtraData(element))
				{
					if (item.Value != null)
					{
						var datamodelXML = DataProviderSpecFileHelper.GenerateMetadataXml(variablesPart, item.Value.Document, xmlElement.OwnerDocument, item.Key, avoidPkParameters, definedVariables, m_UsedAttributes);
						if (datamodelXML != null)
						{
							XmlElement grid = null;
							bool isGrid = item.Value.GridName != null;

							// A matched gridData is taken out of the dictionary so it is used by
							// one provider only.
							if (isGrid && gridDataElementsDictionary.TryGetValue(item.Value.GridName, out grid))
							{
								gridDataElementsDictionary.Remove(item.Value.GridName);

								// Transfering the orders to the metadata...
								var ordersOld = grid.SelectSingleNode("orders");
								if (ordersOld != null)
								{
									grid.RemoveChild(ordersOld);
									datamodelXML.AppendChild(ordersOld);
									// Order, breakBy and search values starting with & are
									// recorded as used variables and rewritten with the normalized
									// name.
									foreach (XmlNode orderNode in ordersOld.ChildNodes)
									{
										IncludeNameOfGeneratedDataProvider_AddUsedVariable((XmlElement)orderNode, "groupByUpTo", usedVariables);
										IncludeNameOfGeneratedDataProvider_AddUsedVariable((XmlElement)orderNode, "descriptionAttribute", usedVariables);
										IncludeNameOfGeneratedDataProvider_AddUsedVariable_List(orderNode.ChildNodes, "attribute", usedVariables);
									}
								}

								// Transfering the breaks to the metadata...
								var breakbyOld = grid.SelectSingleNode("breakBy");
								if (breakbyOld != null && breakbyOld.ChildNodes.Count > 0)
								{
									grid.RemoveChild(breakbyOld);
									datamodelXML.AppendChild(breakbyOld);
									IncludeNameOfGeneratedDataProvider_AddUsedVariable((XmlElement)breakbyOld, "descriptionAttribute", usedVariables);
									IncludeNameOfGeneratedDataProvider_AddUsedVariable_List(breakbyOld.ChildNodes, "attribute", usedVariables);
								}

								// Transfering the search...
								var searchOld = grid.SelectSingleNode("search");
								if (searchOld != null)
									grid.RemoveChild(searchOld);
								var advancedSearchOld = grid.SelectSingleNode("advanced");
								if (advancedSearchOld != null)
									grid.RemoveChild(advancedSearchOld);
								if (searchOld != null || advancedSearchOld != null)
								{
									XmlElement filterEl = grid.OwnerDocument.CreateElement("filter");
									datamodelXML.AppendChild(filterEl);
									if (searchOld != null)
									{
										filterEl.AppendChild(searchOld);
										IncludeNameOfGeneratedDataProvider_AddUsedVariable_List(searchOld.ChildNodes, "attribute", usedVariables);
									}

									if (advancedSearchOld != null)
									{
										if (advancedSearchOld.ChildNodes.Count == 0)
											advancedSearchOld = grid.OwnerDocument.CreateElement("advanced");

										filterEl.AppendChild(advancedSearchOld);
										IncludeNameOfGeneratedDataProvider_AddUsedVariable_List(advancedSearchOld.ChildNodes, "attribute", usedVariables);
									}
								}
							}

							// Transfering the autorefresh time...
							string autorefreshTimeValue = null;
							// The autorefresh value comes from the matched gridData for a grid
							// provider, from the instance properties for a panel IsSDPanel
							// accepts, or else from the element's own property; empty and 0 are
							// not written.
							if (isGrid)
							{
								if (grid != null)
									autorefreshTimeValue = grid.GetAttribute("autoRefreshTime");
							}
							else if (WorkWithDevicesPatternPart.IsSDPanel(element))
							{
								PropertiesObject panelProperties = GetPropertiesObject(element.Instance);
								if (panelProperties != null)
									autorefreshTimeValue = panelProperties.GetPropertyValue<int>(LayoutReferenceHelper.PROP_AUTO_REFRESH_TIME).ToString();
							}
							else
								autorefreshTimeValue = element.Attributes.GetPropertyValue<int>(LayoutReferenceHelper.PROP_AUTO_REFRESH_TIME).ToString();

							if (!string.IsNullOrEmpty(autorefreshTimeValue) && autorefreshTimeValue != "0")
								datamodelXML.SetAttribute("autoRefreshTime", autorefreshTimeValue);

							// Transfering the cache ...
							this.IncludePropertyFromObject(element.Instance, datamodelXML, LayoutReferenceHelper.PROP_CACHE_ENABLED);
							object cachingCheckForNewDataValue = this.GetPropertyFromObject(element.Instance, LayoutReferenceHelper.PROP_CACHE_CHECK_FOR_NEW_DATA);
							if ("CacheCheckForNewDataAfterLapse".Equals(cachingCheckForNewDataValue))
								IncludePropertyFromObject(element.Instance, datamodelXML, LayoutReferenceHelper.PROP_CACHE_CHECK_FOR_NEW_DATA_LAPSE);
						
							if (xmlElement.HasChildNodes)
								xmlElement.InsertBefore(datamodelXML, existingDataFirstNode ?? xmlElement.FirstChild);
							else
								xmlElement.AppendChild(datamodelXML);
						}
					}
				}

				// Caption, ads and share properties are copied onto the panel only when IsSDPanel
				// accepts it.
				if (WorkWithDevicesPatternPart.IsSDPanel(element))
				{
					this.IncludePropertyFromObject(element.Instance, xmlElement, WorkWithDevicesPattern.PROP_CAPTION);
					this.IncludePropertyFromObject(element.Instance, xmlElement, SDControlFactory.PROP_SHOW_ADS);
					this.IncludePropertyFromObject(element.Instance, xmlElement, SDControlFactory.PROP_AD_POSITION);
					this.IncludePropertyFromObject(element.Instance, xmlElement, SDControlFactory.PROP_SHARE);
				}

				if (existingDataFirstNode != null)
					xmlElement.RemoveChild(existingDataFirstNode);
			}
			else if (element.Type == LayoutReferenceHelper.ELEM_GRID)
			{
				// Only if the collection is not specified, then the DataProvider should be included...
				if (string.IsNullOrEmpty(element.Attributes.GetPropertyValueString(LayoutReferenceHelper.PROP_COLLECTION)))
					AddDataProvider(element, xmlElement);
			}
			else if (element.Type == "Instance")
			{
				// An instance bound to a KB object writes its qualified name as businessComponent;
				// otherwise an empty businessComponent attribute is dropped.
				PatternInstance theInstance = element.Instance as PatternInstance;
				if (theInstance != null && theInstance.KBObject != null)
				{	// business component...
					xmlElement.SetAttribute("businessComponent", KBObjectHelper.QualifiedNameForJson(theInstance.KBObject));
				}
				else if (xmlElement.GetAttribute("businessComponent") == "")
					xmlElement.RemoveAttribute("businessComponent");
			}

			List<string> values;
			// Runs for every element, whichever branch ran above.
			if (s_AttributesToRemove.TryGetValue(element.Type, out values))
			{
				foreach (var name in values)
					xmlElement.RemoveAttribute(name);
			}

		}
		void IncludeNameOfGeneratedDataProvider_AddUsedVariable_List(XmlNodeList xmlNodeList, string propName, HashSet<string> usedVariables)
		{
			foreach (XmlElement item in xmlNodeList)
				IncludeNameOfGeneratedDataProvider_AddUsedVariable(item, propName, usedVariables);
		}
		/// <summary>
		/// For a value such as "&amp;customerId", the part after &amp; is normalized, added to the
		/// used variables, and written back with the &amp; prefix. Values without a leading &amp;
		/// are left alone.
		/// </summary>
		void IncludeNameOfGeneratedDataProvider_AddUsedVariable(XmlElement attElem, string propName, HashSet<string> usedVariables)
		{
			// The prefix is allways &
			string varValue = attElem.GetAttribute(propName);
			if (!string.IsNullOrEmpty(varValue) && varValue[0] == '&')
			{
				string normalizedVar = ActionSerializationHelper.NormalizeVariableName(varValue.Substring(1));
				if (!usedVariables.Contains(normalizedVar))
					usedVariables.Add(normalizedVar);

				attElem.SetAttribute(propName, "&" + normalizedVar);
			}
		}

		/// <summary>
		/// Returns the raw property value from the instance's properties object, or null when there
		/// is no properties object.
		/// </summary>
		private object GetPropertyFromObject(PatternBase instance, string propName)
		{
			PropertiesObject propertiesObject = GetPropertiesObject(instance);
			if (propertiesObject != null)
				return propertiesObject.GetPropertyValue(propName);

			return null;
		}

		/// <summary>
		/// Writes the property as an attribute under its own name, converted to string, only when
		/// the value is non-null and the string is not empty.
		/// </summary>
		void IncludePropertyFromObject(PatternBase instance, XmlElement xmlElement, string propertyName)
		{
			PropertiesObject propertiesObject = GetPropertiesObject(instance);
			if (propertiesObject != null)
			{
				object condition = propertiesObject.GetPropertyValue(propertyName);
				if (condition != null)
				{
					string expressionString = propertiesObject.ConvertPropertyValueToString<KMString>(propertyName, condition);
					if (!string.IsNullOrEmpty(expressionString))
						xmlElement.SetAttribute(propertyName, expressionString);
				}
			}
		}

		private static void RenameAttribute(XmlElement xmlElement, string oldName, string newName)
		{
			string attValue = xmlElement.GetAttribute(oldName);
			if (attValue != null)
			{
				xmlElement.SetAttribute(newName, attValue);
				xmlElement.RemoveAttribute(oldName);
			}
		}

		/// <summary>
		/// Resolves the object and level a queued grid should open and sets its defaultAction to a
		/// generated action name. Grids without a data provider are left as they are; those with no
		/// resolvable target or no detail for the level lose the attribute. The key of object name
		/// and level keeps one action per target within the panel.
		/// </summary>
		private void AddDefaultAction(PatternInstanceElement panelElement, XmlElement panelXmlElement, XmlElement gridXmlElement, IDictionary<string, string> createdActions, HashSet<string> usedVariables)
		{
			string dataProvider = gridXmlElement.GetAttribute(ATTR_DATAPROVIDER);
			if (string.IsNullOrEmpty(dataProvider))
				return;

			PatternBase wwdObj;
			string levelName;
			if (AddDefaultAction_SearchWhoToCall(panelElement, panelXmlElement, dataProvider, out wwdObj, out levelName) &&
				AddDefaultAction_CheckIfDetailExists(wwdObj, levelName))
			{
				string actionName;
				string key = wwdObj.Name + "." + levelName;
				if (!createdActions.TryGetValue(key, out actionName))
				{
					actionName = AddDefaultAction_CreateNewAction(panelXmlElement, wwdObj, levelName, usedVariables);
					createdActions.Add(key, actionName);
				}

				// Setting the default action...
				gridXmlElement.SetAttribute("defaultAction", actionName);
			}
			else
				gridXmlElement.RemoveAttribute("defaultAction");
		}

		/// <summary>
		/// Returns if it is able to find the element to call...
		/// </summary>
		private static bool AddDefaultAction_SearchWhoToCall(PatternInstanceElement panelElement, XmlElement panelXmlElement, string dataProvider, out PatternBase wwdObj, out string levelName)
		{
			// In a list panel the grid opens the detail of the same instance, at the level that is
			// the panel's parent.
			if (panelElement.Type == LayoutReferenceHelper.ELEM_LIST)
			{
				// It is a call to the WWD of the LEVEL. The parent is the level.
				wwdObj = panelElement.Instance;
				levelName = panelElement.Parent.Attributes.GetPropertyValue<string>(LayoutReferenceHelper.PROP_NAME);
				return true;
			}

			// The WWD is the one that is declared into the grid element...
			var dataElement = panelXmlElement.SelectSingleNode(string.Format("{0}[@{1} = '{2}']", ELEM_DATA, ATTR_DATAPROVIDER, dataProvider)) as XmlElement;
			if (dataElement != null)
			{
				string tableName = dataElement.GetAttribute(LayoutReferenceHelper.ATTR_BUSINESS_COMPONENT);
				if (!string.IsNullOrEmpty(tableName))
				{
					Transaction trn = Transaction.ResolveName(panelElement.Instance.Module, tableName);
					if (trn != null)
					{
						wwdObj = PatternInstance.Get(trn, ObjClass.WorkWithDevices);
						levelName = dataElement.GetAttribute("level");
						return wwdObj != null && levelName != null;
					}
				}
			}

			wwdObj = null;
			levelName = null;
			return false;
		}

		private static bool AddDefaultAction_CheckIfDetailExists(PatternBase wwdObj, string levelName)
		{
			// Only objects exposing multiple sources can be checked; the level must accept detail
			// as an identifier.
			IMultiSourceObject level = wwdObj as IMultiSourceObject;
			if (level == null)
				return false;

			return level.IsValidIdentifier(levelName, "detail");
		}

		/// <summary>
		/// Appends a new action to the panel's actions element, creating that element if needed,
		/// under the first free GridSelect name. With GridSelect and GridSelect1 present, the loop
		/// tries GridSelect1, then GridSelect2, and returns GridSelect2. The action calls the
		/// target with the level's Detail component in View mode, with parameters from the first
		/// detail signature normalized against the panel's used variables.
		/// </summary>
		private string AddDefaultAction_CreateNewAction(XmlElement panelXmlElement, PatternBase wwdObj, string levelName, HashSet<string> usedVariables)
		{
			XmlElement actionsElement = panelXmlElement.SelectSingleNode("actions") as XmlElement;
			if (actionsElement == null)
			{
				actionsElement = panelXmlElement.OwnerDocument.CreateElement("actions");
				panelXmlElement.AppendChild(actionsElement);
			}

			HashSet<string> existingActions = new HashSet<string>();
			foreach (XmlElement actionEl in actionsElement.ChildNodes)
			{
				string name = actionEl.GetAttribute("name");
				if (!string.IsNullOrEmpty(name) && !existingActions.Contains(name))
					existingActions.Add(name);
			}

			int index = 1;
			string gridSelect = "GridSelect";
			while (existingActions.Contains(gridSelect))
			{
				gridSelect = string.Format("GridSelect{0}", index++);
			}

			var newActionEl = panelXmlElement.OwnerDocument.CreateElement("action");
			actionsElement.AppendChild(newActionEl);
			newActionEl.SetAttribute("name", gridSelect);
			newActionEl.SetAttribute("call", ObjClass.WorkWithDevices.ToString() + "-" + KBObjectHelper.QualifiedNameForJson(wwdObj));
			newActionEl.SetAttribute("instanceComponent", string.Format("{0}.Detail", levelName));
			newActionEl.SetAttribute("bcMode", "View");

			IMultiSourceObject level = wwdObj as IMultiSourceObject;
			if (level != null)
			{
				foreach (var sign in level.GetSignatures(levelName, "detail"))
				{
					RuleDefinition sourceSignaturre = sign.Data;
					var parametersEl = panelXmlElement.OwnerDocument.CreateElement("parameters");
					foreach (RuleDefinition.ParameterDefinition param in sourceSignaturre.GetParameters())
					{
						XmlElement targetParameter = panelXmlElement.OwnerDocument.CreateElement("parameter");

						string changedVarName = ActionSerializationHelper.NormalizeParameterName(param.Name, GetModel(wwdObj), usedVariables);
						targetParameter.SetAttribute("value", changedVarName);
						parametersEl.AppendChild(targetParameter);
					}

					newActionEl.AppendChild(parametersEl);
					// Only the first signature is used.
					break;
				}
			}

			return gridSelect;
		}

		/// <summary>
		/// Default action value that marks a grid for a generated action.
		/// </summary>
		public const string DEFAULT_ACTION_DEFAULT = "<default>";


		/// <summary>
		/// Attributes removed per element type at the end of IncludeNameOfGeneratedDataProvider;
		/// types not listed keep all attributes.
		/// </summary>
		static Dictionary<string, List<string>> s_AttributesToRemove = new Dictionary<string, List<string>>
				{
					{ LayoutReferenceHelper.ELEM_LAYOUT, new List<string>{ LayoutReferenceHelper.ATTR_ID } },
					{ LayoutReferenceHelper.ELEM_GRID, new List<string>{ LayoutReferenceHelper.ATTR_ID, LayoutReferenceHelper.ATTR_DATA_SELECTOR, LayoutReferenceHelper.ATTR_DATA_SELECTOR_PARAMETERS } },
					{ LayoutReferenceHelper.ELEM_GROUP, new List<string>{ LayoutReferenceHelper.ATTR_ID } },
					{ LayoutReferenceHelper.ELEM_TAB, new List<string>{ LayoutReferenceHelper.ATTR_ID } },
					{ LayoutReferenceHelper.ELEM_TAB_ITEM, new List<string>{ LayoutReferenceHelper.ATTR_ID } },
					{ LayoutReferenceHelper.ELEM_TABLE, new List<string>{ LayoutReferenceHelper.ATTR_ID } },
					{ LayoutReferenceHelper.ELEM_NAMED_TABLE, new List<string>{ LayoutReferenceHelper.ATTR_ID } },
					{ LayoutReferenceHelper.ELEM_TABLE_CELL, new List<string>{ LayoutReferenceHelper.ATTR_ID } },
					{ LayoutReferenceHelper.ELEM_TABLE_ROW, new List<string>{ LayoutReferenceHelper.ATTR_ID } },
					{ LayoutReferenceHelper.ELEM_CONTROL_LEVEL, new List<string>{ LayoutReferenceHelper.ATTR_ID } },
					{ LayoutReferenceHelper.ELEM_LIST, new List<string>{ LayoutReferenceHelper.ATTR_DATA_SELECTOR, LayoutReferenceHelper.ATTR_DATA_SELECTOR_PARAMETERS, LayoutReferenceHelper.PROP_AUTO_REFRESH_TIME, LayoutReferenceHelper.PROP_VARIABLES, LayoutReferenceHelper.PROP_RULES, LayoutReferenceHelper.PROP_EVENTS, LayoutReferenceHelper.PROP_CONDITIONS } },
					{ LayoutReferenceHelper.ELEM_DETAIL, new List<string>{ LayoutReferenceHelper.ATTR_DATA_SELECTOR, LayoutReferenceHelper.ATTR_DATA_SELECTOR_PARAMETERS, LayoutReferenceHelper.PROP_AUTO_REFRESH_TIME, LayoutReferenceHelper.PROP_VARIABLES, LayoutReferenceHelper.PROP_RULES, LayoutReferenceHelper.PROP_EVENTS, LayoutReferenceHelper.PROP_CONDITIONS } },
					{ LayoutReferenceHelper.ELEM_SECTION, new List<string>{ LayoutReferenceHelper.ATTR_DATA_SELECTOR, LayoutReferenceHelper.ATTR_DATA_SELECTOR_PARAMETERS, LayoutReferenceHelper.PROP_AUTO_REFRESH_TIME, LayoutReferenceHelper.PROP_VARIABLES, LayoutReferenceHelper.PROP_RULES, LayoutReferenceHelper.PROP_EVENTS, LayoutReferenceHelper.PROP_CONDITIONS } }
				};

		/// <summary>
		/// True for a user control type whose allowed data sources include grid cell or display and
		/// whose data source property is Attributes or DataProvider; such data items get a service
		/// attribute.
		/// </summary>
		private bool IsUserControlWithService(PatternInstanceElementAttributes properties)
		{
			int ctrlType = properties.GetPropertyValue<int>(LayoutReferenceHelper.PROP_CONTROL_TYPE);
			if (CalroRaServices.UserControlsManager.IsUserControlType(ctrlType))
			{
				var ctrlDef = CalroRaServices.UserControlsManager.GetControlInfoById(ctrlType);
				if ((ctrlDef.DataSourceAllowed & CaldaTro.Common.Services.DataSourceAllowed.GridCell) == CaldaTro.Common.Services.DataSourceAllowed.GridCell || 
					(ctrlDef.DataSourceAllowed & CaldaTro.Common.Services.DataSourceAllowed.Display) == CaldaTro.Common.Services.DataSourceAllowed.Display)
				{
					string dataSource = properties.GetPropertyValue<string>(LayoutReferenceHelper.PROP_DATA_SOURCE_FROM);
					if (dataSource == "Attributes" || dataSource == "DataProvider")
						return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Replaces a numeric user control type with its name, expands the custom properties XML
		/// into a CustomProperties child, adds service names and inputs for data items, and records
		/// the control and platform in UserControls. The CustomProperties element exists only when
		/// custom properties were present, so the service attributes and the later control type
		/// attribute depend on it.
		/// </summary>
		private void FixUserControlProperties(PatternInstanceElement element, XmlElement xmlElement)
		{
			// fixing object name...
			object ctrlTypeValue = element.Attributes.GetPropertyValue("controlType");
			if (ctrlTypeValue is int && CalroRaServices.UserControlsManager.IsUserControlType((int)ctrlTypeValue))
			{
				var ctrlInfo = CalroRaServices.UserControlsManager.GetControlInfoById((int)ctrlTypeValue);
				string ctrlType = ctrlInfo.Name;
				xmlElement.SetAttribute("controlType", ctrlType);
			}

			XmlElement customPropertiesElement = null;

			// Grouping the custom properties...
			string customProperties = xmlElement.GetAttribute("PATTERN_ELEMENT_CUSTOM_PROPERTIES");
			if (!string.IsNullOrEmpty(customProperties))
			{
				xmlElement.RemoveAttribute("PATTERN_ELEMENT_CUSTOM_PROPERTIES");
				XmlDocument xpXml = new XmlDocument();
				// No resolver is set, so the custom properties XML is loaded without resolving
				// external resources.
				xpXml.XmlResolver = null;
				xpXml.LoadXml(customProperties);

				customPropertiesElement = xmlElement.OwnerDocument.CreateElement("CustomProperties");
				xmlElement.AppendChild(customPropertiesElement);

				foreach (XmlNode elem in xpXml.SelectNodes("Properties/Property"))
				{
					string propertyName = elem.SelectSingleNode("Name").InnerText;

					// We check if it is a inherited property from WWD...
					if (!WorkWithCustomProperties.INHERITED_PROPERTIES.Contains(propertyName))
					{
						// Inherited properties are skipped; the rest are written unless their
						// definition has a SerializeToMetadata flag equal to false ignoring case,
						// and empty converted values are not written.
						PropDefinition propDefinition = element.Attributes.GetPropertyDefinition(propertyName);
						string serializeToMetadataValue;
						if (propDefinition == null ||
							!propDefinition.HasFlag("SerializeToMetadata", out serializeToMetadataValue) ||
							string.Compare(serializeToMetadataValue, "false", true) != 0)
						{
							XmlAttribute att = xmlElement.OwnerDocument.CreateAttribute(Jalnora.Common.Helpers.Strings.Format.MakeIdentifier(propertyName));
							att.Value = ConvertCustomPropertyValue(propertyName, elem.SelectSingleNode("Value").InnerText);
							if (!string.IsNullOrEmpty(att.Value))
								customPropertiesElement.Attributes.Append(att);
						}
					}
				}

				// Parse the services of the data item and add them to the element's definition.
				if (element.Type == LayoutReferenceHelper.ELEM_DATA_ITEM)
				{
					int ctrlType = element.Attributes.GetPropertyValue<int>(LayoutReferenceHelper.PROP_CONTROL_TYPE);

					// Lookup and suggest controls always get the service attribute; other types
					// only when IsUserControlWithService accepts them.
					switch (ctrlType)
					{
						case (int)CaldaTro.Common.Services.UserControlType.DataLookup:
						case (int)CaldaTro.Common.Services.UserControlType.AttributeSuggest:
							customPropertiesElement.SetAttribute("service", ObjectNames.ControlServices(LayoutReferenceHelper.GetPanelElement(element), ServiceAttributeName(element)));
							break;

						default:
							if (IsUserControlWithService(element.Attributes))
								customPropertiesElement.SetAttribute("service", ObjectNames.ControlServices(LayoutReferenceHelper.GetPanelElement(element), ServiceAttributeName(element)));
							break;
					}

					// Fixing service for controls that have multiple services.
					XmlDocument dataXml = DataProviderSpecFileHelper.GetDataXml(GetModel(element), ObjectNames.DataProvider(LayoutReferenceHelper.GetGridOrPanelElement(element)));
					if (dataXml != null)
					{
						var servicesElem = dataXml.SelectSingleNode("SdtSpec/Services") as XmlElement;
						if (servicesElem != null)
						{
							SetServiceInputs(element, customPropertiesElement, servicesElem, "Dynload", null);
							SetServiceInputs(element, customPropertiesElement, servicesElem, "Suggest", "_sg");
							SetServiceInputs(element, customPropertiesElement, servicesElem, "Hidecode", "_hc");

							// Validating if hidecode is set. If it is set, is only allowed
							// one input and the input should be the attribute that the user control is displaying.
							string hideCodeService = customPropertiesElement.GetAttribute("service_hc");
							// When a hidecode service exists, a _rev service named after it is
							// added, and the hidecode inputs value is copied under
							// service_hc_revInputs.
							if (!string.IsNullOrEmpty(hideCodeService))
							{
								customPropertiesElement.SetAttribute("service_hc_rev", hideCodeService + "_rev");

								// Validating that service_hcInputs contains only data and code.
								hideCodeService = customPropertiesElement.GetAttribute("service_hcInputs");
								if (hideCodeService != null)
								{
									customPropertiesElement.SetAttribute("service_hc_revInputs", hideCodeService);
								}
							}
						}
					}
				}
			}

			// Grids and elements marked as user controls are recorded; the control type can be a
			// string value or a numeric id resolved to its name.
			bool isControl = element.Type == LayoutReferenceHelper.ELEM_GRID || element.Attributes.GetPropertyValue<bool>(SDControlFactory.PROP_IS_USER_CONTROL);
			if (isControl)
			{
				// Creating the list of used ser control properties...
				string targetPlatform = element.Attributes.GetPropertyValueString(LayoutReferenceHelper.PROP_PLATFORM);
				string ctrlType = string.Empty;
				object tempCtrlType = element.Attributes.GetPropertyValue(LayoutReferenceHelper.PROP_CONTROL_TYPE);
				StringValue ctrlStrType = tempCtrlType as StringValue;
				if (ctrlStrType != null)
					ctrlType = ctrlStrType.ToString();
				else if (tempCtrlType is int)
				{
					int ctrlTypeInt = (int)tempCtrlType;
					var ctrlInfo = CalroRaServices.UserControlsManager.GetControlInfoById(ctrlTypeInt);
					if (ctrlInfo != null)
					{
						ctrlType = ctrlInfo.Name;

						if (customPropertiesElement != null)
							customPropertiesElement.SetAttribute(LayoutReferenceHelper.PROP_CONTROL_TYPE, ctrlType);
					}
				}

				if (!string.IsNullOrEmpty(ctrlType))
				{
					// An element without a platform is recorded for all platforms.
					if (string.IsNullOrEmpty(targetPlatform))
						targetPlatform = UserControlsMapping.AllPlatforms;

					UserControlsMapping usedMapping = new UserControlsMapping();
					usedMapping.UserControlName = ctrlType;
					usedMapping.Platform = targetPlatform;
					UserControls.Add(usedMapping);
				}
			}
		}

		/// <summary>
		/// Takes the first service of the given kind whose control variable or attribute name
		/// equals the element's control name ignoring case, and writes its inputs as a comma list,
		/// variables first. With suffix _sg, input variable CountryId and input attribute CityId,
		/// the element gets service_sg and service_sgInputs="CountryId,CityId". With a null suffix
		/// only serviceInputs is written.
		/// </summary>
		private static void SetServiceInputs(PatternInstanceElement element, XmlElement customProps, XmlElement servicesElem, string xmlName, string sufix)
		{
			string controlName = element.Attributes.GetPropertyValueString("controlName").ToLower();

			foreach (XmlNode node in servicesElem.SelectNodes(xmlName))
			{
				var controlNode = node.SelectSingleNode("Control/Variable/VarName | Control/Attribute/AttriName");
				if (controlNode != null && controlNode.InnerText.ToLower() == controlName)
				{
					var sufixAux = sufix ?? string.Empty;
					var serviceName = "service" + sufixAux;
					if (sufix != null)
						customProps.SetAttribute(serviceName, ObjectNames.ControlServices(LayoutReferenceHelper.GetPanelElement(element), ServiceAttributeName(element)) + sufix);
					
					// Setting control service inputs...
					List<string> values = new List<string>();
					foreach (XmlNode value in node.SelectNodes("Inputs/Variable"))
					{
						values.Add(value.SelectSingleNode("VarName").InnerText);
					}
					foreach (XmlNode value in node.SelectNodes("Inputs/Attribute"))
					{
						values.Add(value.SelectSingleNode("AttriName").InnerText);
					}

					if (values.Count > 0)
						customProps.SetAttribute(serviceName + "Inputs", string.Join(",", values.ToArray()));

					break;
				}
			}
		}

		/// <summary>
		/// An attribute name without a leading &amp; is used as is; otherwise the name comes from
		/// the control name with its &amp; removed and normalized.
		/// </summary>
		private static string ServiceAttributeName(PatternInstanceElement element)
		{
			string name = element.Attributes.GetPropertyValueString(LayoutReferenceHelper.PROP_ATTRIBUTE);
			if (!name.StartsWith("&"))
				return name;

			// We are dealing with a grid deferred column control that is actually data item...
			string variableName = element.Attributes.GetPropertyValueString(LayoutReferenceHelper.PROP_CONTROL_NAME);
			if (variableName.StartsWith("&"))
				variableName = variableName.Substring(1);

			return ActionSerializationHelper.NormalizeVariableName(variableName);
		}

		/// <summary>
		/// Color properties, found by a name containing color in any case, are rewritten as hex:
		/// Red becomes #FF0000, and a red with alpha 128 gets the alpha as a fourth byte,
		/// #FF000080. Values that fail to parse and all other properties come back unchanged.
		/// </summary>
		private string ConvertCustomPropertyValue(string name, string val)
		{
			if (string.IsNullOrEmpty(val))
				return val;

			try
			{
				// We are converting the color + alpha to have the support for rgba...
				if (name.ToLower().Contains("color"))
				{
					Color color = (Color)new System.Drawing.ColorConverter().ConvertFromString(val);
					if (color.A != 255)
						return string.Format("#{0:X2}{1:X2}{2:X2}{3:X2}", color.R, color.G, color.B, color.A);
					
					return string.Format("#{0:X2}{1:X2}{2:X2}", color.R, color.G, color.B);
				}
			}
			catch { }

			return val;
		}

		/// <summary>
		/// Adds the element's data provider when it is in the valid list: its spec is loaded once
		/// per panel, the dataProvider attribute is written when a spec exists, and the name is
		/// added to the set stored in the output data under PanelBase.OUTPUT_KEY_DATAPROVIDER.
		/// </summary>
		private void AddDataProvider(PatternInstanceElement element, XmlElement xmlElement)
		{
			if (m_ValidDataProviders == null)
				return;
			string dataProvider = ObjectNames.DataProvider(element);
			if (!m_ValidDataProviders.Contains(dataProvider))
				return;

			DataProviderInfo info;

			var extraData = GetExtraData(element);
			if (!extraData.TryGetValue(dataProvider, out info))
			{
				XmlDocument doc = DataProviderSpecFileHelper.GetDataXml(GetModel(element), dataProvider);
				// A missing spec is stored as null so later elements of the panel do not load it
				// again.
				extraData[dataProvider] = info = doc != null ? new DataProviderInfo { Document = doc } : null;
				if (info != null && element.Type == LayoutReferenceHelper.ELEM_GRID)
					info.GridName = element.Attributes.GetPropertyValue<string>(LayoutReferenceHelper.PROP_CONTROL_NAME);
			}

			if (info != null)
			{
				// We create the dataprovider reference...
				xmlElement.SetAttribute(ATTR_DATAPROVIDER, dataProvider);

				object o;
				HashSet<string> dataproviders;
				// The set is created on first use and reused for all later providers.
				if (!m_OutputData.TryGetValue(PanelBase.OUTPUT_KEY_DATAPROVIDER, out o))
				{
					dataproviders = new HashSet<string>();
					m_OutputData[PanelBase.OUTPUT_KEY_DATAPROVIDER] = dataproviders;
				}
				else
					dataproviders = (HashSet<string>)o;

				dataproviders.Add(dataProvider);
			}

		}

		#endregion

		#region Write action metadata

		/// <summary>
		/// Action items, grids and data items register the events their properties name; a panel
		/// loads its events text and writes one action element per used event, per control or known
		/// event, and per subroutine. Because descendants end first, the panel sees every event its
		/// controls registered.
		/// </summary>
		private void WriteActionElementCode(PatternInstanceElement element, XmlElement xmlElement)
		{
			if (element.Type == LayoutReferenceHelper.ELEM_ACTION_ITEM)
				AddUsedEvent(element, xmlElement, LayoutReferenceHelper.PROP_ON_CLICK, "actionElement", false);
			else if (element.Type == LayoutReferenceHelper.ELEM_GRID)
				AddUsedEvent(element, xmlElement, LayoutReferenceHelper.PROP_DEFAULT_ACTION, "defaultAction", false);
			else if (element.Type == LayoutReferenceHelper.ELEM_DATA_ITEM)
				AddUsedEvent(element, xmlElement, LayoutReferenceHelper.PROP_ENTERING_EVENT, LayoutReferenceHelper.ATTR_ENTER_EVENT, true);
			else if (LayoutReferenceHelper.IsPanelElement(element))
			{
				string eventsText = element.Attributes.GetPropertyValueString(LayoutReferenceHelper.PROP_EVENTS);

				if (!string.IsNullOrEmpty(eventsText))
				{
					var eventsData = LoadEventsData(element, eventsText, !LivePreview, !LivePreview);
					// A failed load marks the whole serialization as unsuccessful and writes no
					// actions for this panel.
					if (eventsData == null)
						m_Success = false;
					else
					{
						var actionsListElement = xmlElement.SelectSingleNode(LayoutReferenceHelper.ELEM_ACTIONS) as XmlElement;
						if (actionsListElement == null)
						{
							actionsListElement = xmlElement.OwnerDocument.CreateElement(LayoutReferenceHelper.ELEM_ACTIONS);
							xmlElement.AppendChild(actionsListElement);
						}

						// Used events run first and remove their events from the loaded data, so
						// the control event pass does not write them again.
						WriteActionElementCode_UsedEvents(element, eventsData, actionsListElement);
						WriteActionElementCode_ControlEvents(element, eventsData, actionsListElement);
						WriteActionElementCode_UsedSubroutines(element, eventsData, actionsListElement);
					}
				}
			}
		}

		/// <summary>
		/// Each subroutine becomes an action of the subroutine type carrying its parameters and,
		/// when present, its code.
		/// </summary>
		private void WriteActionElementCode_UsedSubroutines(PatternInstanceElement element, object eventsData, XmlElement actionsListElement)
		{
			foreach (string eventName in ActionSerializationHelper.GetSubroutineNames(eventsData))
			{
				var eventActions = ActionSerializationHelper.GetSubroutineActionList(eventsData, eventName);
				string caseSensitiveEventName = ActionSerializationHelper.GetCaseSensitiveEventName(eventsData, eventName);

				XmlElement actionItemElement = WriteActionElementXml(actionsListElement, caseSensitiveEventName, ActionType.Subroutine);
				ParserInfo parserInfo = new ParserInfo(element.Instance, ParserType.Event);
				ActionSerializationHelper.WriteEventParameters(actionItemElement, eventsData, caseSensitiveEventName, new WriteActionContext(false, parserInfo, GetUsedVariables(element)));

				if (eventActions != null)
					WriteActionCodeToXml(element, actionItemElement, eventActions);
			}
		}

		/// <summary>
		/// Writes an action for each event a control refers to when the event has code or an action
		/// element refers to it; the event is removed from the loaded data either way. Display
		/// properties shared by the referencing action elements are moved onto the new action.
		/// </summary>
		private void WriteActionElementCode_UsedEvents(PatternInstanceElement element, object eventsData, XmlElement actionsListElement)
		{
			foreach (var events in GetUsedEvents(element))
			{
				string eventName = events.Key;
				var eventActions = ActionSerializationHelper.GetActionList(eventsData, eventName);
				string caseSensitiveEventName = ActionSerializationHelper.GetCaseSensitiveEventName(eventsData, eventName);
				ActionSerializationHelper.RemoveEvent(eventsData, eventName);

				var usedElements = new List<XmlElement>(events.Value.Where(e => e.Name == ELEM_ACTION));
				if (eventActions != null || usedElements.Count > 0)
				{
					XmlElement actionItemElement = WriteActionElementXml(actionsListElement, caseSensitiveEventName);

					if (eventActions != null)
						WriteActionCodeToXml(element, actionItemElement, eventActions);

					// References registered in lower case are rewritten with the event's declared
					// case.
					if (events.Key != caseSensitiveEventName)
						FixActionNameCase(events.Value, caseSensitiveEventName);

					if (usedElements.Count > 0)
						WriteActionPropertiesToXml(actionItemElement, usedElements);
				}
			}
		}

		/// <summary>
		/// Writes the remaining events: events named control.event always, the client start and
		/// back events always, and any other event only in the main panel.
		/// </summary>
		private void WriteActionElementCode_ControlEvents(PatternInstanceElement element, object eventsData, XmlElement actionsListElement)
		{
			var instancePart = this.GetPropertiesObject(element.Instance);
			bool isMainPanel = instancePart.GetPropertyValue<bool>(WorkWithDevicesPattern.PROP_IS_MAIN_PANEL);
			var ctrlNameToXmlElem = GetControlNameSet(element);

			foreach (var eventName in ActionSerializationHelper.GetEventNames(eventsData))
			{
				bool process = isMainPanel;
				string caseSensitiveEventName = ActionSerializationHelper.GetCaseSensitiveEventName(eventsData, eventName);
				string actionItemXmlType = ELEM_ACTION;

				int dotIndex = eventName.IndexOf('.');
				if (dotIndex > 0)
				{
					process = true;

					XmlElement ctrlXmlElem;
					// The control part is looked up lower-cased among names registered by
					// NormalizeControlName; a match rebuilds the name from the control's
					// controlName attribute and the event part in the case of the control's known
					// events. For example, grid1.tap on a control whose controlName is Grid1 and
					// whose events include Tap becomes Grid1.Tap.
					if (ctrlNameToXmlElem.TryGetValue(eventName.Substring(0, dotIndex).ToLower(), out ctrlXmlElem))
					{
						string ctrlNameStr = ctrlXmlElem.GetAttribute(LayoutReferenceHelper.ATTR_CONTROL_NAME);
						if (string.IsNullOrEmpty(ctrlNameStr))
							ctrlNameStr = eventName.Substring(0, dotIndex);

						string eventNameStr = eventName.Substring(dotIndex + 1);

						// Getting the definition of the control registered events...
						IEnumerable<string> registerdEvents = null;
						string ctrlTypeStr = ctrlXmlElem.GetAttribute(LayoutReferenceHelper.PROP_CONTROL_TYPE);
						int ctrlType;
						// A numeric control type that does not resolve to a missing definition
						// supplies its events; otherwise the common events are used.
						if (int.TryParse(ctrlTypeStr, out ctrlType))
						{
							CaldaTro.Common.Services.ControlDefinition definition = CalroRaServices.UserControlsManager.GetControlInfoById(ctrlType);
							if (!(definition is CaldaTro.Common.Services.MissingControlDefinition))
							registerdEvents = definition.Events;
						}

						// Trying to find the event to match the name / case of the control events...
						string baseEventName = eventNameStr.ToLower();
						foreach (string item in registerdEvents ?? SDControlFactory.CommonEvents)
						{
							if (baseEventName.Equals(item.ToLower()))
							{
								eventNameStr = item;
								break;
							}
						}

						caseSensitiveEventName = ctrlNameStr + CharacterConstant.DOT + eventNameStr;
					}
					else
					{
						// An unmatched control name is written as an external object element
						// instead of an action.
						actionItemXmlType = ELEM_EXTERNAL_OBJECT;
						// We simply cannot match the control...
						// In the future, the control name should not be the object name...
					}
				}
				else if (eventName.ToLower() == LayoutReferenceHelper.EVENT_CLIENT_START || eventName.ToLower() == LayoutReferenceHelper.EVENT_BACK)
					process = true;

				if (process)
				{
					var eventActions = ActionSerializationHelper.GetActionList(eventsData, eventName);
					var actionItemElement = WriteActionElementXml(actionsListElement, caseSensitiveEventName, actionItemXmlType);
					ParserInfo parserInfo = new ParserInfo(element.Instance, ParserType.Event);
					ActionSerializationHelper.WriteEventParameters(actionItemElement, eventsData, caseSensitiveEventName, new WriteActionContext(false, parserInfo, GetUsedVariables(element)));


					if (eventActions != null)
						WriteActionCodeToXml(element, actionItemElement, eventActions);
				}
			}
		}

		/// <summary>
		/// Creates and appends an action element with the given name and action type, returning it
		/// for the caller to fill.
		/// </summary>
		private XmlElement WriteActionElementXml(XmlElement actionsListElement, string eventName, string actionType = ActionType.Action)
		{
			var appendElement = actionsListElement.OwnerDocument.CreateElement(LayoutReferenceHelper.ELEM_ACTION);
			appendElement.SetAttribute(ATTR_NAME, eventName);
			appendElement.SetAttribute(ATTR_ACTION_TYPE, actionType);
			actionsListElement.AppendChild(appendElement);
			return appendElement;
		}

		/// <summary>
		/// The first action's properties go on the root element; each later action becomes an
		/// action inside a components child. Three actions give the root the first one's properties
		/// and a components element holding two actions.
		/// </summary>
		private void WriteActionCodeToXml(PatternInstanceElement element, XmlElement rootActionElement, IList<IAction> actionList)
		{
			// The used actions are written first because maybe the visiting of this actions
			// adds more dependencies and these dependencies are being serialized in the same loop

			XmlElement actionElement = null;
			XmlElement componentsElement = null;
			foreach (IAction action in actionList)
			{
				if (actionElement == null)
				{
					actionElement = rootActionElement;
				}
				else
				{
					if (componentsElement == null)
					{
						componentsElement = rootActionElement.OwnerDocument.CreateElement("components");
						actionElement.AppendChild(componentsElement);
					}

					actionElement = (XmlElement)rootActionElement.OwnerDocument.CreateElement("action");
					componentsElement.AppendChild(actionElement);
				}

				ParserInfo parserInfo = WorkWithDevicesSources.GetParserInfoForElement(element, ParserType.Event);
				action.WriteActionProperties(actionElement, new WriteActionContext(true, parserInfo, GetUsedVariables(element)));

				IWWDAction wwdAction = action as IWWDAction;
				// An update or delete on this same instance, outside a list panel, is marked
				// selfEdit when ValidDetailLevel accepts the level and MatchParamNameValue holds.
				if (wwdAction != null && wwdAction.IsUpdateOrDelete() && wwdAction.KBObject == element.Instance)
				{
					PatternInstanceElement pElement = LayoutReferenceHelper.GetPanelElement(element);

					if (pElement.Type != LayoutReferenceHelper.ELEM_LIST)
					{
						string levelName = GetLevelName(element);
						if (levelName != null && wwdAction.ValidDetailLevel(levelName) && wwdAction.MatchParamNameValue())
							actionElement.SetAttribute("selfEdit", "true");
					}
				}
			}

			// References for all actions are added after they are written.
			AddActionsReferences(actionList);
		}

		/// <summary>
		/// Writes the declared event name back on each referencing element: action elements, the
		/// grid defaultAction, and a data element's entering event when it matches ignoring case.
		/// </summary>
		private void FixActionNameCase(IList<XmlElement> usedElements, string caseSensitiveEventName)
		{
			foreach (XmlElement item in usedElements)
			{
				if (item.Name == ELEM_ACTION)
					item.SetAttribute(LayoutReferenceHelper.ATTR_ACTION_ELEMENT, caseSensitiveEventName);
				else if (item.Name == "grid")
					item.SetAttribute(LayoutReferenceHelper.ATTR_DEFAULT_ACTION, caseSensitiveEventName);
				else if (item.Name == ELEM_DATA)
				{
					string value = item.GetAttribute(LayoutReferenceHelper.ATTR_ENTERING_EVENT);
					if (value != null && string.Compare(value, caseSensitiveEventName, true) == 0)
						item.SetAttribute(LayoutReferenceHelper.ATTR_ENTERING_EVENT, caseSensitiveEventName);

					value = item.GetAttribute(LayoutReferenceHelper.ATTR_ENTERING_EVENT);
					if (value != null && string.Compare(value, caseSensitiveEventName, true) == 0)
						item.SetAttribute(LayoutReferenceHelper.ATTR_ENTERING_EVENT, caseSensitiveEventName);
				}
			}
		}

		/// <summary>
		/// Moves display properties from the referencing action elements to the written action.
		/// With one element its value moves as is, even when empty. With several, the most frequent
		/// value goes on the action and is removed from the elements holding it; classes a, a, b
		/// give the action a, and only the b element keeps its class.
		/// </summary>
		private void WriteActionPropertiesToXml(XmlElement rootActionElement, IList<XmlElement> actionItemList)
		{
			string[] attributes = new string[] { 
				PatternProperty.CAPTION_PROPERTY_NAME, 
				SDControlFactory.PROP_CONTROL_TYPE, 
				LayoutReferenceHelper.PROP_CLASS, 
				LayoutReferenceHelper.PROP_VISIBLE, 
				LayoutReferenceHelper.PROP_ENABLED, 
				LayoutReferenceHelper.PROP_IMAGE,
				LayoutReferenceHelper.PROP_DISABLED_IMAGE,
				LayoutReferenceHelper.PROP_ACTION_IMAGE_POSITION };

			foreach (string attribute in attributes)
			{
				if (actionItemList.Count == 1)
				{
					XmlElement item = actionItemList[0];
					string value = item.GetAttribute(attribute);
					rootActionElement.SetAttribute(attribute, value);
					item.RemoveAttribute(attribute);
				}
				else
				{
					Dictionary<string, int> values = new Dictionary<string, int>();
					foreach (XmlElement item in actionItemList)
					{
						string value = item.GetAttribute(attribute);
						int theCount;
						values.TryGetValue(value, out theCount);
						values[value] = theCount + 1;
					}

					int theMax = 0;
					string selected = null;
					foreach (var pair in values)
					{
						if (pair.Value > theMax)
						{
							theMax = pair.Value;
							selected = pair.Key;
						}
					}

					rootActionElement.SetAttribute(attribute, selected);

					foreach (XmlElement item in actionItemList)
					{
						string value = item.GetAttribute(attribute);
						if (value == selected)
							item.RemoveAttribute(attribute);
					}
				}
			}
		}

		private void AddUsedEvent(PatternInstanceElement element, XmlElement xmlElement, string patternPropertyName, string metadataPropertyName, bool sendNone = false)
		{
			string value = xmlElement.GetAttribute(patternPropertyName);
			if (patternPropertyName != metadataPropertyName)
				xmlElement.RemoveAttribute(patternPropertyName);

			GxEventReference expressionValue = element.Attributes.GetPropertyValue<GxEventReference>(patternPropertyName);
			if (expressionValue != null)
			{
				if (string.IsNullOrEmpty(expressionValue.Key))
				{
					if (sendNone)
						xmlElement.SetAttribute(metadataPropertyName, "<none>");
					else if (patternPropertyName == metadataPropertyName)
						xmlElement.RemoveAttribute(metadataPropertyName);
				}
				else
				{
					// In order to be consider a used event, the event must be a name and not
					// <none> or <default> tags...
					if (expressionValue.Key[0] != '<')
					{
						var dictionary = GetUsedEvents(element);
						value = ActionSerializationHelper.RemoveQuotes(expressionValue.Key).ToLower().Trim();
						IList<XmlElement> usedElements;
						if (!dictionary.TryGetValue(value, out usedElements))
							usedElements = dictionary[value] = new List<XmlElement>();

						usedElements.Add(xmlElement);
						xmlElement.SetAttribute(metadataPropertyName, value);
					}
					else if (patternPropertyName != metadataPropertyName)
						xmlElement.SetAttribute(metadataPropertyName, value);
				}
			}
			else if (patternPropertyName == metadataPropertyName)
				xmlElement.RemoveAttribute(metadataPropertyName);
		}

		/// <summary>
		/// Parses the panel's events text with its parser info, variables and grid names; a null
		/// result means loading failed.
		/// </summary>
		public static object LoadEventsData(PatternInstanceElement panelElement, string eventsText, bool showErrors, bool validateSubroutines)
		{
			ParserInfo parserInfo = WorkWithDevicesSources.GetParserInfoForElement(panelElement, ParserType.Events);
			VariablesPart variablesPart = WorkWithDevicesSources.GetVariablesPartForPanel(panelElement);

			return ActionSerializationHelper.LoadEventsData(parserInfo, panelElement.InstancePart, variablesPart, eventsText, GetDataGridNames(panelElement), showErrors, validateSubroutines);
		}

		/// <summary>
		/// No events text counts as valid. A load failure or a conversion problem returns false; a
		/// conversion problem is reported at its position in the events property.
		/// </summary>
		public static bool ValidateEventsCanBeConvertedToActions(PatternInstanceElement panelElement, Jalnora.Common.Diagnostics.OutputMessages output)
		{
			string eventsText = panelElement.Attributes.GetPropertyValue<string>(SDControlFactory.PROP_EVENTS);
			if (string.IsNullOrEmpty(eventsText))
				return true;

			var eventsData = LoadEventsData(panelElement, eventsText, false, true);
			if (eventsData == null)
				return false;

			var response = ActionSerializationHelper.ValidateEventsCanBeConvertedToActions(eventsData, output);
			if (response != null)
			{
				Jalnora.Architecture.Common.Objects.KBObjectPart part = WorkWithDevicesPatternPart.GetPart<VirtualEventsPart>(panelElement);
				IPosition position = new PatternElementValidatePosition(part, panelElement, SDControlFactory.PROP_EVENTS, response.Position, null);
				output.Add(new Jalnora.Common.Diagnostics.OutputError(response.Message, position));
				return false;
			}

			return true;
		}

		/// <summary>
		/// Distinct control names of grids inside the panel's layouts, or null when there are none.
		/// </summary>
		private static IList<string> GetDataGridNames(PatternInstanceElement panelElement)
		{
			IList<string> dataNames = new List<string>();
			string dataname;
			foreach (PatternInstanceElement gridElement in panelElement.SelectElements("layout//grid"))
			{
				dataname = gridElement.Attributes.GetPropertyValue<string>("controlName");
				if (!dataNames.Contains(dataname))
					dataNames.Add(dataname);
			}

			return (dataNames.Count == 0) ? null : dataNames;
		}

		#endregion

		#region Misc

		/// <summary>
		/// Walks up the parents to the nearest Level element and returns its name, or null when
		/// there is none.
		/// </summary>
		public static string GetLevelName(PatternInstanceElement element)
		{
			while (element != null)
			{
				if (element.Type == "Level")
					return element.Attributes.GetPropertyValue<string>("name");

				element = element.Parent;
			}

			return null;
		}

		/// <summary>
		/// Prepares state before an element's children are written. The instance loads the valid
		/// data providers and starts collecting attributes; a panel computes its layout
		/// configurations; each layout takes the next configuration from the enumerator set by
		/// GetElementCount; each table pushes its TableLayout for its rows and cells.
		/// </summary>
		public override void BeginElement(PatternInstanceElement element, XmlElement xmlElement)
		{
			if (element.Type == "Instance")
			{   // Since at this moment, the instance is not deployed, I retrieve it from metadata.
				m_ValidDataProviders = DataProviderSpecFileHelper.GetValidList(GetModel(element), element.Instance);
				m_UsedAttributes = new HashSet<string>();
			}
			else if (LayoutReferenceHelper.IsPanelElement(element))
			{
				m_NeededLayoutMap = GetNeededLayoutMap(element);
			}            
			else if (element.Type == LayoutReferenceHelper.ELEM_LAYOUT)
			{
				// We move to the next configuration...
				if (m_LayoutConfigurationEnum != null && m_LayoutConfigurationEnum.MoveNext())
					m_LayoutCurrentConfiguration = m_LayoutConfigurationEnum.Current;
				else
					m_LayoutCurrentConfiguration = null;

				// The actionBar child is added before the layout's children are walked, so every
				// layout is written with one.
				if (element.SelectSingleElement("actionBar") == null)
					element.Children.AddNewElement("actionBar");
			}
			else if (LayoutReferenceHelper.IsTableElement(element))
			{
				// The platforms default row height overrides may be available for the table...
				int[] rowHeightPlatformDefaults = GetRowHeightPlatformDefaults(element);

				// We identify the table layout to initialize the row table layout...
				m_TableLayouts.Push(TableLayoutHelper.GetLayout(element, rowHeightPlatformDefaults));
			}
		}

		private static PatternInstanceElement FindParentLayout(PatternInstanceElement element)
		{
			if (element.Parent.Type == LayoutReferenceHelper.ELEM_LAYOUT)
			{
				return element.Parent;
			}
			else
				return FindParentLayout(element.Parent);
		}

		/// <summary>
		/// No defaults without a current configuration or when it targets all platforms.
		/// </summary>
		private int[] GetRowHeightPlatformDefaults(PatternInstanceElement tableElement)
		{
			if (m_LayoutCurrentConfiguration == null)
				return null;
			else
			{
				if (m_LayoutCurrentConfiguration.PlatformOS == UserControlsMapping.AllPlatforms)
					return null;
				return m_LayoutCurrentConfiguration.GetRowHeightPlatformDefaults(tableElement);
			}
		}

		/// <summary>
		/// Computes the list of configuration cases to produce.
		/// </summary>
		/// <param name="panelElement">Layout/panel element</param>
		/// <returns>Mapping indexed by layout element</returns>
		private IDictionary<PatternInstanceElement, LayoutConfiguration> GetNeededLayoutMap(PatternInstanceElement panelElement)
		{
			// Collecting all the layouts to produce...
			IDictionary<PatternInstanceElement, LayoutConfiguration> theConfigurations = LayoutConfiguration.CollectLayoutConfigurations(null, panelElement);
			// No configurations means null, which leaves every layout of the panel without a
			// current configuration.
			if (theConfigurations.Count == 0)
				return null;

			var theSettings = PatternSettings.Get(panelElement.Instance.Model, WorkWithDevicesPattern.Definition);
			PatternInstanceElement platformsDefinitions = theSettings.PatternPart.SelectSingleElement("/Config/Platforms");

			bool onlyView = panelElement.Type == LayoutReferenceHelper.ELEM_LIST || WorkWithDevicesPatternPart.IsSDPanel(panelElement);
			// Configurations using "pd" heights are split by platform before the leaves are marked
			// as needed for the target platforms.
			var theList = SplitPlatformDefaultConfigurations(theConfigurations.Values, platformsDefinitions);
			MarkNeededConfigurations(theList, onlyView, platformsDefinitions);

			return theConfigurations;
		}

		/// <summary>
		/// A leaf is needed when its platform is one of the valid target OS names or it applies to
		/// all platforms.
		/// </summary>
		private void MarkNeededConfigurations(List<LayoutConfiguration> configurations, bool onlyView, PatternInstanceElement platformsDefinitions)
		{
			foreach (string validOS in GetValidTargetPlatformOSs())
			{
				foreach (LayoutConfiguration config in configurations)
				{
					if (config.PlatformOS == validOS || config.PlatformOS == UserControlsMapping.AllPlatforms)
						config.Needed = true;
				}
			}
		}

		/// <summary>
		/// Returns the leaf configurations of all inputs, after splitting those whose layout uses
		/// "pd" row or table heights.
		/// </summary>
		private List<LayoutConfiguration> SplitPlatformDefaultConfigurations(IEnumerable<LayoutConfiguration> map, PatternInstanceElement platformsDefinitions)
		{
			List<LayoutConfiguration> theResult = new List<LayoutConfiguration>();

			foreach (LayoutConfiguration configuration in map)
			{
				if (HasRowHeightPlatformDefault(configuration.Element))
				{
					configuration.SplitForRowHeightPlatformDefault(platformsDefinitions);
				}

				theResult.AddRange(configuration.GetLeafConfigurations(false));
			}

			return theResult;
		}

		private IEnumerable<string> GetValidTargetOrientations()
		{
			yield return LayoutReferenceHelper.PROP_LAYOUT_ORIENTATION_LANDSCAPE;
			yield return LayoutReferenceHelper.PROP_LAYOUT_ORIENTATION_PORTRAIT;
		}

		private IEnumerable<string> GetValidTargetModes(bool onlyView)
		{
			yield return LayoutReferenceHelper.PROP_LAYOUT_TYPE_VIEW;

			if (!onlyView)
				yield return LayoutReferenceHelper.PROP_LAYOUT_TYPE_EDIT;
		}

		private IEnumerable<string> GetValidTargetPlatformVersions(string platformOS, PatternInstanceElement platformsDefinitions)
		{
			List<string> theList = new List<string>();
			foreach (PatternInstanceElement elements in platformsDefinitions.Children)
			{
				string value = elements.Attributes.GetPropertyValue<string>(WorkWithDevicesPattern.PROP_OS);
				if (value == platformOS)
				{
					string version = elements.Attributes.GetPropertyValue<string>(WorkWithDevicesPattern.PROP_VERSION);
					if (!theList.Contains(version))
						theList.Add(version);
				}
			}
			return theList;
		}

		private IEnumerable<Rectangle> GetValidTargetPlatformBounds(string platformOS, PatternInstanceElement platformsDefinitions)
		{
			List<Rectangle> theList = new List<Rectangle>();
			foreach (PatternInstanceElement elements in platformsDefinitions.Children)
			{
				string value = elements.Attributes.GetPropertyValue<string>(WorkWithDevicesPattern.PROP_OS);
				if (value == platformOS)
				{
					Rectangle bounds = LayoutConfiguration.ReadPlatformBounds(elements.Attributes);
					if (!theList.Contains(bounds))
						theList.Add(bounds);
				}
			}

			return theList;
		}

		/// <summary>
		/// A known lower-case target platform maps to a single OS name; any other value, including
		/// null, yields all five.
		/// </summary>
		private IEnumerable<string> GetValidTargetPlatformOSs()
		{
			string targetPlatform = GetTargetPlatform();
			switch (targetPlatform)
			{
				case "win8":
					yield return "Win8";
					yield break;
				case "android":
					yield return "Android";
					yield break;
				case "ios":
					yield return "iOS";
					yield break;
				case "blackberry":
					yield return "Blackberry";
					yield break;
				case "winphone":
					yield return "WinPhone";
					yield break;
			}

			// We bring all of em. Android first;
			yield return "Android";
			yield return "iOS";
			yield return "Blackberry";
			yield return "Win8";
			yield return "WinPhone";
		}

		/// <summary>
		/// True when any row below the layout has rowHeight pd or any table has height pd.
		/// </summary>
		private bool HasRowHeightPlatformDefault(PatternInstanceElement layoutElement)
		{
			return layoutElement.SelectElements(string.Format(".//{0}[@{1}='pd']", "row", "rowHeight")).Any() ||
				layoutElement.SelectElements(string.Format(".//{0}[@{1}='pd']", "table", "height")).Any();
		}

		#region Live Preview

		/// <summary>
		/// Produces the JSON metadata of the instance for a platform, with model and value caches
		/// scoped to the call.
		/// </summary>
		public static string GetMetadataLivePreview(PatternInstance instance, string platform)
		{
			using (Jalnora.Architecture.Common.Cache.ScopedModelObjectCache c = new Jalnora.Architecture.Common.Cache.ScopedModelObjectCache())
			using (new Jalnora.Common.Helpers.ScopedValuesCache())
			{
				return Jalnora.Packages.Patterns.Engine.InstanceToJson.ToJson(instance, GetPatternSerializeationHelper(instance, platform));
			}
		}

		/// <summary>
		/// Builds a helper in live preview mode whose output data holds the target platform and the
		/// working environment's target model.
		/// </summary>
		public static Jalnora.Packages.Patterns.Custom.IPatternCustomSerialization GetPatternSerializeationHelper(PatternInstance instance, string platform)
		{
			var model = Jalnora.Architecture.UI.Framework.Services.UIServices.KB.WorkingEnvironment.TargetModel;
			var dict = new Dictionary<string, object>();
			dict[WorkWithDevicesSources.KEY_TARGET_PLATFORM] = platform;
			dict[WorkWithDevicesSources.KEY_KB_MODEL] = model;

			return new SerializationHelper(instance, dict)
			{
				LivePreview = true
			};
		}

		#endregion
		#endregion
	}
}
