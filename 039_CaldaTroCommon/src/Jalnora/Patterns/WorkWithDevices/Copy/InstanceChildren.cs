/*
 * Names, as string constants, the children each node kind of the instance tree may hold, with one
 * nested class per parent kind named after that kind's element in InstanceElements. Read together,
 * the classes trace the tree. An instance holds notifications and levels, and a level holds a list
 * and a detail. Each of these holds a layout and grid data, and a detail also holds sections, each
 * with its own layout and grid data. A layout holds a table whose rows hold cells. Cells can hold
 * tables again, so the layout is recursive.
 */
using System;
using System.Collections.Generic;

namespace Jalnora.Patterns.WorkWithDevices.Copy
{
	/// <summary>
	/// Child names are short camelCase or lowercase strings, unlike the PascalCase element names in
	/// InstanceElements, so the child "table" and the element "LayoutTable" are different strings.
	/// </summary>
	public static class InstanceChildren
	{
		public static class Instance
		{
			public const String Notifications = "notifications";
			public const String Level = "level";
		}

		public static class Level
		{
			public const String List = "list";
			public const String Detail = "detail";
		}
		
		/// <summary>
		/// "attribute" is the child name under FilterSearch, Order and BreakBy alike.
		/// </summary>
		public static class FilterSearch
		{
			public const String Attribute = "attribute";
		}

		public static class FilterAttributes
		{
			public const String FilterAttribute = "filterAttribute";
		}

		public static class GridData
		{
			public const String Orders = "orders";
			public const String BreakBy = "breakBy";
			public const String Search = "search";
			public const String Advanced = "advanced";
		}

		public static class Order
		{
			public const String Attribute = "attribute";
		}

		public static class Orders
		{
			public const String Order = "order";
		}

		

		public static class BreakBy
		{
			public const String Attribute = "attribute";
		}

		public static class Panel
		{
			public const String Layout = "layout";
			public const String GridData = "gridData";
		}

		public static class List
		{
			public const String Layout = "layout";
			public const String GridData = "gridData";
		}

		public static class Detail
		{
			public const String Layout = "layout";
			public const String GridData = "gridData";
			public const String Sections = "sections";
		}

		public static class Sections
		{
			public const String Section = "section";
		}

		public static class Section
		{
			public const String Layout = "layout";
			public const String GridData = "gridData";
		}

		public static class Layout
		{
			public const String Table = "table";
			public const String ActionBar = "actionBar";
			public const String ActionGroups = "actionGroups";
		}

		public static class LayoutTable
		{
			public const String Row = "row";
		}

		public static class LayoutTableRow
		{
			public const String Cell = "cell";
		}

		/// <summary>
		/// The names a cell uses for its content. All are lowercase except "oneContent" and
		/// "allContent"; "uc" and "ucw" are distinct names, as are "action" and "actiongroup".
		/// </summary>
		public static class LayoutTableCell
		{
			public const String Table = "table";
			public const String Grid = "grid";
			public const String Tab = "tab";
			public const String Group = "group";
			public const String Data = "data";
			public const String Uc = "uc";
			public const String Ucw = "ucw";
			public const String Action = "action";
			public const String Textblock = "textblock";
			public const String Image = "image";
			public const String Search = "search";
			public const String OneContent = "oneContent";
			public const String AllContent = "allContent";
			public const String Component = "component";
			public const String Html = "html";
			public const String Actiongroup = "actiongroup";
			public const String Simplegrid = "simplegrid";
			public const String Errorviewer= "errorviewer";
			public const String Contentholder  = "contentholder";
			public const String Embeddedpage = "embeddedpage";
			public const String Hyperlink = "hyperlink";
			public const String Horizontalrule = "horizontalrule";
		}

		/// <summary>
		/// A grid, a tab item, a group and both user-control kinds each hold a table, which lets
		/// the layout nest tables inside controls.
		/// </summary>
		public static class LayoutGrid
		{
			public const String Table = "table";
		}

		public static class LayoutSimpleGrid
		{
			public const String Item = "item";
		}

		public static class LayoutTab
		{
			public const String Item = "item";
		}

		public static class LayoutTabItem
		{
			public const String Table = "table";
		}

		public static class LayoutGroup
		{
			public const String Table = "table";
		}

		public static class LayoutActionBar
		{
			public const String Item = "item";
		}

		public static class LayoutActionGroups
		{
			public const String ActionGroup = "actionGroup";
		}

		public static class LayoutActionGroup
		{
			public const String Item = "item";
		}

		/// <summary>
		/// An action-group item holds an action, a nested action group, data or search. Its
		/// "actionGroup" is camelCase while a cell's "actiongroup" is not, so the two names differ.
		/// </summary>
		public static class LayoutActionGroupItem
		{
			public const String Action = "action";
			public const String ActionGroup = "actionGroup";
			public const String Data = "data";
			public const String Search = "search";
			
		}

		public static class LayoutNamedTable
		{
			public const String Row = "row";
		}

		public static class LayoutUCItem
		{
			public const String Table = "table";
		}

		public static class LayoutUCWebItem
		{
			public const String Table = "table";
		}
	}
}
