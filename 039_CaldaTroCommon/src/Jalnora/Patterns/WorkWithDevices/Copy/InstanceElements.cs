/*
 * Lists the element name of every node kind of the instance tree as a PascalCase constant whose
 * value equals its field name. InstanceAttributes and InstanceChildren name their nested classes
 * after these entries. Five kinds have no key class in InstanceAttributes: Notifications,
 * Sections, Orders, LayoutActionGroups and LayoutHorizontalRule.
 */
using System;
using System.Collections.Generic;

namespace Jalnora.Patterns.WorkWithDevices.Copy
{
	#region Instance Elements

	/// <summary>
	/// The surrounding #region only groups code in the editor and has no effect when compiled.
	/// </summary>
	public static class InstanceElements
	{
		// WorkWIth elements
		public const String Instance = "Instance";

		/// <summary>
		/// Top-level nodes: the levels, their list, detail and panel, and the sections of a detail.
		/// </summary>
		public const String Notifications = "Notifications";
		public const String Level = "Level";
		public const String Panel = "Panel";
		public const String List = "List";
		public const String Detail = "Detail";
		public const String Sections = "Sections";
		public const String Section = "Section";

		/// <summary>
		/// Layout nodes: the layout root, tables with their rows and cells, and every control a
		/// layout can hold.
		/// </summary>
		public const String Layout = "Layout";
		/// <summary>
		/// Has only an id key and no children.
		/// </summary>
		public const String LayoutBaseTableItem = "LayoutBaseTableItem";
		public const String LayoutTable = "LayoutTable";
		public const String LayoutTableRow = "LayoutTableRow";
		public const String LayoutTableCell = "LayoutTableCell";
		public const String LayoutNamedTable = "LayoutNamedTable";
		public const String LayoutGrid = "LayoutGrid";
		public const String LayoutSimpleGrid = "LayoutSimpleGrid";
		public const String LayoutSimpleGridItem = "LayoutSimpleGridItem";
		public const String LayoutTab = "LayoutTab";
		public const String LayoutTabItem = "LayoutTabItem";
		public const String LayoutGroup = "LayoutGroup";
		public const String LayoutOneContent = "LayoutOneContent";
		public const String LayoutAllContent = "LayoutAllContent";
		public const String LayoutComponent = "LayoutComponent";
		public const String LayoutHtml = "LayoutHtml";
		public const String LayoutErrorViewer = "LayoutErrorViewer";
		public const String LayoutContentPlaceHolder = "LayoutContentPlaceHolder";
		public const String LayoutEmbeddedPage = "LayoutEmbeddedPage";
		public const String LayoutHyperLink = "LayoutHyperLink";
		/// <summary>
		/// Has no keys in InstanceAttributes and no children in InstanceChildren.
		/// </summary>
		public const String LayoutHorizontalRule = "LayoutHorizontalRule";
		public const String LayoutActionGroupBlock = "LayoutActionGroupBlock";
		public const String LayoutDataItem = "LayoutDataItem";
		public const String LayoutUCItem = "LayoutUCItem";
		public const String LayoutUCWebItem = "LayoutUCWebItem";
		public const String LayoutActionItem = "LayoutActionItem";
		public const String LayoutImage = "LayoutImage";
		public const String LayoutTextblock = "LayoutTextblock";
		public const String LayoutActionBar = "LayoutActionBar";
		public const String LayoutActionGroups = "LayoutActionGroups";
		public const String LayoutActionGroup = "LayoutActionGroup";
		public const String LayoutActionGroupItem = "LayoutActionGroupItem";
		public const String LayoutSearch = "LayoutSearch";

		/// <summary>
		/// Grid-data nodes: search, filter, orders and break-by, each with its attribute entries.
		/// </summary>
		public const String GridData = "GridData";
		public const String FilterSearch = "FilterSearch";
		public const String FilterSearchAttribute = "FilterSearchAttribute";
		public const String FilterAttributes = "FilterAttributes";
		public const String FilterAttribute = "FilterAttribute";
		public const String Orders = "Orders";
		public const String Order = "Order";
		public const String OrderAttribute = "OrderAttribute";
		public const String BreakBy = "BreakBy";
		public const String BreakByAttribute = "BreakByAttribute";
		
	}

	#endregion
}
