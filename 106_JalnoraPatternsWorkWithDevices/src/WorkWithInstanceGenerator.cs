/*
 * Builds the default WorkWithDevices pattern instance for a transaction, or a minimal one when
 * there is no transaction. Generate walks the transaction structure depth-first and creates one
 * level element per transaction level. The root level gets a list with grid, orders and filters,
 * and every level gets a detail with tabbed sections. Layouts, action bars and event code are
 * assembled through shared helpers, and each action needs its target layout added first because
 * AddActionInActionBar looks that layout up by type. The finished instance is written back into
 * the PatternInstance with SaveTo.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml.XPath;
using Jalnora.Architecture.Common.Collections;
using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Packages;
using Jalnora.Architecture.Common.Properties;
using Jalnora.Architecture.Common.Services;
using Jalnora.Common.Collections;
using Jalnora.Common.Helpers;
using Jalnora.Common.Helpers.Language;
using Jalnora.Common.Helpers.Structure;
using Jalnora.FrameworkDE;
using CaldaTro.Common;
using CaldaTro.Common.CustomTypes;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Parts;
using CaldaTro.Common.Parts.SDT;
using CaldaTro.Common.Parts.SQL;
using CaldaTro.Common.Parts.Structure;
using Jalnora.Packages.Patterns;
using Jalnora.Packages.Patterns.Custom;
using Jalnora.Packages.Patterns.Objects;
using Jalnora.Packages.Patterns.UI;
using Jalnora.Packages.Patterns.Wizard;
using Jalnora.Patterns.WorkWithDevices.Helpers;
using Jalnora.Patterns.WorkWithDevices.IDataDescription;
using Attribute = CaldaTro.Common.Objects.Attribute;
using Jalnora.Udm.Framework;
using AttRel = CaldaTro.Common.AttributeRelation;
using Jalnora.Common.Properties;
using Jalnora.Common.Language;

namespace Jalnora.Patterns.WorkWithDevices
{
	internal class WorkWithInstanceGenerator : DefaultInstanceGenerator
	{
		internal const string DEFAULT_VIEW_LAYOUT = "ABDFDC00-6CAD-4DA6-B70A-8B141910EC03";
		internal const string DEFAULT_EDIT_LAYOUT = "893E664F-1ACF-4648-9CB0-B18D2FBC94CF";
		/// <summary>
		/// Object name placed in front of the Save and Cancel method calls in generated event code.
		/// </summary>
		private const string SD_API_OBJECT = "SDActions";
		/// <summary>
		/// Also used as the event name and as the control-name suffix, giving the button name
		/// "ButtonSave".
		/// </summary>
		internal const string SD_ACTION_SAVE = "Save";
		internal const string SD_ACTION_CANCEL = "Cancel";

		/// <summary>
		/// Composite block template. With SD_API_OBJECT it becomes a tab-indented Composite that
		/// calls SDActions.Save() and then returns.
		/// </summary>
		private const string SAVE_CODE = "\tComposite\n\t\t{0}.Save()\n\t\treturn\n\tEndComposite";

		/// <summary>
		/// A null base object yields the standalone default. Any base object that is not a
		/// Transaction raises a PatternException.
		/// </summary>
		public override void Generate(KBObject baseObject, PatternInstance instance)
		{
			if (baseObject == null)
			{
				GenerateStandaloneDefault(instance);
				return;
			}

			if ((baseObject as Transaction) == null)
				throw new PatternException(Jalnora.Patterns.WorkWithDevices.Resources.Messages.ParentMustBeTransaction);

			Transaction t = (Transaction)baseObject;
			// The instance is built as a separate WorkWithDevicesInstance, and only its saved form
			// is copied into the pattern instance.
			WorkWithDevicesInstance trnInstance = new WorkWithDevicesInstance(t.Model);
			trnInstance.Name = instance.Name;

			Generate(t, trnInstance);

			// SaveTo runs inside a ScopedValuesCache, which is disposed as soon as saving
			// finishes.
			using (new ScopedValuesCache())
			{
				trnInstance.SaveTo(instance);
			}
		}

		/// <summary>
		/// Declares Transaction, Table and Attribute descriptors as dependencies and always reports
		/// success.
		/// </summary>
		public override bool GetDependencies(IList<KBObjectDescriptor> dependencies)
		{
			dependencies.Add(PackageManager.Manager.GetKBObjectDescriptor(ObjClass.Transaction));
			dependencies.Add(PackageManager.Manager.GetKBObjectDescriptor(ObjClass.Table));
			dependencies.Add(PackageManager.Manager.GetKBObjectDescriptor(ObjClass.Attribute));
			return true;
		}

		/// <summary>
		/// With no transaction, the instance's own Guid serves as both the level id and the layout
		/// element id. A single list with a View layout is produced, holding grid Grid1 and an
		/// empty Table1, with no detail, orders or filters.
		/// </summary>
		private void GenerateStandaloneDefault(PatternInstance instance)
		{
			string trnId = instance.Guid.ToString();
			WorkWithDevicesInstance myInstance = new WorkWithDevicesInstance(instance.Model);
			LevelElement level = myInstance.AddLevel(trnId);

			level.Name = instance.Name;
			level.Description = instance.Description;

			level.List = new ListElement();
			LayoutTableElement listLayout = AddDefaultLayout(level.List, "View", trnId);
			listLayout.Rows.Add(new LayoutTableRowElement(trnId));
			listLayout.Rows[0].Cells.Add(new LayoutTableCellElement(trnId));
			listLayout.Rows[0].Cells[0].Grid = new LayoutGridElement(trnId);
			listLayout.Rows[0].Cells[0].Grid.ControlName = "Grid1";
			LayoutNamedTableElement namedTable = new LayoutNamedTableElement(trnId);
			listLayout.Rows[0].Cells[0].Grid.Tables.Add(namedTable);
			namedTable.ControlName = "Table1";

			myInstance.SaveTo(instance);
		}

		private void Generate(Transaction transaction, WorkWithDevicesInstance instance)
		{
			AddLevel(instance, transaction.Structure.Root);
		}

		/// <summary>
		/// Recursive and depth-first. Each level element is added to the instance before its child
		/// levels, so the order of levels follows the transaction structure.
		/// </summary>
		private void AddLevel(WorkWithDevicesInstance instance, TransactionLevel trnLevel)
		{
			string trnLevelId = trnLevel.Guid.ToString();
			LevelElement levelElement = instance.AddLevel(trnLevelId);

			levelElement.Name = trnLevel.Name;
			levelElement.Description = trnLevel.Description;

			// Only the root level gets a list. Child levels appear solely as detail sections and
			// as level elements of their own.
			if (trnLevel == trnLevel.Structure.Root)
				AddList(levelElement, trnLevel);

			AddDetail(levelElement, trnLevel);

			foreach (TransactionLevel level in trnLevel.Levels)
			{
				AddLevel(instance, level);
			}
		}

		private void AddList(LevelElement instanceLevel, TransactionLevel trnLevel)
		{
			instanceLevel.List = new ListElement();

			string title = instanceLevel.Instance.Settings.Labels.WorkWithTitle;

			// The title placeholder "<Object>" is replaced with the transaction name. For example,
			// "Work With <Object>" on transaction Customer gives "Work With Customer".
			instanceLevel.List.Caption = title.Replace("<Object>", trnLevel.Transaction.Name);

			GridDataElement gridData = new GridDataElement();
			// The View layout must exist before AddStandardAction runs, because the Insert button
			// is placed into the action bar of that layout.
			gridData.Name = AddGridLayout(instanceLevel.List, "View", trnLevel).ControlName;
			instanceLevel.List.GridDatas.Add(gridData);

			AddGridOrders(gridData, trnLevel);
			AddGridFilter(gridData, trnLevel);

			//Insert action
			StringBuilder evtCode = new StringBuilder();
			AddStandardAction(instanceLevel.List, "Insert", trnLevel, evtCode);
			instanceLevel.List.Events = evtCode.ToString();
		}

		/// <summary>
		/// Creates a layout of the given type: MainTable holds one row and one cell with Grid1, and
		/// Grid1 holds Table1 with one row. That row receives the image attribute and the
		/// description attribute, unless both are the same attribute. The grid is returned so
		/// callers can read its control name or set a default action.
		/// </summary>
		private LayoutGridElement AddGridLayout(IDataView dataView, string layoutType, TransactionLevel level)
		{
			string trnLevelId = level.Guid.ToString();
			LayoutTableElement defaultTable = AddDefaultLayout(dataView, layoutType, trnLevelId);

			LayoutNamedTableElement namedTable = new LayoutNamedTableElement(trnLevelId);
			namedTable.Rows.Add(new LayoutTableRowElement(trnLevelId));
			namedTable.ControlName = "Table1";

			LayoutTableRowElement tableRow = new LayoutTableRowElement(trnLevelId);
			LayoutTableCellElement tableCell = new LayoutTableCellElement(trnLevelId);
			LayoutGridElement grid = new LayoutGridElement(trnLevelId);
			grid.ControlName = "Grid1";

			defaultTable.Rows.Add(tableRow);
			tableRow.Cells.Add(tableCell);
			tableCell.Grid = grid;
			grid.Tables.Add(namedTable);

			if (level != null && level.ImageAttribute.Attribute != null)
			{
				AddAttributeTableCell(namedTable.Rows[0], level.ImageAttribute.Attribute.Attribute, null);
			}
			if (level != null && level.DescriptionAttribute.Attribute != null &&
				level.DescriptionAttribute.Attribute != level.ImageAttribute.Attribute)
			{
				LayoutTableCellElement cell = AddAttributeTableCell(namedTable.Rows[0], level.DescriptionAttribute.Attribute.Attribute, null);
				cell.VAlign = "Middle";
				if (level.Transaction != null && level.Transaction.Model != null)
					cell.Data.Class = "AttributeTitle";
			}
			// When image and description are distinct, the first column is fixed at 64 pixels and
			// the second takes 100%, which puts the picture beside the title.
			if (level != null && level.ImageAttribute != null && level.DescriptionAttribute != null &&
				level.DescriptionAttribute != level.ImageAttribute)
			{
				namedTable.ColumnsStyle = new TableStyleCollection();
				namedTable.ColumnsStyle.Styles.Add(new ElementStyle()
				{
					Unit = ElementStyleUnit.Pixels,
					Value = 64
				});
				namedTable.ColumnsStyle.Styles.Add(ElementStyle.Style100Percent);
			}

			//if none of the above dimension is displayed (i.e. all implicit keys), show at least the first non-key
			if (namedTable.Rows[0].Cells.Count == 0 && level.Attributes.Count() > 0)
				AddAttributeTableCell(namedTable.Rows[0], level.Attributes.First().Attribute, null);

			return grid;
		}

		/// <summary>
		/// Adds a new layout of the given type to the data view. Its id comes from
		/// LayoutReferenceHelper, and its root table is named MainTable and takes the given table
		/// id.
		/// </summary>
		private LayoutTableElement AddDefaultLayout(IDataView dataView, string layoutType, string tableId)
		{
			LayoutElement layoutElement = new LayoutElement();
			layoutElement.Type = layoutType;
			layoutElement.Id = LayoutReferenceHelper.GetLayoutGuid(layoutElement);

			dataView.Layouts.Add(layoutElement);

			LayoutTableElement mainTable = layoutElement.Table = new LayoutTableElement(tableId);

			mainTable.ControlName = "MainTable";

			return mainTable;
		}

		/// <summary>
		/// The cell id is the attribute's Guid. A null label hides the label entirely (position
		/// "None"); otherwise the label becomes the caption.
		/// </summary>
		private LayoutTableCellElement AddAttributeTableCell(LayoutTableRowElement row, Attribute attribute, string label)
		{
			LayoutTableCellElement cell = new LayoutTableCellElement(attribute.Guid.ToString());
			cell.Data = new LayoutDataItemElement(new ControlAttVarReference(attribute));
			if (label == null)
				cell.Data.LabelPosition = "None";
			else
				cell.Data.LabelCaption = label;
			row.Cells.Add(cell);

			return cell;
		}

		/// <summary>
		/// Adds at most one order, ascending by the description attribute. No order is added when
		/// that attribute is a BLOB, external BLOB, DATE, image or precalculated attribute.
		/// </summary>
		private void AddGridOrders(GridDataElement gridData, TransactionLevel level)
		{
			TransactionAttribute att = level.DescriptionAttribute;

			if (att != null)
			{
				if (att.Attribute.Type != eDBType.BLOB &&
					att.Attribute.Type != eDBType.BLOB_EXTERNAL &&
					att.Attribute.Type != eDBType.DATE && //If the attribute is "SDT date, creates bad XSL".
					att.Attribute.Class != AttributeClass.Image &&
					att.Attribute.Class != AttributeClass.Precalculated)
				{
					OrderElement order = AddOrder(gridData, att.Attribute.ContextualTitleProperty);
					AddOrderAttribute(order, att, att.Attribute.ContextualTitleProperty, true);
				}
			}
		}

		private OrderElement AddOrder(GridDataElement gridData, string name)
		{
			OrderElement order = new OrderElement(name);
			gridData.Orders.Add(order);

			return order;
		}

		private void AddOrderAttribute(OrderElement orderElement, TransactionAttribute att, string attDescription, bool ascending)
		{
			OrderAttributeElement orderAttribute = orderElement.AddOrderAttribute();
			orderAttribute.Attribute = new AttributeReferenceOrVariable(att.Attribute);
			orderAttribute.Description = attDescription;
			orderAttribute.Ascending = ascending;
		}

		/// <summary>
		/// The search element is created lazily, so it stays null when no attribute is searchable.
		/// Advanced filters are chosen per attribute in the order local DATETIME, enumerated, then
		/// foreign key. A local DATETIME that is also a foreign key therefore gets only the Range
		/// filter.
		/// </summary>
		private void AddGridFilter(GridDataElement gridData, TransactionLevel level)
		{
			foreach (TransactionAttribute att in level.Attributes.Where(ta => IsSearchableAttribute(ta)))
			{
				if (gridData.Search == null)
					gridData.Search = new FilterSearchElement();

				FilterSearchAttributeElement s = gridData.Search.AddFilterSearchAttribute(new AttributeReferenceOrVariable(att.Attribute));
				s.Description = att.Attribute.ContextualTitleProperty;

			}

			foreach (TransactionAttribute att in level.Attributes)
			{
				if (att.IsLocal &&
					att.Attribute.Type == eDBType.DATETIME)
				{
					FilterAttributeElement filterElement = AddFilterAttribute(gridData, att, att.Attribute.ContextualTitleProperty);
					filterElement.Type = "Range";
				}
				else if (att.Attribute.GetPropertyValue("IDEnumDefinedValues") != null)
				{
					AddFilterAttribute(gridData, att, att.Attribute.ContextualTitleProperty);
				}
				else if (att.IsForeignKey)
				{
					AddFilterAttribute(gridData, att, att.Attribute.ContextualTitleProperty);
				}
			}
		}

		/// <summary>
		/// An attribute is searchable only if it is local to the level, has no enumerated values,
		/// and is of a string type. Its domain must also not be based on one of the listed media or
		/// communication domains, compared case-insensitively.
		/// </summary>
		private static bool IsSearchableAttribute(TransactionAttribute ta)
		{
			if (!ta.IsLocal)
				return false;

			if (ta.Attribute.GetPropertyValue("IDEnumDefinedValues") != null)
				return false;

			if (ta.Attribute == null || !eDBTypeConstants.IsString(ta.Attribute.Type))
				return false;

			string[] unsupportedDomains = new[] { "Audio", "Component", "Feed", "Geolocation", "Phone", "Video" };
			//Workaround for missing Domain.SmartDeviceControlType API
			if (ta.Attribute.DomainBasedOn != null && unsupportedDomains.Contains(ta.Attribute.DomainBasedOn.Name, StringComparer.InvariantCultureIgnoreCase))
				return false;

			return true;
		}

		/// <summary>
		/// The advanced filter collection is created on first use. AllValue is set only when the
		/// attribute's ControlType property is 0.
		/// </summary>
		private FilterAttributeElement AddFilterAttribute(GridDataElement gridData, TransactionAttribute attribute, string description)
		{
			if (gridData.Advanced == null)
				gridData.Advanced = new FilterAttributesElement();

			FilterAttributeElement fa = gridData.Advanced.AddFilterAttribute(new AttributeReferenceOrVariable(attribute.Attribute));
			fa.Description = description;

			if (attribute.Attribute.GetPropertyValue<int>("ControlType") == 0)
				fa.AllValue = true;

			return fa;
		}

		/// <summary>
		/// When a description attribute of a usable type exists, the generated Start event sets the
		/// form caption from it inside a for each. Otherwise the static level description is used
		/// as the caption.
		/// </summary>
		private void AddDetail(LevelElement instanceLevel, TransactionLevel trnLevel)
		{
			instanceLevel.Detail = new DetailElement();

			if (trnLevel.DescriptionAttribute != null &&
				trnLevel.DescriptionAttribute.Attribute.Type != eDBType.BLOB &&
				trnLevel.DescriptionAttribute.Attribute.Type != eDBType.DATE)
			{
				StringBuilder events = new StringBuilder();
				events.AppendLine("Event Start");
				events.AppendLine("\tfor each");
				events.AppendFormat("\t\tForm.Caption = {0}.ToString()\r\n", ((LeafItem<Attribute>)trnLevel.DescriptionAttribute).Name);

				events.AppendLine("\tendfor");
				events.Append("EndEvent");

				instanceLevel.Detail.Events = events.ToString();
			}
			else
			{
				instanceLevel.Detail.Caption = trnLevel.Description;
			}
			// The "Any Mode" layout gets no attribute rows, only the content cell, which hosts the
			// Sections content.
			LayoutTableCellElement tabCellRow = AddTabularLayout(instanceLevel.Detail, "Any Mode", trnLevel, null, true);

			tabCellRow.AllContent = new LayoutAllContentElement();
			tabCellRow.AllContent.ControlName = "Sections";

			// The detail receives the full key of its level as parameters, so it is opened for one
			// record.
			instanceLevel.Detail.Rules = GetParmRule(trnLevel.FullLevelKey);
			AddTabs(instanceLevel.Detail, trnLevel);
		}

		/// <summary>
		/// Joins the attribute names into a parm rule. For example, keys CustomerId and OrderId
		/// give "parm(CustomerId,OrderId);", and an empty key gives an empty string.
		/// </summary>
		private string GetParmRule(IEnumerable<TransactionAttribute> attList)
		{
			if (!attList.Any())
				return string.Empty;

			return string.Format("parm({0});", String.Join(",", attList.Select(p => p.Attribute.Name).ToArray()));
		}

		/// <summary>
		/// Section order matters for display: the General tab comes first, then parallel
		/// transactions, then subordinated levels and transactions.
		/// </summary>
		private void AddTabs(DetailElement detail, TransactionLevel trnLevel)
		{
			//Main tab (to be displayed)
			AddTabularTab(detail, trnLevel);

			//Parallel transactions
			if (detail.Instance.Settings.Template.TabsForParallelTransactions &&
				trnLevel == trnLevel.Structure.Root &&
				trnLevel.AssociatedTable.AssociatedTransactions.Count > 1)
			{
				AddParallelTabs(detail, trnLevel);
			}

			//Subordinated transactions
			AddSubordinatedTabs(detail, trnLevel);
		}

		/// <summary>
		/// Each level gets a General section with View and Edit layouts listing its visible
		/// attributes, filtered through GetTransactionAttributes.
		/// </summary>
		private void AddTabularTab(DetailElement detailElement, TransactionLevel trnLevel)
		{
			WorkWithDevicesSettings settings = detailElement.Instance.Settings;

			SectionElement sectionElement = detailElement.AddSection("General");
			sectionElement.Caption = settings.Labels.GeneralTab;
			sectionElement.Rules = GetParmRule(trnLevel.FullLevelKey);

			AddTabularLayout(sectionElement, "View", trnLevel, trnLevel.Attributes, false);
			AddTabularLayout(sectionElement, "Edit", trnLevel, trnLevel.Attributes, false);

			//Create StandardActions only in the root level.
			if (trnLevel.Parent == null)
			{
				StringBuilder evtCode = new StringBuilder();
				AddEditActions(sectionElement, evtCode);

				AddStandardAction(sectionElement, "Update", trnLevel, evtCode);
				AddStandardAction(sectionElement, "Delete", trnLevel, evtCode);

				sectionElement.Events = evtCode.ToString();
			}
		}

		/// <summary>
		/// Rows are added one per visible attribute, each with its long title as the label. With
		/// addContentNode, a final row with a fixed identifier is appended, and its single cell is
		/// returned; otherwise the method returns null.
		/// </summary>
		private LayoutTableCellElement AddTabularLayout(IDataView dataView, string layoutType, TransactionLevel level, IEnumerable<TransactionAttribute> attris, bool addContentNode)
		{
			LayoutTableElement tabTable = AddDefaultLayout(dataView, layoutType, level.Guid.ToString());

			if (attris != null)
			{
				foreach (TransactionAttribute ta in GetTransactionAttributes(level, attris))
				{
					LayoutTableRowElement tableRow = new LayoutTableRowElement(ta.Guid.ToString());
					tabTable.Rows.Add(tableRow);

					AddAttributeTableCell(tableRow, ta.Attribute, ta.GetTitle(AttributeTitle.Long));
				}
			}

			if (addContentNode)
			{
				LayoutTableRowElement tableRow = new LayoutTableRowElement("E72BAF8D-9D6B-487d-A194-2BB4C7F99B89");
				tabTable.Rows.Add(tableRow);

				tableRow.Cells.Add(new LayoutTableCellElement("E72BAF8D-9D6B-487d-A194-2BB4C7F99B89"));
				return tableRow.Cells[0];
			}

			return null;
		}

		/// <summary>
		/// Every other transaction sharing the level's table gets a read-only View section. That
		/// section is keyed by the original level's key, not by the other transaction's.
		/// </summary>
		private void AddParallelTabs(DetailElement detailElement, TransactionLevel originalLevel)
		{
			foreach (Transaction trn in originalLevel.AssociatedTable.AssociatedTransactions)
			{
				if (!trn.Equals(originalLevel.Transaction))
				{
					SectionElement section = detailElement.AddSection(trn.Name);
					section.Caption = trn.Description;
					section.Rules = GetParmRule(originalLevel.FullLevelKey);

					AddTabularLayout(section, "View", trn.Structure.Root, trn.Structure.Root.Attributes, false);
				}
			}
		}

		/// <summary>
		/// Child levels are handled first and their tables recorded. A subordination is then
		/// skipped if its related level is a direct child, or if its related level or its related
		/// transaction's root uses one of those tables.
		/// </summary>
		private void AddSubordinatedTabs(DetailElement tabsNode, TransactionLevel parentLevel)
		{
			// I keep the tables of the new levels separately to compare agains
			// transactions' table, that can be one of them
			List<Table> levelTables = new List<Table>();
			foreach (TransactionLevel level in parentLevel.Levels)
			{
				AddSuborTabTrnLevel(tabsNode, level);
				levelTables.Add(level.AssociatedTable);
			}

			string tabId;
			foreach (TransactionLevelRelation subord in parentLevel.GetSubordinations())
			{
				if (!parentLevel.Levels.Contains(subord.RelatedLevel) &&
					!levelTables.Contains(subord.RelatedTransaction.Structure.Root.AssociatedTable) &&
					!levelTables.Contains(subord.RelatedLevel.AssociatedTable))
				{
					tabId = MakeTabUniqueId(parentLevel, subord, tabsNode);
					AddSuborTabTransaction(tabsNode, tabId, subord);
				}
			}
		}

		/// <summary>
		/// Sub-level sections receive the parent level's key as parameters, since they list the
		/// child rows of one parent record.
		/// </summary>
		private void AddSuborTabTrnLevel(DetailElement detailElement, TransactionLevel subLevel)
		{
			SectionElement sectionElement = detailElement.AddSection(subLevel.Name);
			sectionElement.Caption = subLevel.Description;
			sectionElement.Rules = GetParmRule(subLevel.Parent.FullLevelKey);
			AddGridLayout(sectionElement, "View", subLevel);
			AddGridLayout(sectionElement, "Edit", subLevel);
		}

		private void AddStandardActionEx(SectionElement sectionElement, string actionName, StringBuilder eventCode)
		{
			SettingsActionElement element = ((IDataSource)sectionElement).Level.Instance.Settings.StandardActions.FindAction(actionName);
			if (element != null && element.DefaultMode)
			{
				string caption = string.IsNullOrEmpty(element.Caption) ? "Delete" : element.Caption;
				LayoutActionItemElement actionElement = AddSDApiAction(sectionElement, "Delete", caption, "Delete()", "View", eventCode, false);

				if (element.Image != null)
					actionElement.Image = element.Image;
				if (element.DisabledImage != null)
					actionElement.DisabledImage = element.DisabledImage;
			}
		}

		/// <summary>
		/// A section is created only if the related transaction's root still has attributes after
		/// removing those taking part in the relation. Its grid layout shows that root level.
		/// </summary>
		private void AddSuborTabTransaction(DetailElement detailElement, string tabId, TransactionLevelRelation relation)
		{
			BaseCollection<TransactionAttribute> parentAtts = new BaseCollection<TransactionAttribute>(relation.RelatedTransaction.Structure.Root.Attributes);
			parentAtts.RemoveAll(trnAtt => relation.ContainsRelatedAttribute(trnAtt.Attribute));

			if (parentAtts.Count > 0)
			{
				SectionElement sectionElement = detailElement.AddSection(tabId);
				sectionElement.Caption = relation.GroupRelation != null ? relation.GroupRelation.Description : relation.RelatedTransaction.Description;
				sectionElement.Rules = GetParmRule(relation.KeyAttributes);

				LayoutGridElement layoutParentGridElement = AddGridLayout(sectionElement, "View", relation.RelatedTransaction.Structure.Root);

				//Setting the WorkWithDevices as default action to the Parent
				var parentOfParentWwd = PatternInstance.Get(relation.RelatedTransaction, ObjClass.WorkWithDevices);
				if (parentOfParentWwd != null)
					layoutParentGridElement.DefaultActionObject = new WeakKBObjectReference(parentOfParentWwd);
			}
		}

		/// <summary>
		/// Same format as the overload above, but it takes names from the Related side of each
		/// relation. For example, relations to CustomerId give "parm(CustomerId);".
		/// </summary>
		private string GetParmRule(IEnumerable<AttRel> attList)
		{
			if (!attList.Any())
				return string.Empty;

			return string.Format("parm({0});", String.Join(",", attList.Select(p => p.Related.Name).ToArray()));
		}

		/// <summary>
		/// Starts from the related level name and appends an increasing counter until no section
		/// has that id, removing the previous suffix each time. For example, if "Orders" and
		/// "Orders1" both exist, the result is "Orders2".
		/// </summary>
		private string MakeTabUniqueId(TransactionLevel level, TransactionLevelRelation subord, DetailElement detailElement)
		{
			int counter = 0;
			bool suffixAdded = false;
			string tabId = subord.RelatedLevel.Name;
			while (detailElement.FindSection(tabId) != null)
			{
				if (suffixAdded)
					tabId = tabId.Substring(0, subord.RelatedLevel.Name.Length);

				counter++;
				tabId += counter.ToString();
				suffixAdded = true;
			}

			return tabId;
		}

		/// <summary>
		/// Lazily yields only visible attributes. An attribute is dropped when it is hidden, or
		/// when the attribute related to it by CalculateRelations is itself contained in the level.
		/// </summary>
		private static IEnumerable<TransactionAttribute> GetTransactionAttributes(TransactionLevel level, IEnumerable<TransactionAttribute> attris)
		{
			IDictionary<TransactionAttribute, Attribute> attRelations = null;
			if (level != null)
				attRelations = DefaultFormHelper.CalculateRelations(level);

			foreach (TransactionAttribute attri in attris)
			{
				bool visible = !DefaultFormHelper.IsHiddenAttribute(attri);
				if (visible && attRelations != null && attRelations.ContainsKey(attri))
				{
					Attribute related = attRelations[attri];
					if (level.ContainsAttribute(related, false))
						visible = false;
				}

				if (visible)
					yield return attri;
			}
		}

		/// <summary>
		/// Save uses the fixed Composite template, and Cancel calls SDActions.Cancel(). Both
		/// buttons are placed in the Edit layout with high priority.
		/// </summary>
		private void AddEditActions(SectionElement section, StringBuilder eventCode)
		{
			string saveCode = string.Format(SAVE_CODE, SD_API_OBJECT);
			AddEventCode(SD_ACTION_SAVE, saveCode, eventCode);
			AddActionInActionBar(section, "Edit", SD_ACTION_SAVE, "GXM_Save", true);

			AddSDApiAction(section, SD_ACTION_CANCEL, "GXM_cancel", "Cancel()", "Edit", eventCode, true);
		}

		/// <summary>
		/// Generates a one-line event calling the given SDActions method, then adds a matching
		/// button to the layout of the given type.
		/// </summary>
		private LayoutActionItemElement AddSDApiAction(IDataView dataView, string actionName, string caption, string method, string layoutType, StringBuilder eventCode, bool highProperty)
		{
			string source = string.Format("\t{0}.{1}", SD_API_OBJECT, method);
			AddEventCode(actionName, source, eventCode);

			return AddActionInActionBar(dataView, layoutType, actionName, caption, highProperty);
		}

		/// <summary>
		/// Events are separated by two blank lines. For example, a second event follows the first
		/// as "EndEvent", blank, blank, then "Event 'Update'", its source, and "EndEvent".
		/// </summary>
		private void AddEventCode(string name, string source, StringBuilder eventCode)
		{
			if (eventCode.Length > 0)
			{
				eventCode.AppendLine();
				eventCode.AppendLine();
			}

			eventCode.AppendFormat("Event '{0}'\n", name);
			eventCode.AppendLine(source);
			eventCode.Append("EndEvent");
		}

		/// <summary>
		/// Only actions found in the settings with DefaultMode set are generated. For instance
		/// WWProduct at root level Product with key ProductId, Update yields
		/// "\tWWProduct.Product.Detail.Update(ProductId)". Insert switches to the parent level, so
		/// at the root its argument list is empty.
		/// </summary>
		private void AddStandardAction(IDataView dataView, string actionName, TransactionLevel trnLevel, StringBuilder eventCode)
		{
			SettingsActionElement element = dataView.Level.Instance.Settings.StandardActions.FindAction(actionName);
			if (element != null && element.DefaultMode)
			{
				string instanceName = dataView.Instance.Name;
				string levelName = trnLevel.Name;

				//Insert receives the keys of the parent level
				if (actionName == "Insert")
					trnLevel = trnLevel.Parent;

				string parms = trnLevel == null ? string.Empty : String.Join(",", trnLevel.FullLevelKey.Select(p => ((LeafItem<Attribute>)p).Name).ToArray());

				string source = string.Format("\t{0}.{1}.Detail.{2}({3})", instanceName, levelName, actionName, parms);
				if (actionName == "Delete")
					source = string.Format("\tComposite\r\n\t{0}\r\n\t\treturn\r\n\tEndComposite", source);

				AddEventCode(actionName, source, eventCode);

				// The button always goes into the View layout. The action name serves as the
				// caption when the settings caption is null.
				LayoutActionItemElement actionElement = AddActionInActionBar(dataView, "View", actionName, element.Caption ?? actionName, false);

				if (element.Image != null)
					actionElement.Image = element.Image;
				if (element.DisabledImage != null)
					actionElement.DisabledImage = element.DisabledImage;
			}
		}

		/// <summary>
		/// First throws if the data view has no layout of the requested type. The button is named
		/// "Button" plus the action name, and its click event references the quoted action name,
		/// matching the event name emitted by AddEventCode.
		/// </summary>
		private LayoutActionItemElement AddActionInActionBar(IDataView dataView, string layoutType, string actionName, string caption, bool highProperty)
		{
			LayoutElement layout = dataView.Layouts.First(l => l.Type == layoutType);

			LayoutActionItemElement actionElement = new LayoutActionItemElement();
			actionElement.ControlName = "Button" + actionName;
			actionElement.Caption = caption;
			actionElement.OnClickEvent = new GxEventReference(string.Format("'{0}'", actionName));

			// The action bar is created on the first action added to a layout.
			if (layout.ActionBar == null)
				layout.ActionBar = new LayoutActionBarElement();

			LayoutActionGroupItemElement groupItem = new LayoutActionGroupItemElement();
			groupItem.Action = actionElement;
			if (highProperty)
				groupItem.Priority = "High";

			layout.ActionBar.Items.Add(groupItem);

			return actionElement;
		}

		/// <summary>
		/// Substitutes the object name for every "&lt;Object&gt;" placeholder in the format string.
		/// </summary>
		private string FormatString(string formatStr, string obj)
		{
			return formatStr.Replace("<Object>", obj);
		}
	}
}
