/*
 * Migrates a pattern instance saved in an older format version to the current format. Two tables
 * of steps are keyed by format version. The before-read steps rewrite the raw XML document. The
 * after-read steps then edit the read PatternInstance elements and their properties. Each pass
 * walks its table in ascending version order and runs every step whose version is above the stored
 * version and at or below the target. Some step pairs share data through instance fields keyed by
 * a panel's XML path: load code, action code and parameter rules collected from the XML are later
 * merged into the read panels' events and rules.
 */
namespace Jalnora.Patterns.WorkWithDevices.Helpers
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Linq;
	using System.Text;
	using System.Text.RegularExpressions;
	using System.Windows.Forms;
	using System.Xml;
	using Jalnora.Architecture.Common.Cache;
	using Jalnora.Architecture.Common.Objects;
	using Jalnora.Architecture.Language.Parser;
	using Jalnora.Common;
	using Jalnora.Common.Collections;
	using Jalnora.Common.Helpers;
	using Jalnora.Common.Helpers.Strings;
	using Jalnora.Common.Properties;
	using Jalnora.Common.Schema;
	using CaldaTro.Common;
	using CaldaTro.Common.CustomTypes;
	using CaldaTro.Common.Helpers;
	using CaldaTro.Common.Objects;
	using CaldaTro.Common.Parts;
	using CaldaTro.Common.Services;
	using Jalnora.Patterns.SmartDevices.Common;
	using Jalnora.Patterns.WorkWithDevices.Custom;
	using Jalnora.Patterns.WorkWithDevices.Editor;
	using Jalnora.Architecture.Language;
	using Jalnora.Packages.Patterns.Custom;
	using Jalnora.Packages.Patterns.Objects;
	using Jalnora.Udm.Framework;
	using Jalnora.Patterns.WorkWithDevices.ModelInformation;
	using Attribute = CaldaTro.Common.Objects.Attribute;

	/// <summary>
	/// Holds both step tables and the per-run maps. The before-read steps that fill those maps
	/// replace them on each run, so they only carry data from the current instance's XML.
	/// </summary>
	class InstanceVersionAdapter : PatternInstanceVersionAdapter
	{
		public const string PANEL_DATA = "data";
		public const string PANEL_DATAITEM_ELEMENT = "dataElement";

		public const string PANEL_DATA_ATTRIBUTE = "attribute";
		public const string PANEL_DATA_VARIABLE = "variable";
		public const string SECTION_BC = "businessComponent";

		private const string PANEL_ORDERS = "orders";
		private const string PANEL_BREAKBY = "breakBy";
		public const string PANEL_FILTER = "filter";
		private const string FILTER_SEARCH = "search";
		private const string FILTER_ADVANCED = "advanced";

		private const string SECTION_TYPE = "type";
		private const string SECTION_TYPE_LIST = "List";
		private const string SECTION_TYPE_FORM = "Form";
		private const string SECTION_DISPLAY = "display";
		private const string SECTION_DISPLAY_INLINE = "Inline";
		private const string SECTION_DISPLAY_TAB = "Tab";
		private const string SECTION_DISPLAY_LINK = "Link";

		public const string LAYOUTACTIONITEM_ACTIONELEMENT = "actionElement";
		private const string LAYOUTACTIONBAR_ACTION = "action";


		private const string PANEL_VARIABLE_NAME = "name";
		private const string PANEL_VARIABLE_DESCRIPTION = "description";
		private const string PANEL_VARIABLE_DOMAIN = "domain";
		private const string PANEL_VARIABLE_FORMAT = "format";
		private const string PANEL_VARIABLE_CLASS = "class";

		private const string PANEL_ATTRIBUTE_REFERENCE = "attribute";
		private const string PANEL_ATTRIBUTE_DESCRIPTION = "description";
		private const string PANEL_ATTRIBUTE_CLASS = "class";
		private const string PANEL_ATTRIBUTE_AUTOLINK = "autolink";

		private const string LAYOUT_CONTENT = "content";

		private const string CONTENT_CONTENT = "content";

		private const string TABITEM_CLASS = "class";

		private const string LIST_DEFAULT_ACTION = "defaultAction";
		private const string LIST_ROWS_PER_PAGE = "rowsPerPage";

		private const string FILTER_ATTRIBUTE_CUSTOM_CONDITION = "customCondition";

		private const string SECTION_NAME = "name";

		public const string PANEL_PARAMETERS = "parameters";
		public const string PANEL_PARAMETER = "parameter";
		public const string PANEL_PARAMETER_NAME = "name";
		public const string PANEL_PARAMETER_DOMAIN = "domain";
		public const string PANEL_PARAMETER_NULL = "null";

		private const string PANEL_SHOW_APPBARS = "showApplicationBars";
		private const string PANEL_APPBARS_CLASS = "applicationBarsClass";

		private const string LAYOUTTABLECELL_CANVAS_WIDTH = "canvasWidth";
		private const string LAYOUTTABLECELL_CANVAS_HEIGHT = "canvasHeight";
		private const string LAYOUTTABLECELL_USERX = "userX";
		private const string LAYOUTTABLECELL_USERY = "userY";
		private const string LAYOUTTABLECELL_ANCHOR = "anchor";
		/// <summary>
		/// Table attribute read by ChangeCanvasBoundsProperties and ConvertCanvasToTableType. Only
		/// the exact value "True" (bool.TrueString) selects a table.
		/// </summary>
		private const string LAYOUTTABLE_ABSOLUTELAYOUT = "AbsolutLayout";
		/// <summary>
		/// Kept in lowercase because AddReturnAfterSave searches a lowercased copy of the events
		/// text, so the call matches in any casing.
		/// </summary>
		const string SAVE_STR = "sdactions.save()";

		/// <summary>
		/// Old cell position names that RenameCanvasAbsoluteProperties renames to abs-prefixed
		/// names. ConvertAdvancedAbsolutePosition later turns those into left, width and right
		/// styles.
		/// </summary>
		public const string LAYOUT_TABLE_CELL_X = "x";
		public const string LAYOUT_TABLE_CELL_RX = "rx";
		public const string LAYOUT_TABLE_CELL_Y = "y";
		public const string LAYOUT_TABLE_CELL_RY = "ry";
		public const string LAYOUT_TABLE_CELL_WIDTH = "width";
		public const string LAYOUT_TABLE_CELL_RWIDTH = "rwidth";
		public const string LAYOUT_TABLE_CELL_HEIGHT = "height";
		public const string LAYOUT_TABLE_CELL_RHEIGHT = "rheight";

		/// <summary>
		/// Before-read steps keyed by the version that introduced them. Each step receives the
		/// instance data and its XML document and edits the XML in place. As a SortedList, the
		/// table enumerates in ascending Version order.
		/// </summary>
		private readonly SortedList<Version, Action<PatternBaseData, XmlDocument>> m_BeforeConversions;
		/// <summary>
		/// After-read steps keyed the same way. Each step receives only the read PatternInstance.
		/// </summary>
		private readonly SortedList<Version, Action<PatternInstance>> m_AfterConversions;

		/// <summary>
		/// Filled by RemoveDataBefore. Maps a panel's XML path (from GetXmlInternalPath) to the
		/// assignment lines built from its data variables. RemoveDataAfter looks up each read
		/// panel's InternalPath here and wraps the lines in an event.
		/// </summary>
		private IDictionary<string, string> m_LoadCodes;
		/// <summary>
		/// Filled by ConvertActionToCodeBefore. Maps a panel's XML path to the event code blocks
		/// converted from that panel's old actions; ConvertActionToCodeAfter merges them into the
		/// panel's events.
		/// </summary>
		private IDictionary<string, IList<string>> m_ActionCodes;
		/// <summary>
		/// Maps a panel's XML path to one parm(...) rule line. ConvertActionToCodeAfter puts it in
		/// front of the panel's rules, falling back to the level's entry for sections that have
		/// none.
		/// </summary>
		private IDictionary<string, string> m_PanelParameters;

		/// <summary>
		/// Each table is written as a Dictionary and copied into a SortedList, so the listing order
		/// here doesn't matter; enumeration follows Version comparison. A two-part version such as
		/// 0.7 sorts before 0.7.1 because its missing build number counts as -1, and 0.16.11 sorts
		/// before 10.3.2. A repeated version would make the dictionary initializer throw, so keys
		/// must be unique within a table.
		/// </summary>
		public InstanceVersionAdapter()
		{
			// Convertion code should happen only once to keep coherence
			// Choose the higher version of elderen and remove it's letter
			//e.g. v1→v.10.0
			m_BeforeConversions = new SortedList<Version, Action<PatternBaseData, XmlDocument>>
			(
				new Dictionary<Version, Action<PatternBaseData, XmlDocument>>
				{
					{ new Version(0, 6), ConvertFromBeta1},
					{ new Version(0, 7), ConvertSectionTypes},
					{ new Version(0, 7, 1), ConvertParameterValues},
					{ new Version(0, 7, 2), ReconvertParameterValues},
					{ new Version(0, 7, 3), AddIdToLayouts},
					{ new Version(0, 8), MergeMasterLayouts},
					{ new Version(0, 9), RemoveDataAndMore},
					{ new Version(0, 9, 1), RenameAnySize},
					{ new Version(0, 9, 2), RenameCustomCondition},
					{ new Version(0, 9, 3), RenameCaption},
					{ new Version(0, 10), ConvertActionToCodeBefore},
					{ new Version(0, 10, 1), ChangeOrderAttributeReferenceTypes},
					{ new Version(0, 13, 0), MoveShowApplicationBar},
					{ new Version(0, 15, 0), MoveMultipleGridConditions},
					{ new Version(0, 16, 0), RemoveActions},
					{ new Version(0, 16, 5), RenameWindows8Phone},
					{ new Version(0, 16, 9), AddItemForActionBarAction},
					{ new Version(0, 16, 10), MovePriorityProperty},
					{ new Version(0, 16, 11), ChangeCanvasBoundsProperties},
					{ new Version(10, 3, 2), ConvertCanvasToTableType},
					{ new Version(10, 3, 5), RenameCanvasAbsoluteProperties},
					{ new Version(10, 3, 6), FixControlNames}
				}
			);

			// RemoveDataAfter (0.9) and ConvertActionToCodeAfter (0.10.0) read the fields that the
			// before-read steps RemoveDataAndMore (0.9) and ConvertActionToCodeBefore (0.10) fill.
			m_AfterConversions = new SortedList<Version, Action<PatternInstance>>
			(
				new Dictionary<Version, Action<PatternInstance>>
				{
					{ new Version(0, 7, 7), MoveActionsToActionBar},
					{ new Version(0, 8, 1), RemoveGeneralPlatform},
					{ new Version(0, 9), RemoveDataAfter},
					{ new Version(0, 9, 4), AddControlName},
					{ new Version(0, 10, 0), ConvertActionToCodeAfter},
					{ new Version(0, 10, 2), ConvertStartToRefresh},
					{ new Version(0, 11, 0), RemoveListModes},
					{ new Version(0, 12, 0), ConvertCaptionToCodeString},
					{ new Version(0, 14, 1), ConvertCaptionToEventCode},
					{ new Version(0, 16, 1), FreezeNonInheritedDefault},
					{ new Version(0, 16, 8), SetTabItemControlName},
					{ new Version(10, 3, 1), ConvertAdvancedAbsolutePosition},
					{ new Version(10, 3, 3), SetLayoutDeterministicId},
					{ new Version(10, 3, 4), AddReturnAfterSave},
					{ new Version(10, 3, 7), SetOldFreeStyleGridAsTabular},
					{ new Version(10, 3, 8), SetOldTitleDefault},
					{ new Version(10, 3, 9), AddMissingControlName}
				}
			);
		}

		/// <summary>
		/// Runs every before-read step whose key k satisfies fromVersion &lt; k &lt;= toVersion, in
		/// ascending key order, so each step sees the XML as the earlier steps left it. Example:
		/// from 0.9.1 to 10.3.6 runs 0.9.2 RenameCustomCondition through 10.3.6 FixControlNames and
		/// skips 0.9.1 and everything below. Returns true when at least one step ran and false when
		/// no key lies in the range.
		/// </summary>
		protected override bool ConvertBeforeRead(PatternBaseData instance, XmlDocument document, Version fromVersion, Version toVersion)
		{
			bool hasActions = false;
			foreach (var convertion in this.m_BeforeConversions)
			{
				if (fromVersion < convertion.Key && toVersion >= convertion.Key)
				{
					convertion.Value(instance, document);
					hasActions = true;
				}
			}
			return hasActions;
		}

		/// <summary>
		/// Uses the same version-range rule on the after-read table. rawData isn't passed on, so
		/// these steps work only on the read instance.
		/// </summary>
		protected override bool ConvertAfterRead(PatternInstance instance, XmlDocument rawData, Version fromVersion, Version toVersion)
		{
			bool hasActions = false;
			foreach (var convertion in this.m_AfterConversions)
			{
				if (fromVersion < convertion.Key && toVersion >= convertion.Key)
				{
					convertion.Value(instance);
					hasActions = true;
				}
			}
			return hasActions;
		}

		/// <summary>
		/// Reshapes the earliest XML using the parent transaction's structure. It renames the old
		/// list and detail nodes, then builds layouts, actions and filters for the list and for
		/// each detail section. The renames must come first because AddLayout, ModesToActions and
		/// ConvertFilters query the new names, such as data/attribute. An instance whose parent
		/// object isn't a Transaction is left untouched.
		/// </summary>
		private void ConvertFromBeta1(PatternBaseData instance, XmlDocument document)
		{
			Transaction parentTransaction = instance.ParentObject as Transaction;
			if (parentTransaction == null)
				return;

			// this is obsolete information not needed by GX8+, xpath /instance/level/@id as guid rootbc
			string guidrootbc = parentTransaction.Structure.Root.Guid.ToString();
			SetAttributeValue(document.SelectSingleNode("/instance/level"), "id", guidrootbc);

			RenameElements(document, "/instance/level/selection", "list");
			RenameElements(document, "/instance/level/view", "detail");

			RenameElements(document, "/instance/level/list/attributes", PANEL_DATA);
			RenameElements(document, "/instance/level/detail/sections/section/attributes", PANEL_DATA);

			// AddLayout skips a panel whose transaction level it can't resolve. That panel still
			// gets its actions and filters from the calls below.
			RunOn(document, "/instance/level/list", e => AddLayout(e, parentTransaction));
			RunOn(document, "/instance/level/detail/sections/section", e => AddLayout(e, parentTransaction));

			RunOn(document, "/instance/level/list", this.ModesToActions);
			RunOn(document, "/instance/level/detail/sections/section", this.ModesToActions);

			RunOn(document, "/instance/level/list", e => ConvertFilters(parentTransaction.Module, e));
			RunOn(document, "/instance/level/detail/sections/section", e => ConvertFilters(parentTransaction.Module, e));
		}

		/// <summary>
		/// An XML element can't be renamed in place, so each match is replaced by a new element
		/// that takes over its attributes and children. The matches are copied to a list first
		/// because replacing nodes alters the selected node list. Removing an attribute node and
		/// appending the first child both detach them from the old element, which is why each loop
		/// runs until the old element is empty.
		/// </summary>
		private void RenameElements(XmlDocument document, string xpathQuery, string newName)
		{
			foreach (XmlElement el in document.SelectNodes(xpathQuery).OfType<XmlElement>().ToList())
			{
				XmlElement newEl = el.OwnerDocument.CreateElement(newName);
				while (el.HasAttributes)
					newEl.SetAttributeNode(el.RemoveAttributeNode(el.Attributes[0]));

				while (el.HasChildNodes)
					newEl.AppendChild(el.FirstChild);

				el.ParentNode.ReplaceChild(newEl, el);
			}
		}

		/// <summary>
		/// Adds a View layout whose table id is the resolved level's guid. A list or a Grid section
		/// gets one row of cells built from its image, title and description attributes. Any other
		/// section gets one row per resolvable data attribute. A section without a
		/// businessComponent child also gets an Edit copy of the whole layout. Rows and cells reuse
		/// attribute or level guids, while an embedded table and its cell get new guids.
		/// </summary>
		private void AddLayout(XmlElement element, Transaction instanceTransaction)
		{
			Module module = instanceTransaction.Module;
			TransactionLevel level = GetTransactionLevel(element, instanceTransaction);
			if (level == null)
				return;

			XmlElement layoutEl = element.OwnerDocument.CreateElement("layout");
			SetAttributeValue(layoutEl, "Type", "View");
			element.AppendChild(layoutEl);

			XmlElement tableEl = element.OwnerDocument.CreateElement("table");
			SetAttributeValue(tableEl, "id", level.Guid.ToString());
			layoutEl.AppendChild(tableEl);

			if (element.Name == "list" ||
				(element.Name == "section" && GetAttributeValue(element, SECTION_TYPE) == "Grid"))
			{
				XmlElement rowEl = element.OwnerDocument.CreateElement("row");
				SetAttributeValue(rowEl, "id", level.Guid.ToString());
				tableEl.AppendChild(rowEl);

				bool bImage = MoveAttributeToLayout(module, SpecialAttributeNode(element, "imageAttribute"), rowEl, out _);
				bool bTitle = MoveAttributeToLayout(module, SpecialAttributeNode(element, "titleAttribute"), rowEl, out _);
				bool bDescription = MoveAttributeToLayout(module, SpecialAttributeNode(element, "descriptionAttribute"), rowEl, out _);
				// Choose first visible attribute if there were no special columns
				if (!bImage && !bTitle && !bDescription)
				{
					bTitle = MoveAttributeToLayout(module, element.SelectSingleNode("data/attribute[@visible='True'][1]"), rowEl, out _);
				}
				if (bTitle)
				{
					if (bDescription)
					{
						// Change to EmbededGrid
						XmlElement embedTable = element.OwnerDocument.CreateElement("table");
						SetAttributeValue(embedTable, "id", Guid.NewGuid().ToString());

						// Title and description cells were appended in that order, so they are the
						// last two cells, after an optional image cell. They are cloned into two
						// rows of a new inner table and removed from the row, and the inner table
						// goes into a new cell at the row's end. Example: image, title,
						// description becomes an image cell plus one cell holding a two-row table.
						XmlNode titleCell = rowEl.ChildNodes[rowEl.ChildNodes.Count - 2];
						XmlNode descCell = rowEl.ChildNodes[rowEl.ChildNodes.Count - 1];

						XmlNode embedTitleRow = element.OwnerDocument.CreateElement("row");
						embedTable.AppendChild(embedTitleRow);
						SetAttributeValue(embedTitleRow, "id", GetAttributeValue(titleCell, "id"));
						embedTitleRow.AppendChild(titleCell.CloneNode(true));
						XmlNode embedDescRow = element.OwnerDocument.CreateElement("row");
						embedTable.AppendChild(embedDescRow);
						SetAttributeValue(embedDescRow, "id", GetAttributeValue(descCell, "id"));
						embedDescRow.AppendChild(descCell.CloneNode(true));

						rowEl.RemoveChild(titleCell);
						rowEl.RemoveChild(descCell);

						XmlElement embedCell = element.OwnerDocument.CreateElement("cell");
						SetAttributeValue(embedCell, "id", Guid.NewGuid().ToString());
						embedCell.AppendChild(embedTable);

						rowEl.AppendChild(embedCell);
					}
				}
			}
			else
			{
				// Each resolvable data attribute gets its own row, whose id is the attribute guid.
				// A row built for an attribute that can't be resolved is never appended.
				foreach (XmlElement attributeNode in element.SelectNodes("data/attribute"))
				{
					XmlElement rowEl = element.OwnerDocument.CreateElement("row");
					Attribute attr;
					if (MoveAttributeToLayout(module, attributeNode, rowEl, out attr))
					{
						tableEl.AppendChild(rowEl);
						SetAttributeValue(rowEl, "id", attr.Guid.ToString());
					}
				}
			}

			// Only sections that don't embed another transaction get the Edit copy. The deep clone
			// carries the table, rows and cells with the same ids.
			if (element.Name == "section" && element.SelectSingleNode(SECTION_BC) == null)
			{
				XmlNode editLayoutNode = layoutEl.CloneNode(true);
				SetAttributeValue(editLayoutNode, "Type", "Edit");
				element.AppendChild(editLayoutNode);
			}
		}

		/// <summary>
		/// Picks the transaction level a panel shows. The list always maps to the root level. A
		/// section with a businessComponent reference maps to that transaction's root, or to null
		/// when the reference is empty or unresolved, which makes AddLayout skip the panel. The
		/// general section maps to the root. Any other section maps to the first level from
		/// GetLevels that contains every attribute it references, with the root as fallback.
		/// </summary>
		private TransactionLevel GetTransactionLevel(XmlElement node, Transaction instanceTransaction)
		{
			// It's our list
			if (node.Name == "list")
				return instanceTransaction.Structure.Root;

			// It's an embedded transaction

			XmlNode bcNode = node.SelectSingleNode(SECTION_BC);
			if (bcNode != null)
			{
				string guid = GetAttributeValue(bcNode, SECTION_BC);
				if (!string.IsNullOrEmpty(guid))
				{
					Transaction embedded = GetObject<Transaction>(instanceTransaction.Module, guid);
					if (embedded != null)
						return embedded.Structure.Root;
				}
				// Embedded transaction is unavailable or it references the current transaction information
				// It can't infer the correct transaction level, so we should ignore this level
				return null;
			}

			//check if it is the general panel
			if (GetAttributeValue(node, "code").ToLower() == "general")
				return instanceTransaction.Structure.Root;

			// find the deeper level that's contains all the attributes of the non-embedded section
			// (descriptionAttribute, titleAttribute and imageAttribute are direct attibute references so they are in the Data collection).

			IEnumerable<string> attRefs = node.SelectNodes("data/attribute")
				.OfType<XmlElement>()
				.Select(n => GetAttributeValue(n, PANEL_ATTRIBUTE_REFERENCE))
				.Where(s => s != null);

			List<Attribute> attributes = attRefs
				.Select(s => GetObject<Attribute>(instanceTransaction.Module, s))
				.Where(a => a != null)
				.ToList();

			// All is true for an empty list, so a section whose references resolve to no
			// attributes gets the first level that GetLevels returns.
			foreach (TransactionLevel instanceTrnLevel in instanceTransaction.Structure.GetLevels())
			{
				if (attributes.All(la => instanceTrnLevel.Attributes.Any(ta => ta.Attribute == la)))
					return instanceTrnLevel;
			}

			return instanceTransaction.Structure.Root;
		}

		/// <summary>
		/// Appends to inRow a cell whose id is the referenced attribute's guid and whose data child
		/// names that attribute through dataElement. Returns false, with no cell added, when the
		/// node is missing, has no attribute reference, or the reference can't be resolved.
		/// attribute is null in every false case.
		/// </summary>
		private bool MoveAttributeToLayout(Module module, XmlNode attributeNode, XmlNode inRow, out Attribute attribute)
		{
			attribute = null;
			if (attributeNode == null || attributeNode.Attributes[PANEL_DATA_ATTRIBUTE] == null)
				return false;

			attribute = GetObject<Attribute>(module, attributeNode.Attributes[PANEL_DATA_ATTRIBUTE].Value);
			if (attribute == null)
				return false;

			XmlElement layoutCellNode = attributeNode.OwnerDocument.CreateElement("cell");
			SetAttributeValue(layoutCellNode, "id", attribute.Guid.ToString());
			inRow.AppendChild(layoutCellNode);

			XmlElement dataNode = attributeNode.OwnerDocument.CreateElement(PANEL_DATA);
			SetAttributeValue(dataNode, PANEL_DATAITEM_ELEMENT, attribute.Name);
			layoutCellNode.AppendChild(dataNode);

			return true;
		}

		/// <summary>
		/// Turns the old modes flags into named actions. Each of Insert, Update and Delete becomes
		/// an action unless its mode attribute reads "false" in any casing. A missing attribute
		/// reads as empty, so it also yields an action. The actions container is created on first
		/// need, and an action found by the lookup isn't added a second time.
		/// </summary>
		private void ModesToActions(XmlElement element)
		{
			XmlNode modesNode = element.SelectSingleNode("modes");
			if (modesNode == null)
				return;
			string[] buttonNames = { "Insert", "Update", "Delete" };
			foreach (string buttonName in buttonNames)
			{
				if (GetAttributeValue(modesNode, buttonName).ToLower() != "false")
				{
					XmlNode actionsNode = element.SelectSingleNode("actions");
					if (actionsNode == null)
					{
						actionsNode = element.OwnerDocument.CreateElement("actions");
						element.AppendChild(actionsNode);
					}
					XmlNode actionNode = actionsNode.SelectSingleNode(string.Format("{0}[{1}='{2}']", LAYOUTACTIONBAR_ACTION, PANEL_VARIABLE_NAME, buttonName));
					if (actionNode == null)
					{
						actionNode = element.OwnerDocument.CreateElement(LAYOUTACTIONBAR_ACTION);
						SetAttributeValue(actionNode, PANEL_VARIABLE_NAME, buttonName);
						actionsNode.AppendChild(actionNode);
					}
				}
			}
		}

		/// <summary>
		/// Rebuilds the filter node from the old filter attributes plus the title and description
		/// special attributes. For each node both the attribute and name values are tried as keys,
		/// and the resolved attributes are de-duplicated. String attributes without enumerated
		/// values go to the search group as attribute elements; every other attribute goes to the
		/// advanced group as a filterAttribute element. When nothing resolves, the old filter is
		/// removed and no new one is written.
		/// </summary>
		private void ConvertFilters(Module module, XmlElement element)
		{
			// Special columns to consider
			List<XmlElement> attrRefs = new List<XmlElement>();
			attrRefs.Add(SpecialAttributeNode(element, "titleAttribute"));
			attrRefs.Add(SpecialAttributeNode(element, "descriptionAttribute"));
			attrRefs.RemoveAll(x => x == null);

			// Database Filter attributes ( search )
			// Other Filter attributes ( advanced )
			List<Attribute> attributes = element.SelectNodes("filter/attributes/filterAttribute").OfType<XmlElement>().Union(attrRefs)
				.SelectMany(n => new List<string>() { GetAttributeValue(n, "attribute"), GetAttributeValue(n, "name") })
				.Distinct()
				.Select(s => GetObject<Attribute>(module, s))
				.Where(a => a != null)
				.Distinct()
				.ToList();

			// Remove old Filter node
			foreach (XmlElement e in element.SelectNodes(PANEL_FILTER).OfType<XmlElement>().ToList())
			{
				element.RemoveChild(e);
			}

			// Separate attributes between search and advanced filters
			if (attributes.Count == 0)
				return;

			XmlElement filterNode = element.OwnerDocument.CreateElement("filter");
			element.AppendChild(filterNode);

			XmlElement searchNode = element.OwnerDocument.CreateElement("search");
			XmlElement advancedNode = element.OwnerDocument.CreateElement("advanced");
			filterNode.AppendChild(searchNode);
			filterNode.AppendChild(advancedNode);

			foreach (Attribute attr in attributes)
			{
				XmlElement filterAttr;

				if (attr.GetPropertyValue("IDEnumDefinedValues") == null && eDBTypeConstants.IsString(attr.Type))
				{
					filterAttr = element.OwnerDocument.CreateElement("attribute");
					searchNode.AppendChild(filterAttr);
				}
				else
				{
					filterAttr = element.OwnerDocument.CreateElement("filterAttribute");
					advancedNode.AppendChild(filterAttr);
				}

				// The reference is the object class followed by a hyphen and the attribute name.
				// The attribute's description is copied next to it.
				SetAttributeValue(filterAttr, PANEL_ATTRIBUTE_REFERENCE, $"{ObjClass.Attribute}-{attr.Name}");
				SetAttributeValue(filterAttr, PANEL_VARIABLE_DESCRIPTION, attr.Description);
			}
		}

		/// <summary>
		/// A list keeps its special attribute nodes on the parent level, so the lookup goes one
		/// step up. A section holds them as its own children. Returns null when the node is absent.
		/// </summary>
		private XmlElement SpecialAttributeNode(XmlElement element, string specialAttribute)
		{
			string relativePath = element.Name == "list" ? "../" : "";

			return (XmlElement)element.SelectSingleNode($"{relativePath}{specialAttribute}");
		}

		private void ConvertSectionTypes(PatternBaseData instance, XmlDocument document)
		{
			RunOn(document, "/instance/level/detail/sections/section", this.ConvertSectionType);
		}

		/// <summary>
		/// Maps the old section type to the new type and display pair. Grid and any unrecognised
		/// type become List, and Tabular becomes Form. Display is Inline for the general section or
		/// an InPlace type, Tab for a section with a businessComponent child, and Link otherwise.
		/// Example: an embedded Grid section becomes type List with display Tab.
		/// </summary>
		private void ConvertSectionType(XmlElement section)
		{
			string oldType = GetAttributeValue(section, SECTION_TYPE);
			bool bEmbeddedSection = section.SelectSingleNode(SECTION_BC) != null;
			string newType;
			if (oldType == "Grid")
				newType = SECTION_TYPE_LIST;
			else if (oldType == "Tabular")
				newType = SECTION_TYPE_FORM;
			else
				newType = SECTION_TYPE_LIST;

			string newDisplay;
			if (GetAttributeValue(section, "code").ToLower() == "general" || oldType == "InPlace")
				newDisplay = SECTION_DISPLAY_INLINE;
			else if (bEmbeddedSection)
				newDisplay = SECTION_DISPLAY_TAB;
			else
				newDisplay = SECTION_DISPLAY_LINK;

			SetAttributeValue(section, SECTION_TYPE, newType);
			SetAttributeValue(section, SECTION_DISPLAY, newDisplay);
		}

		private void ConvertParameterValues(PatternBaseData instance, XmlDocument document)
		{
			RunOn(document, "//parameters/parameter", this.ConvertParameterValue);
		}

		/// <summary>
		/// Copies the parameter's name into a new value attribute. It then drops name unless the
		/// parameter belongs to an action whose call starts with the transaction class name. The
		/// owner is taken as the element two levels up, as in action/parameters/parameter.
		/// </summary>
		private void ConvertParameterValue(XmlElement parameter)
		{
			string name = parameter.GetAttribute("name");
			parameter.SetAttribute("value", name);

			XmlElement actionElement = (XmlElement)parameter.ParentNode.ParentNode;
			if (actionElement.Name != LAYOUTACTIONBAR_ACTION || !actionElement.GetAttribute("call").StartsWith(ObjClass.Transaction.ToString()))
				parameter.RemoveAttribute("name");
		}

		private void ReconvertParameterValues(PatternBaseData instance, XmlDocument document)
		{
			RunOn(document, "//parameters/parameter", this.ReconvertParameterValue);
		}

		/// <summary>
		/// Reverses the previous step for parameters whose owner isn't an action: value moves back
		/// into name. Action parameters keep the value written at 0.7.1, plus the name for
		/// transaction calls.
		/// </summary>
		private void ReconvertParameterValue(XmlElement parameter)
		{
			XmlElement actionElement = (XmlElement)parameter.ParentNode.ParentNode;
			if (actionElement.Name != LAYOUTACTIONBAR_ACTION)
			{
				// oldOnes
				string name = parameter.GetAttribute("value");
				parameter.SetAttribute("name", name);
				parameter.RemoveAttribute("value");
			}
		}

		private void AddIdToLayouts(PatternBaseData instance, XmlDocument document)
		{
			RunOn(document, "//layout", this.AddIdToLayout);
		}

		/// <summary>
		/// Edit layouts get one fixed id and every other layout type gets the other, so all layouts
		/// of the same type share an id until SetLayoutDeterministicId replaces them.
		/// </summary>
		private void AddIdToLayout(XmlElement layout)
		{
			string type = layout.GetAttribute("Type");
			string id = type == "Edit" ? "893E664F-1ACF-4648-9CB0-B18D2FBC94CF" : "ABDFDC00-6CAD-4DA6-B70A-8B141910EC03";
			layout.SetAttribute("id", id);
		}

		/// <summary>
		/// For each View layout, copies the panel's actions into the layout's actionBar as action
		/// elements that refer to the action by name. The actionBar is created for the first action
		/// that needs it. ShouldMoveActionToActionBar filters out Save, Cancel and actions the
		/// layout already refers to.
		/// </summary>
		private void MoveActionsToActionBar(PatternInstance instance)
		{
			foreach (PatternInstanceElement layout in instance.PatternPart.SelectElements("//layout").Where(l => l.Attributes.GetPropertyValue<string>("Type") == "View"))
			{
				// Remove Insert/Update/Delete actions only in layouts in display mode
				IBaseCollection<PatternInstanceElement> actions = layout.Parent.SelectElements("actions/action");
				foreach (PatternInstanceElement action in actions.Where(a => ShouldMoveActionToActionBar(a, layout)))
				{
					string actionName = action.Attributes.GetPropertyValue<string>("name");

					PatternInstanceElement actionBarElement = layout.Children["actionBar"];
					if (actionBarElement == null)
						actionBarElement = layout.Children.AddNewElement("actionBar");

					PatternInstanceElement newActionElement = actionBarElement.Children.AddNewElement("action");
					newActionElement.Attributes.SetPropertyValue(LAYOUTACTIONITEM_ACTIONELEMENT, actionName);
				}
			}
		}

		/// <summary>
		/// Returns false when an action anywhere inside the layout already refers to this name, or
		/// when the name is Save or Cancel.
		/// </summary>
		private bool ShouldMoveActionToActionBar(PatternInstanceElement action, PatternInstanceElement layout)
		{
			string actionName = action.Attributes.GetPropertyValue<string>("name");

			// Existing Insert/Update/Delete buttons
			foreach (PatternInstanceElement existingAction in layout.SelectElements(".//action"))
			{
				if (existingAction.Attributes.GetPropertyValue<string>(LAYOUTACTIONITEM_ACTIONELEMENT) == actionName)
					return false;
			}

			if (actionName == "Save" || actionName == "Cancel")
				return false;

			return true;
		}

		private void MergeMasterLayouts(PatternBaseData instance, XmlDocument document)
		{
			RunOn(document, "//list", this.MergeMasterLayout);
		}

		/// <summary>
		/// For each list layout, looks for a master layout with the same Platform, then one without
		/// Platform, then one marked Any Platform. A master is used only when its table contains a
		/// content placeholder. In that case the cloned master table replaces the layout's table,
		/// and the old table, wrapped in a grid, takes the place of the first content element. A
		/// layout without a usable master just has its table wrapped by CreateGrid. All
		/// masterLayout elements are removed at the end.
		/// </summary>
		private void MergeMasterLayout(XmlElement list)
		{
			foreach (XmlElement layout in list.SelectNodes("layout").OfType<XmlElement>())
			{
				XmlNode table = layout.SelectSingleNode("table");

				// Look for a master layout with the same platform, or the General platform otherwise
				string platform = layout.GetAttribute("Platform");
				XmlNode masterLayout = null;
				if (platform != null)
					masterLayout = list.SelectSingleNode(string.Format("masterLayout[@Platform = '{0}']", platform));
				if (masterLayout == null)
					masterLayout = list.SelectSingleNode("masterLayout[not(@Platform)]");
				if (masterLayout == null)
					masterLayout = list.SelectSingleNode("masterLayout[@Platform = 'Any Platform']");
				if (masterLayout != null && masterLayout.SelectSingleNode("table//content") != null)
				{
					XmlNode masterTable = masterLayout.SelectSingleNode("table").Clone();
					// Each use of a master gets fresh ids, so two layouts merged from the same
					// master don't share control ids.
					foreach (XmlElement control in masterTable.SelectNodes(".//*[@id]").OfType<XmlElement>())
						control.SetAttribute("id", Guid.NewGuid().ToString());

					layout.ReplaceChild(masterTable, table);

					// Encapsulate table as a grid
					XmlElement grid = list.OwnerDocument.CreateElement("grid");
					grid.SetAttribute("id", Guid.NewGuid().ToString());
					// ReplaceChild above has already detached the original table from the layout;
					// it now moves into the grid.
					grid.AppendChild(table);

					// Place grid in cell
					XmlNode content = masterTable.SelectSingleNode(".//content");
					content.ParentNode.ReplaceChild(grid, content);

					// Merge master actions with breadth actions
					XmlNode masterActions = masterLayout.SelectSingleNode("actionBar");
					// Master actionBar actions are appended after any actions the layout already
					// had. When the layout has no actionBar, the whole master bar is cloned in.
					if (masterActions != null)
					{
						XmlNode breadthActions = layout.SelectSingleNode("actionBar");
						if (breadthActions == null)
							layout.AppendChild(masterActions.Clone());
						else
						{
							foreach (XmlNode action in masterActions.SelectNodes("action"))
								breadthActions.AppendChild(action.Clone());
						}
					}
				}
				else
				{
					// Encapsulate table as a grid
					CreateGrid(list, layout, table);
				}
			}

			// Delete old masterLayouts
			foreach (XmlElement masterLayout in list.SelectNodes("masterLayout").OfType<XmlElement>().ToList())
				list.RemoveChild(masterLayout);
		}

		/// <summary>
		/// Normalises platform names. General and Any Platform are reset to the default, iOS
		/// becomes Any iOS and Android becomes Any Android; any other value is left as it is.
		/// </summary>
		private void RemoveGeneralPlatform(PatternInstance instance)
		{
			foreach (PatternInstanceElement layout in instance.PatternPart.SelectElements("//layout"))
			{
				string platform = layout.Attributes.GetPropertyValue<string>("Platform");
				if ("General".Equals(platform) || "Any Platform".Equals(platform))
					layout.Attributes.ResetProperty("Platform");

				if ("iOS".Equals(platform))
					layout.Attributes.SetPropertyValue("Platform", "Any iOS");

				if ("Android".Equals(platform))
					layout.Attributes.SetPropertyValue("Platform", "Any Android");
			}
		}

		/// <summary>
		/// Runs the five 0.9 XML rewrites in this order, each on the XML as the previous one left
		/// it. For example, MovePropertiesToGrid copies panel properties onto the section grids
		/// that ConvertListSections has just created.
		/// </summary>
		private void RemoveDataAndMore(PatternBaseData instance, XmlDocument document)
		{
			RemoveDataBefore(instance, document);
			ConvertListSections(instance, document);
			MovePropertiesToGrid(instance, document);
			ConvertContents(instance, document);
			RenameTabPageClassProperty(instance, document);
		}

		/// <summary>
		/// Dissolves each panel's data child; cells are excluded because their data child is a
		/// layout item. Data variables become entries in the panel's serialized variables,
		/// replacing any with the same name. Their source text becomes load-code lines, stored in
		/// m_LoadCodes under the panel's XML path. Descriptions, classes, autolinks and references
		/// of variables and attributes are written onto the matching layout data items by
		/// SaveControlProperties, and then the data child is removed.
		/// </summary>
		private void RemoveDataBefore(PatternBaseData instance, XmlDocument document)
		{
			// We need the panel's events, saving them for later use
			m_LoadCodes = new Dictionary<string, string>();

			// The selection is copied to a list because data children are removed inside the loop.
			foreach (XmlElement panel in document.SelectNodes(string.Format("//*[{0}]", PANEL_DATA)).OfType<XmlElement>().ToList())
			{
				if (panel.Name != "cell")
				{
					XmlNode dataElement = panel.SelectSingleNode(PANEL_DATA);

					Dictionary<string, string> descriptions = new Dictionary<string, string>();
					Dictionary<string, string> classes = new Dictionary<string, string>();
					Dictionary<string, string> autolinks = new Dictionary<string, string>();
					Dictionary<string, string> attributes = new Dictionary<string, string>();

					VariablesPart variablesPart = LoadVariables(instance, panel);

					StringBuilder sbLoadCode = new StringBuilder();

					// Handle difference variables
					foreach (XmlElement dataVariable in dataElement.SelectNodes(PANEL_DATA_VARIABLE).OfType<XmlElement>())
					{
						string id = dataVariable.GetAttribute(PANEL_VARIABLE_NAME);
						Variable oldVar = variablesPart.GetVariable(id);
						if (oldVar != null)
							variablesPart.Variables.Remove(oldVar);

						Variable varVariable = new Variable(id, variablesPart);
						variablesPart.Variables.Add(varVariable);
						// attributes maps the name used by layout data items to a serialized
						// reference, whose form depends on the instance's serialization format.
						attributes[id] = GetAttributeVariableReferenceString(instance, varVariable);

						// Description
						string varDescription = dataVariable.GetAttribute(PANEL_VARIABLE_DESCRIPTION);
						if (!string.IsNullOrEmpty(varDescription))
							varVariable.Description = varDescription;

						// Domain
						string varType = dataVariable.GetAttribute(PANEL_VARIABLE_DOMAIN);
						SetVariableType(instance.Object, varType, varVariable);

						// Format
						string varFormat = dataVariable.GetAttribute(PANEL_VARIABLE_FORMAT);
						if (!string.IsNullOrEmpty(varFormat))
							varVariable.SetPropertyValue("GxFormat", GetFormatValue(varFormat));

						if (!string.IsNullOrEmpty(varDescription))
							descriptions.Add(id, varDescription);

						// Class
						string varClass = dataVariable.GetAttribute(PANEL_VARIABLE_CLASS);
						if (!string.IsNullOrEmpty(varClass))
							classes.Add(id, varClass);

						// Load source code
						string varSourceCode = dataVariable.InnerText;
						if (!string.IsNullOrEmpty(varSourceCode))
							sbLoadCode.AppendFormat("\t&{0} = {1}\r\n", id, varSourceCode);
					}

					// Handle attributes
					foreach (XmlElement dataAttribute in dataElement.SelectNodes(PANEL_DATA_ATTRIBUTE).OfType<XmlElement>())
					{
						string id = dataAttribute.GetAttribute(PANEL_ATTRIBUTE_REFERENCE);
						Attribute attr = GetObjectFromReference(instance.Object, id) as Attribute;

						if (attr != null)
						{
							string attribute = attr.Name;
							attributes[attribute] = GetAttributeVariableReferenceString(instance, attr);

							string attrDescription = dataAttribute.GetAttribute(PANEL_ATTRIBUTE_DESCRIPTION);
							if (!string.IsNullOrEmpty(attrDescription))
								descriptions.Add(attribute, attrDescription);

							string attrClass = dataAttribute.GetAttribute(PANEL_ATTRIBUTE_CLASS);
							if (!string.IsNullOrEmpty(attrClass))
								classes.Add(attribute, attrClass);

							string attrAutolink = dataAttribute.GetAttribute(PANEL_ATTRIBUTE_AUTOLINK);
							if (!string.IsNullOrEmpty(attrAutolink))
								autolinks.Add(attribute, attrAutolink);
						}
					}

					// Save variables part
					if (variablesPart.Dirty)
						SaveVariables(instance, panel, variablesPart);

					if (sbLoadCode.Length > 0)
						m_LoadCodes.Add(GetXmlInternalPath(panel), sbLoadCode.ToString());

					if (attributes.Count > 0 || descriptions.Count > 0 || classes.Count > 0 || autolinks.Count > 0)
						SaveControlProperties(panel, attributes, descriptions, classes, autolinks);

					// Remove data element
					panel.RemoveChild(dataElement);
				}
			}
		}

		/// <summary>
		/// Turns the load code saved by RemoveDataBefore into an event on the read panel. Lists use
		/// Event Load. Sections whose layout table is a single row with a single cell holding a
		/// grid also use Event Load, and all other panels use Event Refresh. The new block goes
		/// before any existing events. If those already define the same event without a leading //,
		/// every line of the new block is commented out so the panel doesn't get two definitions.
		/// </summary>
		private void RemoveDataAfter(PatternInstance instance)
		{
			foreach (PatternInstanceElement el in instance.PatternPart.SelectElements("//*"))
			{
				if (LayoutReferenceHelper.IsPanelElement(el))
				{
					string eventName = "Event Refresh";

					if (el.Type == "List")
						eventName = "Event Load";
					else if (el.Type == "Section")
					{
						PatternInstanceElement gridElement = el.SelectSingleElement("layout/table/row/cell/grid");
						if (gridElement != null)
						{
							// gridElement.Parent is the cell and its parent is the row, so the
							// test asks for one cell in one row of the table.
							PatternInstanceElement layoutElement = gridElement.Parent.Parent;
							if (layoutElement.Children.Count == 1 && layoutElement.Parent.Children.Count == 1)
								eventName = "Event Load";
						}
					}
					if (m_LoadCodes.TryGetValue(el.InternalPath, out string eventCode))
					{
						StringBuilder sbNewCode = new StringBuilder();
						sbNewCode.AppendLine(eventName);
						sbNewCode.Append(eventCode);
						sbNewCode.Append("EndEvent");

						string oldEvents = el.Attributes.GetPropertyValue<string>("events");
						if (oldEvents != null)
						{
							if (oldEvents.Contains(eventName) && !oldEvents.Contains("//" + eventName))
							{
								// Example: "Event Load\r\n\t&A = 1\r\nEndEvent" becomes "//Event
								// Load\r\n//\t&A = 1\r\n//EndEvent".
								sbNewCode.Insert(0, "//");
								sbNewCode.Replace("\r\n", "\r\n//");
							}

							sbNewCode.Append("\r\n\r\n");
							sbNewCode.Append(oldEvents);
						}

						el.Attributes.SetPropertyValue("events", sbNewCode.ToString());
					}
				}
			}
		}

		/// <summary>
		/// Import/export format stores the reference by its name; the other format stores its
		/// object data string.
		/// </summary>
		private string GetAttributeVariableReferenceString(PatternBaseData instance, ITypedObject typedObj)
		{
			AttributeVariableReference attVarRef = new AttributeVariableReference(typedObj);
			return instance.SerializationFormat == SerializationFormat.ImportExport ? attVarRef.Name : attVarRef.ObjData;
		}

		/// <summary>
		/// Applies the collected values to each layout data item whose dataElement name matches.
		/// labelCaption is set only when the item doesn't already have one, while class, autolink
		/// and attribute are overwritten. The dataElement attribute is then removed from every data
		/// item, including those with no match or an empty name.
		/// </summary>
		private static void SaveControlProperties(XmlElement element, IDictionary<string, string> attributes, IDictionary<string, string> descriptions, IDictionary<string, string> classes, IDictionary<string, string> autolinks)
		{
			foreach (XmlElement dataElement in element.SelectNodes("layout//data").OfType<XmlElement>())
			{
				string dataElementName = dataElement.GetAttribute(PANEL_DATAITEM_ELEMENT);
				if (!string.IsNullOrEmpty(dataElementName))
				{
					if (descriptions.ContainsKey(dataElementName) && string.IsNullOrEmpty(dataElement.GetAttribute("labelCaption")))
						dataElement.SetAttribute("labelCaption", descriptions[dataElementName]);

					if (classes.ContainsKey(dataElementName))
						dataElement.SetAttribute("class", classes[dataElementName]);

					if (autolinks.ContainsKey(dataElementName))
						dataElement.SetAttribute(PANEL_ATTRIBUTE_AUTOLINK, autolinks[dataElementName]);

					if (attributes.ContainsKey(dataElementName))
						dataElement.SetAttribute("attribute", attributes[dataElementName]);
				}
				dataElement.RemoveAttribute(PANEL_DATAITEM_ELEMENT);
			}
		}

		/// <summary>
		/// Maps the old format names to numeric GxFormat values. Unknown names fall back to 0, the
		/// same value as Text.
		/// </summary>
		private object GetFormatValue(string varFormat)
		{
			switch (varFormat)
			{
				case "Text":
					return 0;
				case "HTML":
					return 1;
				case "Raw HTML":
					return 2;
				case "Text with meaningful spaces":
					return 3;
				default:
					return 0;
			}
		}

		/// <summary>
		/// Resolves a composite reference string through the object's model. A numeric signature is
		/// treated as an object id and is accepted only if that guid and id exist. Any other
		/// signature is resolved as a name in the object's module. Returns null when the string
		/// isn't a composite key or nothing matches.
		/// </summary>
		private static KBObject GetObjectFromReference(KBObject kbObj, string typeReference)
		{
			Guid guid;
			string signature;
			if (KBObjectReferenceConverter.GetObjectInfoFromCompositeKey(typeReference, out guid, out signature))
			{
				KBObjectReference objReference = null;

				int objId;
				if (int.TryParse(signature, out objId))
				{
					if (kbObj.Model.Objects.Exists(guid, objId))
						objReference = new KBObjectReference(new EntityKey(guid, objId));
				}
				else
				{
					ResolveKeyResult result;
					if (kbObj.Model.Objects.ResolveName(kbObj.Module, guid, signature, out result))
						objReference = new KBObjectReference(result.Match);
				}

				if (objReference != null)
					return objReference.GetKBObject(kbObj.Model);
			}

			return null;
		}

		/// <summary>
		/// Bases the variable on the referenced object. A Domain sets DomainBasedOn, an Attribute
		/// sets AttributeBasedOn, and a structured data type is stored as a custom type. Other
		/// object kinds and unresolved references leave the variable's type as it was.
		/// </summary>
		private static void SetVariableType(KBObject kbObj, string varType, Variable varObj)
		{
			KBObject newKbObj = GetObjectFromReference(kbObj, varType);

			if (newKbObj != null)
			{
				if (newKbObj is Domain)
					varObj.DomainBasedOn = newKbObj as Domain;

				else if (newKbObj is Attribute)
					varObj.AttributeBasedOn = newKbObj as Attribute;

				else if (newKbObj is SDT)
					varObj.SilentSetPropertyValue("ATTCUSTOMTYPE",
						AttCustomType.CreateFromObject(newKbObj, eDBType.GX_SDT));
			}
		}

		/// <summary>
		/// Builds a VariablesPart from the panel's variables attribute, using the serializer that
		/// matches the instance format. An empty attribute gives a part with only the standard
		/// variables. Dirty is cleared so callers save only after their own changes.
		/// </summary>
		private static VariablesPart LoadVariables(PatternBaseData instance, XmlElement element)
		{
			string varsData = element.GetAttribute("variables");

			VariablesPart variablesPart = new VariablesPart(instance.Object);
			if (!string.IsNullOrEmpty(varsData))
			{
				if (instance.SerializationFormat == SerializationFormat.ImportExport)
					VariableTransformation.Deserialize<KMString>(varsData, variablesPart);
				else
					VariableTransformation.Deserialize(varsData, variablesPart);
			}

			variablesPart.UpdateStandardVariables();
			variablesPart.Dirty = false;
			return variablesPart;
		}

		/// <summary>
		/// Serializes the part back into the panel's variables attribute, in the same format
		/// LoadVariables reads.
		/// </summary>
		private static void SaveVariables(PatternBaseData instance, XmlElement element, VariablesPart varPart)
		{
			string varsData;
			if (instance.SerializationFormat == SerializationFormat.ImportExport)
				varsData = VariableTransformation.ToXml<KMString>(varPart);
			else
				varsData = VariableTransformation.ToXml(varPart);

			element.SetAttribute("variables", varsData);
		}

		private void ConvertListSections(PatternBaseData instance, XmlDocument document)
		{
			RunOn(document, "//section", this.ConvertListSection);
		}

		/// <summary>
		/// Every section whose type isn't Form has each layout table wrapped in a grid by
		/// CreateGrid. The type attribute is then removed from all sections, Form sections
		/// included.
		/// </summary>
		private void ConvertListSection(XmlElement section)
		{
			if (section.GetAttribute(SECTION_TYPE) != SECTION_TYPE_FORM)
			{
				foreach (XmlElement layout in section.SelectNodes("layout").OfType<XmlElement>())
				{
					XmlNode table = layout.SelectSingleNode("table");
					CreateGrid(section, layout, table);
				}
			}
			section.RemoveAttribute(SECTION_TYPE);
		}

		private void ConvertContents(PatternBaseData instance, XmlDocument document)
		{
			RunOn(document, "//detail", this.ConvertContent);
		}

		/// <summary>
		/// Replaces each content placeholder inside the detail's layouts. A placeholder with a
		/// non-empty content attribute becomes oneContent, and any other becomes allContent; only
		/// the attributes are copied. The query is rerun after each replacement and the loop ends
		/// once no content element is left, which terminates because the new elements no longer
		/// match.
		/// </summary>
		private void ConvertContent(XmlElement detail)
		{
			while (true)
			{
				XmlElement content = detail.SelectSingleNode("layout//content") as XmlElement;
				if (content == null)
					break;

				string contentProp = content.GetAttribute(CONTENT_CONTENT);

				XmlElement newContent = detail.OwnerDocument.CreateElement(
					string.IsNullOrEmpty(contentProp) ? "allContent" : "oneContent");

				foreach (XmlAttribute attr in content.Attributes)
					newContent.SetAttribute(attr.Name, attr.Value);

				content.ParentNode.ReplaceChild(newContent, content);
			}
		}

		/// <summary>
		/// Renames a non-empty class attribute to itemClass on every item element in the document.
		/// </summary>
		private void RenameTabPageClassProperty(PatternBaseData instance, XmlDocument document)
		{
			foreach (XmlElement tabPage in document.SelectNodes("//item").OfType<XmlElement>())
			{
				string className = tabPage.GetAttribute(TABITEM_CLASS);
				if (!string.IsNullOrEmpty(className))
				{
					tabPage.SetAttribute("itemClass", className);
					tabPage.RemoveAttribute(TABITEM_CLASS);
				}
			}
		}

		/// <summary>
		/// Wraps a layout's table as a grid. The layout gets a new empty table that holds a row, a
		/// cell and a grid, and the original table with all its contents goes inside the grid. All
		/// four new elements reuse the original table id. Example: layout/table#T becomes
		/// layout/table#T/row#T/cell#T/grid#T/table#T.
		/// </summary>
		private static void CreateGrid(XmlElement panel, XmlElement layout, XmlNode table)
		{
			string tableId = ((XmlElement)table).GetAttribute("id");

			XmlElement tableEl = panel.OwnerDocument.CreateElement("table");
			tableEl.SetAttribute("id", tableId);
			layout.ReplaceChild(tableEl, table);

			// Encapsulate table as a grid
			XmlElement grid = panel.OwnerDocument.CreateElement("grid");
			grid.SetAttribute("id", tableId);
			grid.AppendChild(table);

			// Place grid in a cell
			XmlElement cell = panel.OwnerDocument.CreateElement("cell");
			cell.SetAttribute("id", tableId);
			cell.AppendChild(grid);

			// Place grid in a row
			XmlElement row = panel.OwnerDocument.CreateElement("row");
			row.SetAttribute("id", tableId);
			row.AppendChild(cell);

			// Place grid in table
			tableEl.AppendChild(row);

			// Move "ControlType" and "PATTERN_ELEMENT_CUSTOM_PROPERTIES" from "layout" to "grid"
			foreach (string attributeName in new[] { "ControlType", "PATTERN_ELEMENT_CUSTOM_PROPERTIES" })
			{
				string atributeValue = layout.GetAttribute(attributeName);
				if (atributeValue != null)
				{
					grid.SetAttribute(attributeName, atributeValue);
					layout.RemoveAttribute(attributeName);
				}
			}
		}

		private void MovePropertiesToGrid(PatternBaseData instance, XmlDocument document)
		{
			RunOn(document, "//list|//section", this.MovePropertiesToGridForPanel);
		}

		/// <summary>
		/// Copies defaultAction and rowsPerPage (renamed rows) from the panel to every grid below
		/// it, then removes both from the panel. When neither is set, nothing changes.
		/// </summary>
		private void MovePropertiesToGridForPanel(XmlElement panel)
		{
			string defaultAction = panel.GetAttribute(LIST_DEFAULT_ACTION);
			string rowsPerPage = panel.GetAttribute(LIST_ROWS_PER_PAGE);
			if (!string.IsNullOrEmpty(defaultAction) || !string.IsNullOrEmpty(rowsPerPage))
			{
				foreach (XmlElement grid in panel.SelectNodes(".//grid"))
				{
					if (!string.IsNullOrEmpty(defaultAction))
						grid.SetAttribute(LIST_DEFAULT_ACTION, defaultAction);

					if (!string.IsNullOrEmpty(rowsPerPage))
						grid.SetAttribute("rows", rowsPerPage);
				}

				panel.RemoveAttribute(LIST_DEFAULT_ACTION);
				panel.RemoveAttribute(LIST_ROWS_PER_PAGE);
			}
		}

		/// <summary>
		/// Applies action to every element the query matches. The matches are copied to a list
		/// first, so actions that replace or remove nodes don't disturb the loop.
		/// </summary>
		private static void RunOn(XmlDocument document, string xpathQuery, Action<XmlElement> action)
		{
			foreach (XmlElement e in document.SelectNodes(xpathQuery).OfType<XmlElement>().ToList())
			{
				action(e);
			}
		}

		/// <summary>
		/// Looks up a knowledge-base object of type TKBObject; the type guid comes from TKBObject,
		/// not from the key. A key with a guid prefix and an integer suffix is loaded by entity
		/// key. A guid prefix with any other suffix, or no guid prefix at all, is resolved by name
		/// in the module. A null or empty key gives null, and so does an object of another type.
		/// </summary>
		private static TKBObject GetObject<TKBObject>(Module module, string key) where TKBObject : KBObject
		{
			if (string.IsNullOrEmpty(key))
				return null;

			Guid guid = typeof(TKBObject).GUID;
			if (GuidString.TryParseGuidPrefix(key, out Guid keyGuidPrefix, out string keySuffix))
			{
				int keyId;
				// Standard format
				if (int.TryParse(keySuffix, out keyId))
					return KBObject.Get(module.Model, new EntityKey(guid, keyId)) as TKBObject;

				// Key format <guid>,<name>
				return KBObject.ResolveName(module, guid, keySuffix) as TKBObject;
			}
			else
			{
				return KBObject.ResolveName(module, guid, key) as TKBObject;
			}
		}

		/// <summary>
		/// Creates the attribute when it is missing and overwrites it otherwise.
		/// </summary>
		private static void SetAttributeValue(XmlNode node, string attName, string attValue)
		{
			XmlAttribute attNode = node.Attributes[attName];
			if (attNode == null)
			{
				attNode = node.OwnerDocument.CreateAttribute(attName);
				node.Attributes.Append(attNode);
			}
			attNode.Value = attValue;
		}

		/// <summary>
		/// Returns an empty string for a null node or a missing attribute, so callers can compare
		/// the result or call ToLower without null checks.
		/// </summary>
		private static string GetAttributeValue(XmlNode node, string attName)
		{
			if (node != null)
			{
				XmlAttribute attNode = node.Attributes[attName];
				if (attNode != null)
					return attNode.Value;
			}

			return string.Empty;
		}

		/// <summary>
		/// Renames two old layout platform names to their sized names; any other platform is left
		/// unchanged.
		/// </summary>
		private void RenameAnySize(PatternBaseData instance, XmlDocument document)
		{
			foreach (XmlElement layout in document.SelectNodes("//layout").OfType<XmlElement>())
			{
				string platform = layout.GetAttribute("Platform");
				if ("Android Tablet".Equals(platform))
					layout.SetAttribute("Platform", "Android Tablet 7\"");
				else if ("Blackberry".Equals(platform))
					layout.SetAttribute("Platform", "Blackberry Phone");
			}
		}

		/// <summary>
		/// Moves each filter attribute's customCondition into expression, after
		/// AddSemicolonIfNeeded has adjusted it through the ref parameter.
		/// </summary>
		private void RenameCustomCondition(PatternBaseData instance, XmlDocument document)
		{
			foreach (XmlElement filterAttributeNode in document.SelectNodes("//filterAttribute").OfType<XmlElement>())
			{
				object value = filterAttributeNode.GetAttribute(FILTER_ATTRIBUTE_CUSTOM_CONDITION);
				if (value != null)
				{
					Custom.CustomCodeStringConverter.AddSemicolonIfNeeded(ref value);
					filterAttributeNode.RemoveAttribute(FILTER_ATTRIBUTE_CUSTOM_CONDITION);
					filterAttributeNode.SetAttribute("expression", value.ToString());
				}
			}
		}

		/// <summary>
		/// Quotes each section caption, then moves the section name into the caption, also quoted.
		/// The second loop runs after the first, so a non-empty name overrides the caption the
		/// first loop set. Example: name Customer becomes caption 'Customer', and the name
		/// attribute is removed.
		/// </summary>
		private void RenameCaption(PatternBaseData instance, XmlDocument document)
		{
			foreach (XmlElement panelNode in document.SelectNodes("//section").OfType<XmlElement>())
			{
				string panelCaption = panelNode.GetAttribute("caption");
				if (!string.IsNullOrEmpty(panelCaption))
					panelNode.SetAttribute("caption", string.Format("'{0}'", panelCaption));
			}
			foreach (XmlElement panelNode in document.SelectNodes("//section").OfType<XmlElement>())
			{
				string sectionName = panelNode.GetAttribute("name");
				if (sectionName != null)
				{
					panelNode.RemoveAttribute("name");
					if (!string.IsNullOrEmpty(sectionName))
						panelNode.SetAttribute("caption", string.Format("'{0}'", sectionName));
				}
			}
		}

		/// <summary>
		/// Gives each layout element that needs a control name the resolver's default name. The
		/// usedNames set, passed to the resolver as a check, keeps names unique across the
		/// instance. Once the grids have names, gridData elements left with an empty name are
		/// renamed after them.
		/// </summary>
		private void AddControlName(PatternInstance instance)
		{
			// Used to set unique default control name
			HashSet<string> usedNames = new HashSet<string>();
			// Add control name property
			foreach (PatternInstanceElement el in instance.PatternPart.SelectElements("//layout//*"))
			{
				if (LayoutDataItemControlNameResolver.NeedControlName(el))
				{
					string controlName = LayoutDataItemControlNameResolver.GetDefaultControlName(el, name => usedNames.Contains(name));
					el.Attributes.SetPropertyValue("controlName", controlName);
					if (!usedNames.Contains(controlName))
						usedNames.Add(controlName);
				}
			}

			MoveMultipleGridConditionsAfterAddControlName(instance);
		}

		/// <summary>
		/// Panels are list, detail and section elements.
		/// </summary>
		private static bool IsPanelXmlElement(XmlElement panelElement)
		{
			return panelElement.Name == "list" ||
				   panelElement.Name == "detail" ||
				   panelElement.Name == "section";
		}

		/// <summary>
		/// Collects the panels in document order into a list, so callers can add or remove their
		/// children while iterating.
		/// </summary>
		private static IEnumerable<XmlElement> GetXmlPanels(XmlDocument document)
		{
			IList<XmlElement> panels = new List<XmlElement>();

			foreach (XmlElement panelElement in document.SelectNodes($"//*"))
				if (IsPanelXmlElement(panelElement))
					panels.Add(panelElement);

			return panels;
		}

		/// <summary>
		/// Converts each panel's old actions to event code and its parameters to a parm rule, and
		/// stores both under the panel's XML path for ConvertActionToCodeAfter. The work runs
		/// inside a model object cache scope. SafeConvertionInfo is ended in finally, so it is
		/// closed even if a conversion throws. Both maps are replaced at the start, so entries from
		/// an earlier instance never carry over.
		/// </summary>
		private void ConvertActionToCodeBefore(PatternBaseData instance, XmlDocument document)
		{
			SafeConvertionInfo.Start(instance, document);

			try
			{
				using (new ScopedModelObjectCache())
				{
					m_ActionCodes = new Dictionary<string, IList<string>>();
					m_PanelParameters = new Dictionary<string, string>();

					foreach (XmlElement panel in GetXmlPanels(document))
					{
						VariablesPart variablesPart = LoadVariables(instance, panel);
						string panelXmlInternalPath = this.GetXmlInternalPath(panel);

						// Process panel actions: move actions to code format
						XmlElement actionsNode = panel.SelectSingleNode("actions") as XmlElement;
						if (actionsNode != null)
						{
							IList<string> codeList = new List<string>();
							ActionVersionAdapter.ConvertActionToCodeBefore(instance, actionsNode.ChildNodes, codeList, variablesPart, true);
							if (codeList.Count > 0)
								m_ActionCodes.Add(panelXmlInternalPath, codeList);
						}

						XmlNode paramsNode = panel.SelectSingleNode(PANEL_PARAMETERS);
						if (paramsNode != null)
						{
							// Process parameters: fix problems when they have no variable reference.
							List<string> parameterList = new List<string>();
							foreach (XmlElement parameter in paramsNode.SelectNodes(PANEL_PARAMETER))
							{
								string name = parameter.GetAttribute("name");
								string domain = parameter.GetAttribute("domain");

								if (!string.IsNullOrEmpty(name))
								{
									// Example: parameter &Id with a domain, where variable Id
									// already exists, creates Id1 typed by that domain and adds
									// &Id1; if Id1 is also taken, Id2 is used. A parameter without
									// a domain adds its bare name.
									if (name[0] == '&')
										name = name.Substring(1);

									if (string.IsNullOrEmpty(domain))
									{
										parameterList.Add(name);
									}
									else
									{
										int i = 1;
										string varName = name;
										while (variablesPart.GetVariable(varName) != null)
											varName = name + (i++).ToString();

										Variable variable = new Variable(varName, variablesPart);
										variablesPart.Variables.Add(variable);
										SetVariableType(instance.Object, domain, variable);

										parameterList.Add("&" + varName);
									}
								}
							}
							if (parameterList.Count > 0)
							{
								// Example: parameter A without a domain and parameter B with a
								// domain, where B is not yet a variable, give "parm(A, &B);"
								// followed by CRLF.
								string paramCode = $"parm({string.Join(", ", parameterList.ToArray())});\r\n";
								m_PanelParameters.Add(panelXmlInternalPath, paramCode);
							}

							// The parameters node is removed even when no parameter produced an
							// entry.
							panel.RemoveChild(paramsNode);
						}

						if (variablesPart.Dirty)
							SaveVariables(instance, panel, variablesPart);
					}
				}
			}
			finally
			{
				SafeConvertionInfo.End();
			}
		}

		/// <summary>
		/// Builds a slash path from the document root down to element. Only level and section steps
		/// get a 1-based index among same-named siblings; every other step uses its bare name.
		/// Example: the second section under sections gives
		/// /instance/level[1]/detail/sections/section[2]. The after-read steps match these strings
		/// against the InternalPath of the read elements.
		/// </summary>
		private string GetXmlInternalPath(XmlElement element)
		{
			// Determine root element
			XmlElement parent = element.ParentNode as XmlElement;
			if (parent == null)
				return "/" + element.Name;

			// Determine element name prefix
			string elementPath = element.Name;
			if (elementPath == "level" ||
				elementPath == "section")
			{
				int index = -1;
				foreach (XmlNode n in parent.ChildNodes)
				{
					if (n.Name == element.Name)
						index++;

					if (n == element)
						break;
				}
				if (index >= 0)
					elementPath += $"[{index + 1}]";
			}

			// Determine next path
			return this.GetXmlInternalPath(parent) + "/" + elementPath;
		}

		/// <summary>
		/// Lazily yields the read elements that LayoutReferenceHelper treats as panels, in the
		/// order SelectElements returns them.
		/// </summary>
		private static IEnumerable<PatternInstanceElement> GetPanels(PatternInstance instance)
		{
			foreach (PatternInstanceElement element in instance.PatternPart.SelectElements($"//*"))
			{
				if (LayoutReferenceHelper.IsPanelElement(element))
					yield return element;
			}
		}

		/// <summary>
		/// Merges the stored action code and parameter rules into each read panel. It also sets
		/// readonly on layout data items from the Type of the layout seen most recently before
		/// them. panelType carries that Type across iterations, so the result depends on the order
		/// SelectElements returns.
		/// </summary>
		private void ConvertActionToCodeAfter(PatternInstance instance)
		{
			string panelType = null;

			foreach (PatternInstanceElement element in instance.PatternPart.SelectElements("//*"))
			{
				if (LayoutReferenceHelper.IsPanelElement(element))
				{
					// Save code and event names
					string internalPath = element.InternalPath;
					IList<string> codeList = new List<string>();
					if (m_ActionCodes.TryGetValue(internalPath, out codeList))
					{
						StringBuilder panelEvents = new StringBuilder();
						string evCurrValue = element.Attributes.GetPropertyValue<string>("events");
						if (evCurrValue != null)
							panelEvents.Append(evCurrValue);

						// Each code block's first line is its event header. An existing event with
						// the same header and only whitespace before EndEvent is removed, and the
						// new block is appended after a blank line. Example: existing text "Event
						// Back EndEvent" and a block starting "Event Back\r\n" leave only the new
						// block.
						foreach (string code in codeList)
						{
							int n = code.IndexOf('\r');
							if (n > 0)
							{
								string evName = code.Substring(0, n);
								Regex reEvent = new Regex(evName + @"\s*EndEvent");
								Match m = reEvent.Match(panelEvents.ToString());
								if (m.Success)
									panelEvents.Remove(m.Index, m.Length);
							}
							if (panelEvents.Length > 0)
								panelEvents.Append("\r\n\r\n");
							panelEvents.Append(code);
						}
						element.Attributes.SetPropertyValue("events", panelEvents.ToString());
					}

					// Save parameters
					string parameters = null;
					// A section without its own entry uses its level's parm rule, found by cutting
					// the path at /sections. Example:
					// /instance/level[1]/detail/sections/section[2] falls back to
					// /instance/level[1]/detail.
					if (!m_PanelParameters.TryGetValue(internalPath, out parameters))
					{
						// Try using parent level parameter
						int pos = internalPath.IndexOf("/sections", System.StringComparison.Ordinal);
						if (pos >= 0)
							m_PanelParameters.TryGetValue(internalPath.Substring(0, pos), out parameters);
					}

					if (parameters != null)
					{
						StringBuilder panelRules = new StringBuilder();
						// The parm rule goes in front of any existing rules.
						panelRules.Append(parameters);

						object evCurrValue = element.Attributes.GetPropertyValue("rules");
						if (evCurrValue != null)
							panelRules.Append(evCurrValue.ToString());

						element.Attributes.SetPropertyValue("rules", panelRules.ToString());
					}
				}
				else if (element.Type == "Layout")
				{
					panelType = element.Attributes.GetPropertyValue<string>("Type");
				}
				else if (element.Type == "LayoutDataItem")
				{
					// Items under a View layout become read-only and items under an Edit layout
					// become editable. Other layout types leave readonly untouched.
					if (panelType == "View")
						element.Attributes.SetPropertyValue("readonly", "True");
					else if (panelType == "Edit")
						element.Attributes.SetPropertyValue("readonly", "False");
				}
			}
		}

		private void ChangeOrderAttributeReferenceTypes(PatternBaseData instance, XmlDocument document)
		{
			foreach (XmlElement orderNode in document.SelectNodes("//order"))
			{
				FixOrderAttributeReference(instance, orderNode, "groupByUpTo");
				FixOrderAttributeReference(instance, orderNode, "descriptionAttribute");
			}
		}

		/// <summary>
		/// Re-resolves an order's groupByUpTo or descriptionAttribute. A value that can't be
		/// resolved is removed. A resolved value is rewritten as a reference key string, except in
		/// import/export format, where it is kept as is.
		/// </summary>
		private static void FixOrderAttributeReference(PatternBaseData instance, XmlElement xmlOrderElement, string propName)
		{
			string orderAttrGroupByRef = xmlOrderElement.GetAttribute(propName);
			if (!string.IsNullOrEmpty(orderAttrGroupByRef))
			{
				Attribute orderAttrGroupBy = Attribute.Get(instance.Model, orderAttrGroupByRef);
				if (orderAttrGroupBy != null)
				{
					if (instance.SerializationFormat != SerializationFormat.ImportExport)
					{
						KBObjectReference kbObjRef = new KBObjectReference(orderAttrGroupBy);
						xmlOrderElement.SetAttribute(propName, kbObjRef.KeyString);
					}
				}
				else
				{
					xmlOrderElement.RemoveAttribute(propName);
				}
			}
		}

		/// <summary>
		/// In panels without a Refresh event, the first Event Start is renamed to Event Refresh.
		/// The whitespace captured after Event and after Start is kept, so only the word changes.
		/// The property is written only when the text actually changed.
		/// </summary>
		private void ConvertStartToRefresh(PatternInstance instance)
		{
			foreach (PatternInstanceElement el in GetPanels(instance))
			{
				string oldValue = el.Attributes.GetPropertyValue<string>("events");
				Regex regRefresh = new Regex(@"Event[\s\t]+Refresh", RegexOptions.IgnoreCase);
				Match m = regRefresh.Match(oldValue);
				if (!m.Success)
				{
					Regex reStart = new Regex(@"Event([\s\t]+)Start([\s])", RegexOptions.IgnoreCase);
					string newValue = reStart.Replace(oldValue, "Event$1Refresh$2", 1);
					if (newValue != oldValue)
					{
						el.Attributes.SetPropertyValue("events", newValue);
					}
				}
			}
		}

		/// <summary>
		/// For each list, keeps at most one layout per platform and orientation as a View. Layouts
		/// are taken in the order View, then Any Mode, then Edit, so an existing View wins. A
		/// non-View layout that comes first for its pair becomes a View and gets its layout guid
		/// recomputed. Later duplicates keep their old Type.
		/// </summary>
		private void RemoveListModes(PatternInstance instance)
		{
			foreach (PatternInstanceElement panel in instance.PatternPart.RootElement.Children)
			{
				PatternInstanceElement listElement = panel.SelectSingleElement("list");
				if (listElement != null)
				{
					Dictionary<string, HashSet<string>> layoutsWithView = new Dictionary<string, HashSet<string>>();

					CheckLayoutsWithView(listElement, layoutsWithView, "View");
					CheckLayoutsWithView(listElement, layoutsWithView, "Any Mode");
					CheckLayoutsWithView(listElement, layoutsWithView, "Edit");
				}
			}
		}

		/// <summary>
		/// Only layouts of the given mode are examined. An empty platform counts as Any Platform,
		/// so it shares an entry with layouts that name Any Platform explicitly.
		/// </summary>
		private void CheckLayoutsWithView(PatternInstanceElement listElement, IDictionary<string, HashSet<string>> layoutsWithView, string mode)
		{
			foreach (PatternInstanceElement layout in listElement.SelectElements("layout"))
			{
				string type = layout.Attributes.GetPropertyValue<string>("Type");

				if (type == mode)
				{
					string platform = layout.Attributes.GetPropertyValue<string>("Platform");
					if (string.IsNullOrEmpty(platform))
						platform = "Any Platform";

					string orientation = layout.Attributes.GetPropertyValue<string>("Orientation");

					HashSet<string> orientations;
					if (!layoutsWithView.TryGetValue(platform, out orientations))
						layoutsWithView.Add(platform, orientations = new HashSet<string>());

					if (!orientations.Contains(orientation))
					{
						orientations.Add(orientation);

						if (type != "View")
						{
							layout.Attributes.SetPropertyValue("Type", "View");
							layout.Attributes.SetPropertyValue("id", LayoutReferenceHelper.GetLayoutGuid(layout));
						}
					}
				}
			}
		}

		/// <summary>
		/// Keeps a caption that parses as an expression in the panel's context and quotes any
		/// other. For example, plain text such as Customers becomes a string literal.
		/// </summary>
		private void ConvertCaptionToCodeString(PatternInstance instance)
		{
			foreach (PatternInstanceElement el in GetPanels(instance))
			{
				string oldCaption = el.Attributes.GetPropertyValue<string>("caption");
				if (!string.IsNullOrEmpty(oldCaption))
				{
					ParserInfo info = WorkWithDevicesSources.GetParserInfoForElement(el, ParserType.Html);
					IParserEngine parser = CalroRaServices.Language.CreateEngine();
					string convertedString;
					if (parser.Validate(info, oldCaption))
						convertedString = oldCaption;
					else
						convertedString = ActionSerializationHelper.BaseAction.AddQuotes(oldCaption);

					el.Attributes.SetPropertyValue("caption", convertedString);
				}
			}
		}

		/// <summary>
		/// Copies showApplicationBars and applicationBarsClass from each panel to the actionBar of
		/// each of its layouts, creating the bar when absent. Both attributes are then removed from
		/// every panel.
		/// </summary>
		private void MoveShowApplicationBar(PatternBaseData instance, XmlDocument document)
		{
			foreach (XmlElement panel in GetXmlPanels(document))
			{
				string showAppBars = panel.GetAttribute(PANEL_SHOW_APPBARS);
				string appBarsClass = panel.GetAttribute(PANEL_APPBARS_CLASS);

				if (!string.IsNullOrEmpty(showAppBars) || !string.IsNullOrEmpty(appBarsClass))
				{
					foreach (XmlElement layout in panel.SelectNodes("layout"))
					{
						XmlElement layoutActionBar = (XmlElement)layout.SelectSingleNode("actionBar");
						if (layoutActionBar == null)
						{
							layoutActionBar = layout.OwnerDocument.CreateElement("actionBar");
							layout.AppendChild(layoutActionBar);
						}

						if (!string.IsNullOrEmpty(showAppBars))
							layoutActionBar.SetAttribute(PANEL_SHOW_APPBARS, showAppBars);

						if (!string.IsNullOrEmpty(appBarsClass))
							layoutActionBar.SetAttribute(PANEL_APPBARS_CLASS, appBarsClass);
					}
				}

				panel.RemoveAttribute(PANEL_SHOW_APPBARS);
				panel.RemoveAttribute(PANEL_APPBARS_CLASS);
			}
		}

		/// <summary>
		/// Writes the caption back only when SetFormCaptionInStartEvent changed it. That method may
		/// also rewrite the panel's events.
		/// </summary>
		private void ConvertCaptionToEventCode(PatternInstance instance)
		{
			foreach (PatternInstanceElement el in GetPanels(instance))
			{
				string oldCaption = el.Attributes.GetPropertyValue<string>("caption");
				string newCaption = SetFormCaptionInStartEvent(el, oldCaption);
				if (oldCaption != newCaption)
					el.Attributes.SetPropertyValue("caption", newCaption);
			}
		}

		/// <summary>
		/// A caption that is empty or doesn't start with &lt; (after leading spaces) is returned as
		/// is, except that a literal loses its first and last characters. Any other caption is
		/// token source and is converted to a string. A literal result is returned unwrapped. Any
		/// other expression becomes a Form.Caption assignment in the Start event, and an empty
		/// caption is returned.
		/// </summary>
		public static string SetFormCaptionInStartEvent(PatternInstanceElement element, string caption)
		{
			if (string.IsNullOrEmpty(caption) || !caption.TrimStart().StartsWith("<"))
			{
				if (ActionSerializationHelper.BaseAction.IsLiteral(caption))
					caption = caption.Substring(1, caption.Length - 2);

				return caption;
			}

			ParserInfo info = WorkWithDevicesSources.GetParserInfoForElement(element, ParserType.Html);
			IParserEngine parser = CalroRaServices.Language.CreateEngine();
			string newCaption = parser.ConvertSourceToString(info, caption).Trim();

			if (ActionSerializationHelper.BaseAction.IsLiteral(newCaption))
			{
				newCaption = newCaption.Substring(1, newCaption.Length - 2);
			}
			else
			{
				string newEvents;
				string eventsValue = element.Attributes.GetPropertyValue<string>("events");
				bool hasForEach = caption.Contains("<Token>2</Token>");

				// When the caption source contains the token entry checked above, the assignment
				// is wrapped in a for each block.
				string startCode = hasForEach
					? $"\tfor each\r\n\t\tForm.Caption = {newCaption}\r\n\tendfor\r\n"
					: $"\tForm.Caption = {newCaption}\r\n";

				Regex reStart = new Regex(@"Event([\s\t]+)Start", RegexOptions.IgnoreCase);
				Match startMatch = reStart.Match(eventsValue);
				// With a Start event, the assignment goes just before the first EndEvent after it;
				// if no EndEvent follows, it is only added as a comment at the top. Without a
				// Start event, a new one is placed in front of the existing events. Example:
				// caption expression &Name and no Start event give "Event Start\r\n\tForm.Caption
				// = &Name\r\nEndEvent\r\n\r\n" before the old text.
				if (startMatch.Success)
				{
					int endEventPos = eventsValue.IndexOf("EndEvent", startMatch.Index, StringComparison.InvariantCultureIgnoreCase);
					if (endEventPos == -1)
					{
						newEvents = $"// Form.Caption = {newCaption}\r\n\r\n{eventsValue}";
					}
					else
					{
						newEvents = $"{eventsValue.Substring(0, endEventPos)}{startCode}{eventsValue.Substring(endEventPos)}";
					}
				}
				else
				{
					newEvents = $"Event Start\r\n{startCode}EndEvent\r\n\r\n{eventsValue}";
				}

				if (newEvents != eventsValue)
					element.Attributes.SetPropertyValue("events", newEvents);

				newCaption = string.Empty;
			}

			return newCaption;
		}

		/// <summary>
		/// Moves a panel's orders and breakBy nodes, and the search and advanced groups of its
		/// filter, into a gridData element named after the first grid that has no collection. The
		/// panel's conditions are copied there too. The gridData is created when missing, and its
		/// name is the grid's controlName, which may still be empty. The filter node itself is
		/// dropped. When no such grid exists, the orders are turned into an order rule appended to
		/// the panel's rules.
		/// </summary>
		private void MoveMultipleGridConditions(PatternBaseData instance, XmlDocument document)
		{
			// Move only If there is only one grid per level
			foreach (XmlElement panel in GetXmlPanels(document))
			{
				XmlNode orderNode = panel.SelectSingleNode(PANEL_ORDERS);
				if (orderNode != null)
					panel.RemoveChild(orderNode);

				XmlNode breakByNode = panel.SelectSingleNode(PANEL_BREAKBY);

				if (breakByNode != null)
					panel.RemoveChild(breakByNode);

				XmlNode filterNode = null, searchNode = null, advancedNode = null;
				filterNode = panel.SelectSingleNode(PANEL_FILTER);
				if (filterNode != null)
				{
					panel.RemoveChild(filterNode);

					searchNode = filterNode.SelectSingleNode(FILTER_SEARCH);
					if (searchNode != null)
						filterNode.RemoveChild(searchNode);

					advancedNode = filterNode.SelectSingleNode(FILTER_ADVANCED);
					if (advancedNode != null)
						filterNode.RemoveChild(advancedNode);
				}

				foreach (XmlElement grid in panel.SelectNodes($"layout//grid"))
				{
					string collection = grid.GetAttribute("collection");
					if (string.IsNullOrEmpty(collection))
					{
						string controlName = grid.GetAttribute("controlName");

						XmlElement gridData = panel.SelectSingleNode($"gridData[@name = '{controlName}']") as XmlElement;
						if (gridData == null)
						{
							gridData = panel.OwnerDocument.CreateElement("gridData");
							gridData.SetAttribute("name", controlName);
							panel.AppendChild(gridData);
						}

						if (orderNode != null)
						{
							gridData.AppendChild(orderNode);
							// Setting orderNode to null marks the orders as placed, so the rule
							// conversion after the loop is skipped.
							orderNode = null;
						}

						if (breakByNode != null)
							gridData.AppendChild(breakByNode);

						if (searchNode != null)
							gridData.AppendChild(searchNode);

						if (advancedNode != null)
							gridData.AppendChild(advancedNode);

						string conditions = panel.GetAttribute("conditions");
						if (string.IsNullOrEmpty(conditions))
							break;

						gridData.SetAttribute("conditions", conditions);
						break;
					}
				}

				if (orderNode != null)
				{
					XmlNode orderData = orderNode.SelectSingleNode("order");
					if (orderData != null)
					{
						string rules = panel.GetAttribute("rules") ?? string.Empty;
						StringBuilder sb = null;

						// Each resolved attribute becomes a name token, wrapped in parentheses
						// when ascending is False; unresolved attributes are skipped. Example in
						// import/export format with existing rules: attributes Name and Date
						// (descending) append "\norder(Name,(Date));".
						foreach (XmlElement attrNode in orderData.SelectNodes("attribute"))
						{
							string attRef = attrNode.GetAttribute("attribute");
							bool bDescending = "False".Equals(attrNode.GetAttribute("ascending"));
							Attribute attribute = GetObjectFromReference(instance.Object, attRef) as Attribute;

							if (attribute == null)
								continue;

							if (sb == null)
							{
								sb = new StringBuilder();

								if (!string.IsNullOrEmpty(rules))
									this.AddToken(instance, sb, TokensIds.NEWLINE, "\n", 0);

								this.AddToken(instance, sb, TokensIds.IDENTIFIER, "order", 0);
								this.AddToken(instance, sb, TokensIds.LPARENTHESIS, "(", 0);
							}
							else
								this.AddToken(instance, sb, TokensIds.COMMA, ",", 0);

							if (bDescending)
								this.AddToken(instance, sb, TokensIds.LPARENTHESIS, "(", 0);

							this.AddToken(instance, sb, TokensIds.OBJREFER, attribute.Name, attribute.Id);

							if (bDescending)
								this.AddToken(instance, sb, TokensIds.RPARENTHESIS, ")", 0);
						}

						if (sb != null)
						{
							this.AddToken(instance, sb, TokensIds.RPARENTHESIS, ")", 0);
							this.AddToken(instance, sb, TokensIds.SEMICOLON, ";", 0);

							if (instance.SerializationFormat == SerializationFormat.ImportExport)
							{
								rules += sb.ToString();
							}
							else if (rules == null || string.IsNullOrEmpty(rules.Trim()))
							{
								rules = $"<TokenDataList>{sb.ToString()}</TokenDataList>";
							}
							else
							{
								// In token format, the new tokens go just before the last closing
								// TokenDataList tag, so they end the existing list.
								int pos = rules.LastIndexOf("</TokenDataList>");
								// A token-list text without a closing tag leaves the panel
								// with its orders, and the remaining panels are still processed.
								if (pos == -1)
								{
									panel.AppendChild(orderNode);
									continue;
								}

								rules = rules.Insert(pos, sb.ToString());
							}

							panel.SetAttribute("rules", rules);
						}
					}
				}
			}
		}

		/// <summary>
		/// In import/export format only the word is written. Otherwise a TokenData element is
		/// written holding the numeric token id, the word and the object id, which is 0 for
		/// everything except attribute names.
		/// </summary>
		private void AddToken(PatternBaseData instance, StringBuilder sb, TokensIds token, string word, int id)
		{
			if (instance.SerializationFormat == SerializationFormat.ImportExport)
				sb.Append(word);
			else
				sb.AppendFormat("<TokenData><Token>{0}</Token><Word>{1}</Word><Id>{2}</Id></TokenData>", (int)token, word, id);
		}

		/// <summary>
		/// gridData elements that MoveMultipleGridConditions created for grids without a
		/// controlName have an empty name. Once AddControlName has named the grids, the first such
		/// gridData in each panel takes the name of each collection-less grid in turn. With one
		/// grid, it ends up with that grid's name.
		/// </summary>
		private void MoveMultipleGridConditionsAfterAddControlName(PatternInstance instance)
		{
			foreach (PatternInstanceElement panel in instance.PatternPart.SelectElements("//*"))
			{
				if (LayoutReferenceHelper.IsPanelElement(panel))
				{
					foreach (PatternInstanceElement grid in panel.SelectElements("layout//grid"))
					{
						string collection = grid.Attributes.GetPropertyValueString("collection");
						if (string.IsNullOrEmpty(collection))
						{
							string controlName = grid.Attributes.GetPropertyValue<string>("controlName");

							PatternInstanceElement gridData = panel.SelectSingleElement($"gridData[@name = '']");
							if (gridData != null)
								gridData.Attributes.SetPropertyValue("name", controlName);
						}
					}
				}
			}
		}

		/// <summary>
		/// Folds each panel's action definitions into the layout elements that refer to them, then
		/// deletes the definitions. Actions are indexed by lowercase name, keeping the first of any
		/// duplicates, so references match in any case. A layout action gets every property of the
		/// referenced action except name, and its reference becomes an onClickEvent. Grid default
		/// actions that don't start with &lt; are quoted where needed.
		/// </summary>
		private void RemoveActions(PatternBaseData instance, XmlDocument document)
		{
			// Remove notifications
			XmlNode notificationsNode = document.SelectSingleNode("Instance/notifications");
			if (notificationsNode != null)
				notificationsNode.ParentNode.RemoveChild(notificationsNode);

			foreach (XmlElement panel in GetXmlPanels(document))
			{
				XmlNode actionsNode = panel.SelectSingleNode("actions");
				if (actionsNode != null)
				{
					// Get all actions
					Dictionary<string, XmlNode> actions = new Dictionary<string, XmlNode>();
					// ChildNodes is cast to XmlElement, so the actions node must hold only
					// elements.
					foreach (XmlElement actionElement in actionsNode.ChildNodes)
					{
						string actionName = actionElement.GetAttribute("name").ToLower();
						if (!actions.ContainsKey(actionName))
							actions.Add(actionName, actionElement);
					}

					// Replace references
					foreach (XmlElement layoutElement in panel.SelectNodes("layout//*"))
					{
						if (layoutElement.Name == "grid")
						{
							// Do nothing When the action is RUNPROGRAM
							string gridDefaultAction = layoutElement.GetAttribute(LIST_DEFAULT_ACTION);
							if (!string.IsNullOrEmpty(gridDefaultAction) && gridDefaultAction[0] != '<')
							{
								layoutElement.SetAttribute(LIST_DEFAULT_ACTION, GxEventReferenceConverter.AddQuotesIfNeeded(null, gridDefaultAction));
							}
						}
						else if (layoutElement.Name == LAYOUTACTIONBAR_ACTION)
						{
							string refValue = layoutElement.GetAttribute(LAYOUTACTIONITEM_ACTIONELEMENT);

							// It should always have a valid reference, but let's be safe
							if (!string.IsNullOrEmpty(refValue))
							{
								XmlNode actionNode;
								if (actions.TryGetValue(refValue.ToLower(), out actionNode))
								{
									foreach (XmlAttribute property in actionNode.Attributes)
									{
										if (property.Name != "name")
											layoutElement.SetAttribute(property.Name, property.Value);
									}
								}

								// The reference is replaced even when no action with that name
								// exists; onClickEvent then carries just the name.
								layoutElement.RemoveAttribute(LAYOUTACTIONITEM_ACTIONELEMENT);
								layoutElement.SetAttribute("onClickEvent", GxEventReferenceConverter.AddQuotesIfNeeded(null, refValue));
							}
						}
					}

					// Delete actions
					panel.RemoveChild(actionsNode);
				}
			}
		}

		/// <summary>
		/// Turns the defaults a control would have without inheritance into explicit values. First,
		/// with inheritance off, it records every default property value of layout controls that
		/// have custom attributes. The finally block turns inheritance back on and invalidates the
		/// resolver cache even if reading fails. Then, in a fresh cache scope, any recorded value
		/// that differs from the now-resolved value is set silently. A recorded null against a
		/// current KBObjectReference is stored as KBObjectReference.None.
		/// </summary>
		private void FreezeNonInheritedDefault(PatternInstance instance)
		{
			Dictionary<PatternInstanceElement, IDictionary<string, object>> defaults = new Dictionary<PatternInstanceElement, IDictionary<string, object>>();

			// We need to fix the non inherited default properties manually
			using (ScopedValuesCache scope = new ScopedValuesCache())
			{
				try
				{
					BaseControlResolver.InheritanceEnabled = false;

					foreach (PatternInstanceElement panel in GetPanels(instance))
					{
						foreach (PatternInstanceElement control in panel.SelectElements("layout//*"))
						{
							if (control.Specification.CustomAttributes)
							{
								PropertiesObject props = control.Attributes;
								IDictionary<string, object> controlDefaults = defaults[control] = new Dictionary<string, object>();

								foreach (PropDefinition prop in props.GetPropertiesDefinition())
								{
									if (props.IsPropertyDefault(prop.Name))
									{
										controlDefaults[prop.Name] = props.GetPropertyValue(prop.Name);
									}
								}
							}
						}
					}
				}
				finally
				{
					BaseControlResolver.InheritanceEnabled = true;
					ResolversCache.Instance.InvalidateCache();
				}
			}

			// Setting is done separate from resolving because it invalidates all stored resolvers
			// This will make things slower, but assures that no value is store has inherited
			using (ScopedValuesCache scope = new ScopedValuesCache())
			{
				foreach (KeyValuePair<PatternInstanceElement, IDictionary<string, object>> pair in defaults)
				{
					var props = pair.Key.Attributes;
					foreach (KeyValuePair<string, object> p in pair.Value)
					{
						object value = props.GetPropertyValue(p.Key);

						bool samePropValue = p.Value == null ? value == null : p.Value.Equals(value);
						if (!samePropValue)
						{
							if (value is KBObjectReference && p.Value == null)
								props.SilentSetPropertyValue(p.Key, KBObjectReference.None);
							else
								props.SilentSetPropertyValue(p.Key, p.Value);
						}
					}
				}
			}
		}

		/// <summary>
		/// Renames the one old layout platform name to its new name; other platforms are unchanged.
		/// </summary>
		private void RenameWindows8Phone(PatternBaseData instance, XmlDocument document)
		{
			foreach (XmlElement layout in document.SelectNodes("//layout").OfType<XmlElement>())
			{
				string platform = layout.GetAttribute("Platform");
				if ("Windows 8 Phone".Equals(platform))
					layout.SetAttribute("Platform", "Windows 8 Snapped");
			}
		}

		/// <summary>
		/// Lets the editor helper give each tab item a control name where it decides one is needed.
		/// </summary>
		private void SetTabItemControlName(PatternInstance instance)
		{
			// Add control name property
			foreach (PatternInstanceElement el in instance.PatternPart.SelectElements("//item"))
			{
				InstanceEditorHelper.SetControlNameIfNeeded(null, el);
			}
		}

		/// <summary>
		/// Wraps the leading run of action children of each actionBar in item elements. Each pass
		/// takes the first child and, while it is an action, detaches it and appends it inside a
		/// new item at the end. The loop stops at the first non-action child, at the latest when
		/// the first wrapped item comes round again. Example: [action A, action B] becomes
		/// [item(A), item(B)].
		/// </summary>
		private void AddItemForActionBarAction(PatternBaseData instance, XmlDocument document)
		{
			// Add item elements to old action bar definition
			foreach (XmlElement layout in document.SelectNodes("//actionBar").OfType<XmlElement>())
			{
				if (layout.ChildNodes.Count > 0)
				{
					XmlNode child;
					while (true)
					{
						child = layout.ChildNodes[0];
						if (child.Name != LAYOUTACTIONBAR_ACTION)
							break;

						layout.RemoveChild(child);
						XmlElement item = document.CreateElement(
							"item");
						item.AppendChild(child);
						layout.AppendChild(item);
					}
				}
			}
		}

		/// <summary>
		/// Moves priority from each wrapped action to its enclosing item, so
		/// AddItemForActionBarAction must run first.
		/// </summary>
		private void MovePriorityProperty(PatternBaseData instance, XmlDocument document)
		{
			foreach (XmlElement action in document.SelectNodes("//actionBar/item/action").OfType<XmlElement>())
			{
				if (action.HasAttribute("priority"))
				{
					string priority = action.GetAttribute("priority");
					((XmlElement)action.ParentNode).SetAttribute("priority", priority);
					action.RemoveAttribute("priority");
				}
			}
		}

		/// <summary>
		/// For absolute tables with integer canvas sizes, replaces each cell's userX, userY and
		/// anchor with left, width and right values per axis. The anchor text is parsed as
		/// AnchorStyles flag names, and an empty anchor means None. Tables whose canvas size isn't
		/// numeric are left unchanged.
		/// </summary>
		private void ChangeCanvasBoundsProperties(PatternBaseData instance, XmlDocument document)
		{
			foreach (XmlElement table in document.SelectNodes("//table").OfType<XmlElement>())
			{
				if (table.GetAttribute(LAYOUTTABLE_ABSOLUTELAYOUT) == bool.TrueString)
				{
					string scWidth = table.GetAttribute(LAYOUTTABLECELL_CANVAS_WIDTH);
					string scHeight = table.GetAttribute(LAYOUTTABLECELL_CANVAS_HEIGHT);
					int nCanvasWidth;
					int nCanvasHeight;
					if (int.TryParse(scWidth, out nCanvasWidth) && int.TryParse(scHeight, out nCanvasHeight))
					{
						foreach (XmlElement cell in table.SelectNodes("row/cell").OfType<XmlElement>())
						{
							string scX = cell.GetAttribute(LAYOUTTABLECELL_USERX);
							string scY = cell.GetAttribute(LAYOUTTABLECELL_USERY);
							string scWidthCell = cell.GetAttribute("userWidth");
							string scHeightCell = cell.GetAttribute("userHeight");
							string scAnchor = cell.GetAttribute(LAYOUTTABLECELL_ANCHOR);

							cell.RemoveAttribute(LAYOUTTABLECELL_USERX);
							cell.RemoveAttribute(LAYOUTTABLECELL_USERY);
							cell.RemoveAttribute(LAYOUTTABLECELL_ANCHOR);

							AnchorStyles anchor =
								string.IsNullOrEmpty(scAnchor)
									? AnchorStyles.None
									: (AnchorStyles)Enum.Parse(typeof(AnchorStyles), scAnchor);

							SetNewCanvasBoundsProperties(cell, anchor, AnchorStyles.Left, AnchorStyles.Right, scX, scWidthCell, nCanvasWidth, "userLeft", "userWidth", "userRight");
							SetNewCanvasBoundsProperties(cell, anchor, AnchorStyles.Top, AnchorStyles.Bottom, scY, scHeightCell, nCanvasHeight, "userTop", "userHeight", "userBottom");
						}
					}
				}
			}
		}

		/// <summary>
		/// Computes one axis from the position x, the size width and the canvas size; ar is the gap
		/// left on the far side. Near side anchored only: left = x. Both sides anchored: left = x,
		/// width 100%, right = ar. Far side only: left 100%, right = ar. Neither side: left and
		/// right become percentages of the free space, truncated to two decimals. Nothing is
		/// written when x or width isn't an integer.
		/// </summary>
		private static void SetNewCanvasBoundsProperties(XmlElement cell, AnchorStyles anchor, AnchorStyles anchorLeft, AnchorStyles anchorRight, string x, string width, int nCanvasWidth, string nameLeft, string nameWidth, string nameRight)
		{
			int al;
			int aw;
			if (!int.TryParse(x, out al) || !int.TryParse(width, out aw))
				return;

			int ar = nCanvasWidth - al - aw;

			if ((anchor & anchorLeft) != 0)
			{
				cell.SetAttribute(nameLeft, x);
				if ((anchor & anchorRight) != 0)
				{
					cell.SetAttribute(nameWidth, "100%");
					cell.SetAttribute(nameRight, ar.ToString());
				}
			}
			else
			{
				if ((anchor & anchorRight) != 0)
				{
					cell.SetAttribute(nameLeft, "100%");
					cell.SetAttribute(nameRight, ar.ToString());
				}
				else
				{
					// Example: x 20, width 100 and canvas 320 give ar 200. Then 20 * 100 / 220 =
					// 9.0909; times 100 and truncated that is 909, and divided by 100 it gives
					// left 9.09% and right 90.91%.
					decimal px = (decimal)(int)(((double)al) * 100 / (al + ar) * 100) / 100;
					DecimalConverter dc = new DecimalConverter();

					cell.SetAttribute(nameLeft, dc.ConvertToInvariantString(px) + "%");
					cell.SetAttribute(nameRight, dc.ConvertToInvariantString(100 - px) + "%");
				}
			}
		}

		private void ConvertAdvancedAbsolutePosition(PatternInstance instance)
		{
			foreach (var cellElement in instance.PatternPart.SelectElements("//cell"))
			{
				this.ConvertAdvancedAbsolutePosition_Cell(cellElement, "absX", "absRX", "absWidth", "absRWidth", "userLeft", "userWidth", "userRight");
				this.ConvertAdvancedAbsolutePosition_Cell(cellElement, "absY", "absRY", "absHeight", "absRHeight", "userTop", "userHeight", "userBottom");
			}
		}

		/// <summary>
		/// Converts one axis of absolute position properties into left, width and right styles. For
		/// each pair, a nonzero relative value gives a percent style and a zero relative value
		/// gives a pixel style. A cell with all four properties at their defaults is skipped.
		/// </summary>
		private void ConvertAdvancedAbsolutePosition_Cell(PatternInstanceElement cellElement, string xName, string rxName, string wName, string rwName, string leftName, string widthName, string rightName)
		{
			if (cellElement.Attributes.IsPropertyDefault(xName)
				&& cellElement.Attributes.IsPropertyDefault(rxName)
				&& cellElement.Attributes.IsPropertyDefault(wName)
				&& cellElement.Attributes.IsPropertyDefault(rwName))
			{
				return;
			}

			Func<string, int> convertPropertyValueToInt = (name) => cellElement.Attributes.IsPropertyDefault(name) ? 0 : cellElement.Attributes.GetPropertyValue<int>(name);
			Func<int, int, string, ElementStyle> convertValuesToStyle =
				(n, rn, name) =>
				{
					ElementStyle style;
					if (rn == 0)
					{
						style = new ElementStyle() { Unit = ElementStyleUnit.Pixels, Value = n };
					}
					else
					{
						style = new ElementStyle() { Unit = ElementStyleUnit.Percent, Value = rn };
					}
					cellElement.Attributes.SilentSetPropertyValue(name, style);

					return style;
				};

			int nX = convertPropertyValueToInt(xName);
			int nRX = convertPropertyValueToInt(rxName);
			int nWidth = convertPropertyValueToInt(wName);
			int nRWidth = convertPropertyValueToInt(rwName);

			convertValuesToStyle(nX, nRX, leftName);
			convertValuesToStyle(nWidth, nRWidth, widthName);

			// When the relative values don't add up to 100, right is the leftover percentage.
			// Example: absRX 10 and absRWidth 50 give left 10%, width 50% and right 40%. When they
			// add up to 100, right becomes the negative pixel sum instead; for example, absX 5 and
			// absWidth 20 give right -25 px, and both pixel properties are reset.
			if (nRX + nRWidth != 100)
			{
				ElementStyle rightStyle = new ElementStyle() { Unit = ElementStyleUnit.Percent, Value = (100 - nRX - nRWidth) };
				cellElement.Attributes.SilentSetPropertyValue(rightName, rightStyle);
				if (nRX == 0)
				{
					cellElement.Attributes.SilentResetProperty(xName);
				}
				if (nRWidth == 0)
				{
					cellElement.Attributes.SilentResetProperty(wName);
				}
			}
			else
			{
				ElementStyle rightStyle = new ElementStyle() { Unit = ElementStyleUnit.Pixels, Value = (-nX - nWidth) };
				cellElement.Attributes.SilentSetPropertyValue(rightName, rightStyle);
				cellElement.Attributes.SilentResetProperty(xName);
				cellElement.Attributes.SilentResetProperty(wName);
			}

			// The relative properties are reset in every converted case.
			cellElement.Attributes.SilentResetProperty(rxName);
			cellElement.Attributes.SilentResetProperty(rwName);
		}

		/// <summary>
		/// Replaces the old absolute-layout flag with tableType Absolute on each table where the
		/// flag is "True".
		/// </summary>
		private void ConvertCanvasToTableType(PatternBaseData instance, XmlDocument document)
		{
			foreach (XmlElement table in document.SelectNodes("//table").OfType<XmlElement>())
			{
				if (table.GetAttribute(LAYOUTTABLE_ABSOLUTELAYOUT) == bool.TrueString)
				{
					table.RemoveAttribute(LAYOUTTABLE_ABSOLUTELAYOUT);
					table.SetAttribute("tableType", "Absolute");
				}
			}
		}

		/// <summary>
		/// Replaces each layout id with the guid LayoutReferenceHelper derives for that layout,
		/// overwriting the fixed or random ids set by earlier steps.
		/// </summary>
		private void SetLayoutDeterministicId(PatternInstance instance)
		{
			foreach (PatternInstanceElement element in instance.PatternPart.SelectElements("//layout"))
			{
				element.Attributes.SetPropertyValue("id", LayoutReferenceHelper.GetLayoutGuid(element));
			}
		}

		/// <summary>
		/// Finds the last occurrence of toFind at or before index that stands alone on its line:
		/// only whitespace between the preceding newline and the match, and whitespace just after
		/// it. An index of -2 means search from the end. Each retry searches backward from the
		/// previous hit. A result of 0 or less means no usable match. A match with no newline
		/// before it is returned as found.
		/// </summary>
		private int LastIndexOf(string evLower, string toFind, int index)
		{
			int posLn;
			string lineStart, lineEnd;

			do
			{
				if (index == -2)
					index = evLower.LastIndexOf(toFind); //default;
				else
					index = evLower.LastIndexOf(toFind, index);

				if (index <= 0)
					break;

				posLn = evLower.LastIndexOf('\n', index);
				if (posLn < 0)
					break;

				lineStart = evLower.Substring(posLn, index - posLn);
				// Only the one character after the match is checked. So sdactions.save() followed
				// by a space, CR or LF counts, while one followed by a semicolon does not.
				lineEnd = evLower.Substring(index + toFind.Length, 1);

			} while (lineStart.Trim().Length > 0 || lineEnd.Trim().Length > 0);

			return index;
		}

		/// <summary>
		/// Adds a return after each standalone sdactions.save() line in the events of every element
		/// that has a layout child. Matches are taken from the end of the text backward, and each
		/// edit only changes text at or after the current match, so earlier positions in the
		/// lowercased copy stay valid. If the nearest standalone composite before the line comes
		/// before the nearest standalone event, the call is wrapped in a new Composite block with
		/// the return; otherwise a return line is added after it.
		/// </summary>
		private void AddReturnAfterSave(PatternInstance instance)
		{
			foreach (PatternInstanceElement element in instance.PatternPart.SelectElements("//*[layout]"))
			{
				string eventsValue = element.Attributes.GetPropertyValue<string>("events");
				string eventsValueLower = eventsValue.ToLower();
				bool hasChange = false;
				int indexSave = LastIndexOf(eventsValueLower, SAVE_STR, -2);
				while (indexSave > 0)
				{
					int posLnStart = eventsValueLower.LastIndexOf('\n', indexSave);
					int posLnEnd = eventsValueLower.IndexOf('\n', indexSave);
					if (posLnStart < 0 || posLnEnd < 0)
						break;

					int indexComposite = LastIndexOf(eventsValueLower, "composite", posLnStart);
					int indexEvent = LastIndexOf(eventsValueLower, "event", posLnStart);
					// identLine holds the newline and the indent before the call. Example: for
					// "\n\tsdactions.save()\n" it is "\n\t", and the plain case gives
					// "\n\tsdactions.save()\n\treturn\n".
					string identLine = eventsValue.Substring(posLnStart, indexSave - posLnStart); //line indent

					if (indexComposite < indexEvent)
					{
						// Example result for the same line:
						// "\n\tComposite\n\t\tsdactions.save()\n\t\treturn\n\tEndComposite\n".
						eventsValue = eventsValue.Substring(0, indexSave) + "Composite" + identLine + "\t" + eventsValue.Substring(indexSave, posLnEnd - indexSave) + identLine + "\treturn" + identLine + "EndComposite" + eventsValue.Substring(posLnEnd);
					}
					else
					{
						eventsValue = eventsValue.Substring(0, posLnEnd) + identLine + "return" + eventsValue.Substring(posLnEnd);
					}

					hasChange = true;
					indexSave = LastIndexOf(eventsValueLower, SAVE_STR, posLnStart);
				}
				if (hasChange)
				{
					element.Attributes.SetPropertyValue("events", eventsValue);
				}
			}
		}
		/// <summary>
		/// Renames the eight old position attributes on every cell to their abs-prefixed names.
		/// </summary>
		private void RenameCanvasAbsoluteProperties(PatternBaseData instance, XmlDocument document)
		{
			foreach (XmlElement cell in document.SelectNodes("//cell").OfType<XmlElement>())
			{
				RenameProperty(cell, LAYOUT_TABLE_CELL_X, "absX");
				RenameProperty(cell, LAYOUT_TABLE_CELL_RX, "absRX");
				RenameProperty(cell, LAYOUT_TABLE_CELL_Y, "absY");
				RenameProperty(cell, LAYOUT_TABLE_CELL_RY, "absRY");
				RenameProperty(cell, LAYOUT_TABLE_CELL_WIDTH, "absWidth");
				RenameProperty(cell, LAYOUT_TABLE_CELL_RWIDTH, "absRWidth");
				RenameProperty(cell, LAYOUT_TABLE_CELL_HEIGHT, "absHeight");
				RenameProperty(cell, LAYOUT_TABLE_CELL_RHEIGHT, "absRHeight");
			}
		}

		/// <summary>
		/// Only a present, non-empty value is moved; an empty value stays under the old name.
		/// </summary>
		private void RenameProperty(XmlElement cell, string oldName, string newName)
		{
			if (cell.HasAttribute(oldName))
			{
				string oldValue = cell.GetAttribute(oldName);
				if (!string.IsNullOrEmpty(oldValue))
				{
					cell.SetAttribute(newName, oldValue);
					cell.RemoveAttribute(oldName);
				}
			}
		}

		/// <summary>
		/// Repairs control names that aren't valid identifiers. Cells are checked under
		/// cellControlName. Other elements are checked under controlName, or under itemControlName
		/// when controlName is empty. The counter is shared across the document, so names that
		/// clean up to nothing become Control1, Control2 and so on.
		/// </summary>
		private void FixControlNames(PatternBaseData instance, XmlDocument document)
		{
			uint newControlNameIndex = 1;
			foreach (XmlElement control in document.SelectNodes("//layout//*").OfType<XmlElement>())
			{
				if (control.Name == "cell")
					this.FixControlName_One(control, "cellControlName", ref newControlNameIndex);
				else if (!this.FixControlName_One(control, "controlName", ref newControlNameIndex))
					this.FixControlName_One(control, "itemControlName", ref newControlNameIndex);
			}
		}

		/// <summary>
		/// Names starting with &amp; are left alone. Returns false only when the property is empty.
		/// </summary>
		private bool FixControlName_One(XmlElement control, string propName, ref uint newControlNameIndex)
		{
			string controlName = control.GetAttribute(propName);
			if (String.IsNullOrEmpty(controlName))
				return false;

			if (controlName[0] != '&' && !NameValidator.ValidName(controlName))
			{
				controlName = NameValidator.RemoveInvalid(controlName);
				if (string.IsNullOrEmpty(controlName))
				{
					controlName = "Control" + newControlNameIndex;
					newControlNameIndex++;
				}
				control.SetAttribute(propName, controlName);
			}
			return true;
		}

		/// <summary>
		/// Counts a layout as web when the owning object has a web form part.
		/// </summary>
		private bool IsWebLayout(PatternInstance instance)
		{
			KBObject transaction = instance.OwnerObject;
			return (transaction != null && transaction.Parts.ContainsKey(typeof(WebFormPart).GUID));
		}

		private void SetOldFreeStyleGridAsTabular(PatternInstance instance)
		{
			// Only Web
			if (!this.IsWebLayout(instance))
				return;

			// Up to version 10.3 no machinery to detect which renderMode was in use for old Free style Grids.
			// Reasonable guess: if there are no cells set with actual visual positioning, then it is pretty certain 
			// that the grid is a tabular grid renderMode.
			foreach (var grid in instance.PatternPart.SelectElements("//grid"))
			{
				// All five column-count properties must be at their defaults; a grid with any of
				// them set keeps its rendering mode.
				if (grid.Attributes.IsPropertyDefault("multi_columns") &&
					grid.Attributes.IsPropertyDefault("multi_columns_xs") &&
					grid.Attributes.IsPropertyDefault("multi_columns_sm") &&
					grid.Attributes.IsPropertyDefault("multi_columns_md") &&
					grid.Attributes.IsPropertyDefault("multi_columns_lg"))
				{
					grid.Attributes.SetPropertyValue("RenderingMode", 
						"Tabular");
				}
			}
		}

		/// <summary>
		/// Runs the title fix for labelCaption on every data element and for titleExp on items of
		/// simple grids.
		/// </summary>
		private void SetOldTitleDefault(PatternInstance instance)
		{
			// Only for columns previous to fixing setting title default value to a valid one for each run.
			foreach (PatternInstanceElement element in instance.PatternPart.SelectElements("//data"))
			{
				SetOldTitleDefault(element, "labelCaption");
			}

			// Only for items inside simple grids hold by columns (column structured). Otherwise they where already properly
			// set from days of old.
			foreach (PatternInstanceElement element in instance.PatternPart.SelectElements("//simplegrid/item"))
			{
				SetOldTitleDefault(element, "titleExp");
			}
		}

		/// <summary>
		/// Touches the property only while it is still at its default, and only when the element's
		/// data type is structured and it has a field specifier. The value then becomes the caption
		/// that MemberLevel.OldItemCaption returns, unless that is null.
		/// </summary>
		private static void SetOldTitleDefault(PatternInstanceElement element, string propertyName)
		{
			if (element.Attributes.IsPropertyDefault(propertyName))
			{
				var dataType = LayoutReferenceHelper.GetDataType(element);
				if (dataType != null && StructureHelper.IsStructuredType(dataType.Type, null))
				{
					string fieldSpecifier = element.Attributes
										.GetPropertyValueString("fieldSpecifier");
					if (!string.IsNullOrEmpty(fieldSpecifier))
					{
						string itemCaption = MemberLevel.OldItemCaption(fieldSpecifier);
						if (itemCaption != null)
						{
							element.Attributes.SetPropertyValue(propertyName, itemCaption);
						}
					}
				}
			}
		}

		/// <summary>
		/// Unlike AddControlName, collects every name already in use before assigning any, so new
		/// default names can't clash with names that appear later in the document. Only elements
		/// that need a name and have none get one.
		/// </summary>
		private void AddMissingControlName(PatternInstance instance)
		{
			// Only Web
			if (!this.IsWebLayout(instance))
				return;

			// Used to set unique default control name.
			List<PatternInstanceElement> missing = new List<PatternInstanceElement>();
			HashSet<string> usedNames = new HashSet<string>();
			foreach (PatternInstanceElement child in instance.PatternPart.SelectElements("//layout//*"))
			{
				if (LayoutDataItemControlNameResolver.NeedControlName(child))
				{
					string controlName = LayoutDataItemControlNameResolver.GetControlName(child);
					if (string.IsNullOrEmpty(controlName))
						missing.Add(child);
					else
						if (!usedNames.Contains(controlName)) usedNames.Add(controlName);
				}
			}


			// Add control name where needed.
			foreach (PatternInstanceElement element in missing)
			{
				string controlName = LayoutDataItemControlNameResolver.GetDefaultControlName(element, name => usedNames.Contains(name));
				LayoutDataItemControlNameResolver.SetControlName(element, controlName);
				if (!usedNames.Contains(controlName))
					usedNames.Add(controlName);
			}
		}
	}
}
