/*
 * Lists, as string constants, the Layout-prefixed type names that the instance's layout model
 * classes compare against and write out. LayoutReferenceHelper takes several of its ELEM_
 * constants from here, so a change here reaches both classes.
 */
namespace Jalnora.Patterns.WorkWithDevices
{
	/// <summary>
	/// The types of the layout elements of an instance (the element types its model classes load
	/// and save).
	/// </summary>
	public static class LayoutObjectType
	{
		public const string ActionBar = "LayoutActionBar";
		public const string ActionGroup = "LayoutActionGroup";
		public const string ActionGroupBlock = "LayoutActionGroupBlock";
		public const string ActionGroups = "LayoutActionGroups";
		public const string ActionItem = "LayoutActionItem";
		public const string AllContent = "LayoutAllContent";
		/// <summary>
		/// Some members differ from their values: Cell and Row are LayoutTableCell and
		/// LayoutTableRow, UserControl is LayoutUCItem, and Hyperlink is spelled LayoutHyperLink,
		/// so search by value when matching a stored type.
		/// </summary>
		public const string Cell = "LayoutTableCell";
		public const string Component = "LayoutComponent";
		public const string ContentPlaceHolder = "LayoutContentPlaceHolder";
		public const string DataItem = "LayoutDataItem";
		public const string EmbeddedPage = "LayoutEmbeddedPage";
		public const string ErrorViewer = "LayoutErrorViewer";
		public const string Grid = "LayoutGrid";
		public const string Group = "LayoutGroup";
		public const string HorizontalRule = "LayoutHorizontalRule";
		public const string Html = "LayoutHtml";
		public const string Hyperlink = "LayoutHyperLink";
		public const string Image = "LayoutImage";
		public const string OneContent = "LayoutOneContent";
		public const string Row = "LayoutTableRow";
		public const string Search = "LayoutSearch";
		public const string Section = "LayoutSection";
		public const string SimpleGrid = "LayoutSimpleGrid";
		public const string SimpleGridItem = "LayoutSimpleGridItem";
		public const string Tab = "LayoutTab";
		public const string TabItem = "LayoutTabItem";
		public const string Table = "LayoutTable";
		public const string Textblock = "LayoutTextblock";
		public const string UserControl = "LayoutUCItem";
		public const string UserControlWeb = "LayoutUCWebItem";
	}
}
