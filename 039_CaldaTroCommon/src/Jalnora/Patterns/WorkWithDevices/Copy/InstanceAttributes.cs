/*
 * Defines the string keys for the properties of each node kind of an instance tree as constants,
 * with one nested static class per node kind. Each nested class is named after an element in
 * InstanceElements, and InstanceChildren gives the child names for the same kinds, so the three
 * files together describe a node by its element name, its keys and its children. Nothing here
 * holds state or runs code. Because the fields are const, their values are compiled into every
 * caller, so a changed string reaches another assembly only once that assembly is rebuilt. Most
 * keys are camelCase but some are PascalCase, and keys that differ only in case are different
 * strings, so each must stay exactly as written.
 */
using System;
using System.Collections.Generic;
using Jalnora.Common.Properties;
using Jalnora.Architecture.Common.Properties;
using CaldaTro.Common.Types;
namespace Jalnora.Patterns.WorkWithDevices.Copy
{
	/// <summary>
	/// Acts only as a container, so keys are read as InstanceAttributes.Kind.Key. A short name such
	/// as Caption or Visible is declared again in each kind that uses it and holds the same string
	/// every time.
	/// </summary>
	public static class InstanceAttributes
	{
		/// <summary>
		/// The root node has only this key here; its levels and notifications are children, named
		/// in InstanceChildren.Instance.
		/// </summary>
		public static class Instance
		{

			public const String BusinessComponent = "businessComponent";
		}

		
		/// <summary>
		/// The filter's container node has only a display-name key; its entries are the
		/// FilterAttribute children that InstanceChildren.FilterAttributes names.
		/// </summary>
		public static class FilterAttributes
		{

			public const String DisplayName = "displayName";
		}

		/// <summary>
		/// Keys of one filter entry. Default and the DefaultBeginRange and DefaultEndRange pair are
		/// separate keys, so a single default and the two ends of a range are stored apart, and
		/// nothing here keeps them consistent. Attribute and Description hold the same strings as
		/// in OrderAttribute and FilterSearchAttribute.
		/// </summary>
		public static class FilterAttribute
		{

			public const String Attribute = "attribute";
			public const String Description = "description";
			public const String Type = "type";
			public const String Expression = "expression";
			public const String Default = "default";
			public const String DefaultBeginRange = "defaultBeginRange";
			public const String DefaultEndRange = "defaultEndRange";
			public const String AllValue = "allValue";
		}

		/// <summary>
		/// Keys of one order. "GroupBy" and "EnableAlphaIndexer" begin with a capital while
		/// "groupByUpTo" and "name" do not, so a lookup must use each string exactly as written.
		/// The order's attributes are children, listed by InstanceChildren.Order.
		/// </summary>
		public static class Order
		{

			public const String Name = "name";
			public const String GroupBy = "GroupBy";
			public const String EnableAlphaIndexer = "EnableAlphaIndexer";
			public const String GroupByUpTo = "groupByUpTo";
			public const String DescriptionAttribute = "descriptionAttribute";
		}

		/// <summary>
		/// Keys of one attribute inside an order. Ascending sits on each attribute node, so every
		/// attribute of an order carries its own direction rather than the order holding one.
		/// </summary>
		public static class OrderAttribute
		{

			public const String Attribute = "attribute";
			public const String Description = "description";
			public const String Ascending = "ascending";
		}

		

		/// <summary>
		/// Panel, List and Detail declare the same thirteen keys with the same strings, so a key
		/// read through one class equals the one in the others; a key added to one of them is not
		/// added to the rest. "PanelType" is the only one of the thirteen that starts with a
		/// capital.
		/// </summary>
		public static class Panel
		{

			public const String Caption = "caption";
			public const String DataSelector = "dataSelector";
			public const String DataSelectorReference = "dataSelectorReference";
			public const String DataSelectorParameters = "dataSelectorParameters";
			public const String AutoRefreshTime = "autoRefreshTime";
			public const String Variables = "variables";
			public const String Events = "events";
			public const String Rules = "rules";
			public const String Conditions = "conditions";
			public const String ShowAds = "showAds";
			public const String AdsPosition = "adsPosition";
			public const String Share = "share";
			public const String PanelType = "PanelType";
		}

		/// <summary>
		/// Has only a description-attribute key, the same string as Order.DescriptionAttribute; its
		/// attributes are children whose own key is in BreakByAttribute.
		/// </summary>
		public static class BreakBy
		{
			// BreakBy properties
			public const String DescriptionAttribute = "descriptionAttribute";
		}

		/// <summary>
		/// Same thirteen keys and strings as Panel; a key added there must be added here by hand.
		/// </summary>
		public static class List
		{

			public const String Caption = "caption";
			public const String DataSelector = "dataSelector";
			public const String DataSelectorReference = "dataSelectorReference";
			public const String DataSelectorParameters = "dataSelectorParameters";
			public const String AutoRefreshTime = "autoRefreshTime";
			public const String Variables = "variables";
			public const String Events = "events";
			public const String Rules = "rules";
			public const String Conditions = "conditions";
			public const String ShowAds = "showAds";
			public const String AdsPosition = "adsPosition";
			public const String Share = "share";
			public const String PanelType = "PanelType";
		}

		/// <summary>
		/// Same thirteen keys and strings as Panel; a detail differs only in its children, since
		/// InstanceChildren.Detail adds sections.
		/// </summary>
		public static class Detail
		{

			public const String Caption = "caption";
			public const String DataSelector = "dataSelector";
			public const String DataSelectorReference = "dataSelectorReference";
			public const String DataSelectorParameters = "dataSelectorParameters";
			public const String AutoRefreshTime = "autoRefreshTime";
			public const String Variables = "variables";
			public const String Events = "events";
			public const String Rules = "rules";
			public const String Conditions = "conditions";
			public const String ShowAds = "showAds";
			public const String AdsPosition = "adsPosition";
			public const String Share = "share";
			public const String PanelType = "PanelType";
		}

		/// <summary>
		/// Holds all thirteen keys of Panel, with Caption moved among its own keys, plus seven of
		/// its own: Code, and then LinkClass, Image and UnselectedImage, each of these three paired
		/// with a Reference key.
		/// </summary>
		public static class Section
		{

			public const String DataSelector = "dataSelector";
			public const String DataSelectorReference = "dataSelectorReference";
			public const String DataSelectorParameters = "dataSelectorParameters";
			public const String AutoRefreshTime = "autoRefreshTime";
			public const String Variables = "variables";
			public const String Events = "events";
			public const String Rules = "rules";
			public const String Conditions = "conditions";
			public const String ShowAds = "showAds";
			public const String AdsPosition = "adsPosition";
			public const String Share = "share";
			public const String PanelType = "PanelType";

			// Section properties
			public const String Caption = "caption";
			public const String Code = "code";
			public const String LinkClass = "linkClass";
			public const String LinkClassReference = "linkClassReference";
			public const String Image = "image";
			public const String ImageReference = "imageReference";
			public const String UnselectedImage = "unselectedImage";
			public const String UnselectedImageReference = "unselectedImageReference";

		}

		/// <summary>
		/// Id is camelCase while Type, Orientation and Platform begin with a capital; the layout's
		/// table, action bar and action groups are children named in InstanceChildren.Layout.
		/// </summary>
		public static class Layout
		{

			public const String Id = "id";
			public const String Type = "Type";
			public const String Orientation = "Orientation";
			public const String Platform = "Platform";
		}

		/// <summary>
		/// Only an id key; InstanceElements lists this kind, but InstanceChildren gives it no
		/// children.
		/// </summary>
		public static class LayoutBaseTableItem
		{

			public const String Id = "id";
		}

		/// <summary>
		/// Keys of a layout table. Most are camelCase, but "AutoGrow", "ScrollFactor" and
		/// "ScrollAttachment" start with a capital. "responsiveSizes" differs only in case from the
		/// type name "ResponsiveSizes" in WorkWithDevicesCustomType, so a case-sensitive comparison
		/// treats the two as different. Class, Background and FormClass each come with a Reference
		/// twin. Rows are the children named in InstanceChildren.LayoutTable.
		/// </summary>
		public static class LayoutTable
		{

			public const String Id = "id";
			public const String ControlName = "controlName";
			public const String ColumnsStyle = "columnsStyle";
			public const String RowsStyle = "rowsStyle";
			public const String Width = "width";
			public const String Height = "height";
			public const String AutoGrow = "AutoGrow";
			public const String Class = "class";
			public const String ClassReference = "classReference";
			public const String ScrollFactor = "ScrollFactor";
			public const String ScrollAttachment = "ScrollAttachment";
			public const String Visible = "visible";
			public const String InvisibleMode = "invisibleMode";
			public const String Enabled = "enabled";
			public const String Background = "background";
			public const String BackgroundReference = "backgroundReference";
			public const String TableType = "tableType";
			public const String FormClass = "formClass";
			public const String FormClassReference = "formClassReference";
			public const String CanvasWidth = "canvasWidth";
			public const String CanvasHeight = "canvasHeight";
			public const String ResponsiveSizes = "responsiveSizes";
		}

		/// <summary>
		/// A row carries only its id and height; its cells are the "cell" children in
		/// InstanceChildren.LayoutTableRow.
		/// </summary>
		public static class LayoutTableRow
		{

			public const String Id = "id";
			public const String RowHeight = "rowHeight";
		}

		/// <summary>
		/// Keys of one cell. Placement is kept in three separate families: the User keys (left,
		/// width, right, top, height, bottom), the Abs keys (X, Y, width, height) and the AbsR keys
		/// for the same four. Because these are distinct keys, nothing here keeps them in step.
		/// HAlign and VAlign hold the same strings as in LayoutActionGroupItem. The cell's content
		/// uses the child names in InstanceChildren.LayoutTableCell.
		/// </summary>
		public static class LayoutTableCell
		{

			public const String Id = "id";
			public const String CellControlName = "cellControlName";
			public const String CellClass = "cellClass";
			public const String CellClassReference = "cellClassReference";
			public const String RowSpan = "rowSpan";
			public const String ColSpan = "colSpan";
			public const String HAlign = "hAlign";
			public const String VAlign = "vAlign";
			public const String UserLeft = "userLeft";
			public const String UserWidth = "userWidth";
			public const String UserRight = "userRight";
			public const String UserTop = "userTop";
			public const String UserHeight = "userHeight";
			public const String UserBottom = "userBottom";
			public const String ZOrder = "zOrder";
			public const String AbsX = "absX";
			public const String AbsRX = "absRX";
			public const String AbsY = "absY";
			public const String AbsRY = "absRY";
			public const String AbsWidth = "absWidth";
			public const String AbsRWidth = "absRWidth";
			public const String AbsHeight = "absHeight";
			public const String AbsRHeight = "absRHeight";
		}

		/// <summary>
		/// Repeats all twenty-two keys of LayoutTable with the same strings and adds layoutName; a
		/// key added to LayoutTable is not added here.
		/// </summary>
		public static class LayoutNamedTable
		{

			public const String Id = "id";
			public const String ControlName = "controlName";
			public const String ColumnsStyle = "columnsStyle";
			public const String RowsStyle = "rowsStyle";
			public const String Width = "width";
			public const String Height = "height";
			public const String AutoGrow = "AutoGrow";
			public const String Class = "class";
			public const String ClassReference = "classReference";
			public const String ScrollFactor = "ScrollFactor";
			public const String ScrollAttachment = "ScrollAttachment";
			public const String Visible = "visible";
			public const String InvisibleMode = "invisibleMode";
			public const String Enabled = "enabled";
			public const String Background = "background";
			public const String BackgroundReference = "backgroundReference";
			public const String TableType = "tableType";
			public const String FormClass = "formClass";
			public const String FormClassReference = "formClassReference";
			public const String CanvasWidth = "canvasWidth";
			public const String CanvasHeight = "canvasHeight";
			public const String ResponsiveSizes = "responsiveSizes";
			public const String LayoutName = "layoutName";
		}

		/// <summary>
		/// Keys of a grid. "ControlType" starts with a capital here and in LayoutActionItem but is
		/// "controlType" in LayoutUCItem and LayoutActionGroup, so the two spellings are different
		/// keys. The empty-data-set keys cover a background, a background class and a text class,
		/// each with a Reference twin, plus the text itself; the selection flag has a separate
		/// field-specifier key.
		/// </summary>
		public static class LayoutGrid
		{

			public const String Id = "id";
			public const String ControlName = "controlName";
			public const String ControlType = "ControlType";
			public const String AutoGrow = "AutoGrow";
			public const String Class = "class";
			public const String ClassReference = "classReference";
			public const String Visible = "visible";
			public const String InvisibleMode = "invisibleMode";
			public const String Enabled = "enabled";
			public const String Collection = "collection";
			public const String Rows = "rows";
			public const String DefaultAction = "defaultAction";
			public const String DefaultActionObject = "defaultActionObject";
			public const String ShowSelector = "showSelector";
			public const String SelectionType = "selectionType";
			public const String SelectionFlag = "selectionFlag";
			public const String SelectionFlagFieldSpecifier = "selectionFlagFieldSpecifier";
			public const String DataSelector = "dataSelector";
			public const String DataSelectorReference = "dataSelectorReference";
			public const String DataSelectorParameters = "dataSelectorParameters";
			public const String EmptyDataSetBackground = "emptyDataSetBackground";
			public const String EmptyDataSetBackgroundReference = "emptyDataSetBackgroundReference";
			public const String EmptyDataSetBackgroundClass = "emptyDataSetBackgroundClass";
			public const String EmptyDataSetBackgroundClassReference = "emptyDataSetBackgroundClassReference";
			public const String EmptyDataSetText = "emptyDataSetText";
			public const String EmptyDataSetTextClass = "emptyDataSetTextClass";
			public const String EmptyDataSetTextClassReference = "emptyDataSetTextClassReference";
			public const String DefaultTable = "defaultTable";
			public const String DefaultSelectedItemLayout = "defaultSelectedItemLayout";

		}

		/// <summary>
		/// A simple grid has an id, a control name, a class pair and a collection; its items are
		/// "item" children whose keys are in LayoutSimpleGridItem.
		/// </summary>
		public static class LayoutSimpleGrid
		{

			public const String Id = "id";
			public const String ControlName = "controlName";
			public const String Class = "class";
			public const String ClassReference = "classReference";
			public const String Collection = "collection";
		}

		/// <summary>
		/// Attribute and FieldSpecifier hold the same strings as in LayoutDataItem; titleExp
		/// appears in no other kind here.
		/// </summary>
		public static class LayoutSimpleGridItem
		{

			public const String ControlName = "controlName";
			public const String Attribute = "attribute";
			public const String FieldSpecifier = "fieldSpecifier";
			public const String TitleExp = "titleExp";
			public const String Class = "class";
			public const String ClassReference = "classReference";
		}

		/// <summary>
		/// Keys of a tab control. Each of the four images (the more button's selected and
		/// unselected images and the left and right scroll indicators) has a Reference twin. Its
		/// tabs are "item" children whose keys are in LayoutTabItem.
		/// </summary>
		public static class LayoutTab
		{

			public const String Id = "id";
			public const String ControlName = "controlName";
			public const String Class = "class";
			public const String ClassReference = "classReference";
			public const String Visible = "visible";
			public const String InvisibleMode = "invisibleMode";
			public const String Enabled = "enabled";
			public const String TabsBehavior = "tabsBehavior";
			public const String MoreButtonSelectedImage = "moreButtonSelectedImage";
			public const String MoreButtonSelectedImageReference = "moreButtonSelectedImageReference";
			public const String MoreButtonUnselectedImage = "moreButtonUnselectedImage";
			public const String MoreButtonUnselectedImageReference = "moreButtonUnselectedImageReference";
			public const String ScrollLeftIndicator = "scrollLeftIndicator";
			public const String ScrollLeftIndicatorReference = "scrollLeftIndicatorReference";
			public const String ScrollRightIndicator = "scrollRightIndicator";
			public const String ScrollRightIndicatorReference = "scrollRightIndicatorReference";
			public const String HistoryManagement = "historyManagement";


		}

		/// <summary>
		/// Keys of one tab. Its visibility and enabled state use "itemVisible" and "itemEnabled",
		/// not the "visible" and "enabled" strings other kinds use. It also has a selected-class
		/// pair and an item-class pair, each class with a Reference twin.
		/// </summary>
		public static class LayoutTabItem
		{

			public const String Id = "id";
			public const String ItemControlName = "itemControlName";
			public const String SelClass = "selClass";
			public const String SelClassReference = "selClassReference";
			public const String ItemClass = "itemClass";
			public const String ItemClassReference = "itemClassReference";
			public const String Caption = "caption";
			public const String ItemVisible = "itemVisible";
			public const String ItemEnabled = "itemEnabled";
			public const String Image = "image";
			public const String ImageReference = "imageReference";
			public const String UnselectedImage = "unselectedImage";
			public const String UnselectedImageReference = "unselectedImageReference";
			public const String ImagePosition = "imagePosition";
		}

		/// <summary>
		/// Its only child, per InstanceChildren.LayoutGroup, is a table; "AutoGrow" is capitalized
		/// here as well.
		/// </summary>
		public static class LayoutGroup
		{

			public const String Id = "id";
			public const String ControlName = "controlName";
			public const String Caption = "caption";
			public const String AutoGrow = "AutoGrow";
			public const String Class = "class";
			public const String ClassReference = "classReference";
			public const String Visible = "visible";
			public const String InvisibleMode = "invisibleMode";
			public const String Enabled = "enabled";

		}

		/// <summary>
		/// Shares Display, ShowSectionTitle, AutoGrow, Visible and InvisibleMode with
		/// LayoutAllContent, but has Content and Parameters in place of that kind's tab-section
		/// class pair.
		/// </summary>
		public static class LayoutOneContent
		{

			public const String ControlName = "controlName";
			public const String Content = "content";
			public const String Parameters = "parameters";
			public const String Display = "display";
			public const String AutoGrow = "AutoGrow";
			public const String ShowSectionTitle = "showSectionTitle";
			public const String Visible = "visible";
			public const String InvisibleMode = "invisibleMode";
		}

		/// <summary>
		/// Matches LayoutOneContent without Content and Parameters, and adds a tab-section class
		/// with its Reference twin.
		/// </summary>
		public static class LayoutAllContent
		{

			public const String ControlName = "controlName";
			public const String Display = "display";
			public const String AutoGrow = "AutoGrow";
			public const String ShowSectionTitle = "showSectionTitle";
			public const String TabSectionClass = "tabSectionClass";
			public const String TabSectionClassReference = "tabSectionClassReference";
			public const String Visible = "visible";
			public const String InvisibleMode = "invisibleMode";
		}

		/// <summary>
		/// Keys of a component. WebObject, Object with its ObjectReference twin, and ObjectPanel
		/// are separate keys; Parameters holds the same string as in LayoutOneContent.
		/// </summary>
		public static class LayoutComponent
		{

			public const String ControlName = "controlName";
			public const String WebObject = "webObject";
			public const String Object = "object";
			public const String ObjectReference = "objectReference";
			public const String ObjectPanel = "objectPanel";
			public const String Parameters = "parameters";
			public const String GroupNames = "groupNames";
			public const String ActionsBehavior = "actionsBehavior";
			public const String AutoGrow = "AutoGrow";
			public const String Class = "class";
			public const String ClassReference = "classReference";
			public const String Visible = "visible";
			public const String InvisibleMode = "invisibleMode";

		}

		/// <summary>
		/// Has a visible key but no invisibleMode, unlike most controls that have visible; formId
		/// and formType appear in no other kind.
		/// </summary>
		public static class LayoutHtml
		{
			public const String ControlName = "controlName";
			public const String FormId = "formId";
			public const String FormType = "formType";

			public const String Visible = "visible";

		}

		/// <summary>
		/// Has no key but its control name.
		/// </summary>
		public static class LayoutContentPlaceHolder
		{

			public const String ControlName = "controlName";


		}

		public static class LayoutEmbeddedPage
		{

			public const String ControlName = "controlName";
			public const String Class = "class";
			public const String ClassReference = "classReference";

		}

		/// <summary>
		/// Like LayoutHtml, it has visible without invisibleMode.
		/// </summary>
		public static class LayoutErrorViewer
		{

			public const String ControlName = "controlName";
			public const String Class = "class";
			public const String ClassReference = "classReference";
			public const String Visible = "visible";

		}

		/// <summary>
		/// Has no controlName key, unlike most controls: just the text and a class pair.
		/// </summary>
		public static class LayoutHyperLink
		{

			public const String Text = "text";
			public const String Class = "class";
			public const String ClassReference = "classReference";

		}

		/// <summary>
		/// Keys of a data item. The last four, "EnterKeyCaption", "EnterEvent", "ReturnOnClick" and
		/// "OnClickEvent", start with a capital, while LayoutActionItem uses "onClickEvent". The
		/// two classes' OnClickEvent constants are therefore different strings.
		/// </summary>
		public static class LayoutDataItem
		{

			public const String ControlName = "controlName";
			public const String Attribute = "attribute";
			public const String FieldSpecifier = "fieldSpecifier";
			public const String LabelPosition = "labelPosition";
			public const String LabelCaption = "labelCaption";
			public const String Readonly = "readonly";
			public const String Autolink = "autolink";
			public const String Class = "class";
			public const String ClassReference = "classReference";
			public const String Visible = "visible";
			public const String InvisibleMode = "invisibleMode";
			public const String Enabled = "enabled";
			public const String InviteMessage = "inviteMessage";
			public const String EnterKeyCaption = "EnterKeyCaption";
			public const String EnterEvent = "EnterEvent";
			public const String ReturnOnClick = "ReturnOnClick";
			public const String OnClickEvent = "OnClickEvent";
		}

		/// <summary>
		/// Uses "controlType" in camelCase, unlike the "ControlType" of LayoutGrid and
		/// LayoutActionItem; its only child is a table.
		/// </summary>
		public static class LayoutUCItem
		{

			public const String ControlName = "controlName";
			public const String ControlType = "controlType";
		}

		/// <summary>
		/// Has only gxControlType and no controlName; its only child is a table, per
		/// InstanceChildren.LayoutUCWebItem.
		/// </summary>
		public static class LayoutUCWebItem
		{
			public const String GxControlType = "gxControlType";
		}

		/// <summary>
		/// Keys of an action. Image and DisabledImage each have a Reference twin. "ControlType" is
		/// capitalized and "onClickEvent" is not; see LayoutDataItem for the contrast.
		/// </summary>
		public static class LayoutActionItem
		{

			public const String ControlName = "controlName";
			public const String OnClickEvent = "onClickEvent";
			public const String Width = "width";
			public const String Height = "height";
			public const String Caption = "caption";
			public const String ControlType = "ControlType";
			public const String Class = "class";
			public const String ClassReference = "classReference";
			public const String Visible = "visible";
			public const String InvisibleMode = "invisibleMode";
			public const String Enabled = "enabled";
			public const String Image = "image";
			public const String ImageReference = "imageReference";
			public const String DisabledImage = "disabledImage";
			public const String DisabledImageReference = "disabledImageReference";
			public const String ImagePosition = "imagePosition";

		}

		public static class LayoutImage
		{

			public const String ControlName = "controlName";
			public const String Image = "image";
			public const String ImageReference = "imageReference";
			public const String Class = "class";
			public const String ClassReference = "classReference";
			public const String Visible = "visible";
			public const String InvisibleMode = "invisibleMode";
			public const String Enabled = "enabled";
		}

		public static class LayoutTextblock
		{

			public const String ControlName = "controlName";
			public const String Caption = "caption";
			public const String AutoGrow = "AutoGrow";
			public const String Class = "class";
			public const String ClassReference = "classReference";
			public const String Visible = "visible";
			public const String InvisibleMode = "invisibleMode";
			public const String Enabled = "enabled";
		}

		/// <summary>
		/// The action bar's items are "item" children; ApplicationBarsClass has a Reference twin.
		/// </summary>
		public static class LayoutActionBar
		{

			public const String ControlName = "controlName";
			public const String ShowApplicationBars = "showApplicationBars";
			public const String ApplicationBarsClass = "applicationBarsClass";
			public const String ApplicationBarsClassReference = "applicationBarsClassReference";
		}

		/// <summary>
		/// Has visible and enabled but no invisibleMode, and its "controlType" is camelCase; its
		/// entries are "item" children.
		/// </summary>
		public static class LayoutActionGroup
		{

			public const String ControlName = "controlName";
			public const String ControlType = "controlType";
			public const String Caption = "caption";
			public const String Visible = "visible";
			public const String Enabled = "enabled";
			public const String Image = "image";
			public const String ImageReference = "imageReference";
			public const String DisabledImage = "disabledImage";
			public const String DisabledImageReference = "disabledImageReference";

		}

		public static class LayoutActionGroupBlock
		{

			public const String ControlName = "controlName";
			public const String Visible = "visible";
		}

		/// <summary>
		/// Has no controlName; its keys are placement only: priority, position, and the hAlign and
		/// vAlign strings also used by LayoutTableCell. The item's content is one of the children
		/// in InstanceChildren.LayoutActionGroupItem.
		/// </summary>
		public static class LayoutActionGroupItem
		{

			public const String Priority = "priority";
			public const String Position = "position";
			public const String HAlign = "hAlign";
			public const String VAlign = "vAlign";
		}

		public static class LayoutSearch
		{
			public const String ControlName = "controlName";
			public const String InviteMessage = "inviteMessage";
			public const String Visible = "visible";
			public const String InvisibleMode = "invisibleMode";
		}

		/// <summary>
		/// Keys of the grid data node. OrdersProperty and OrdersWebProperty are separate keys, and
		/// autoRefreshTime and conditions hold the same strings as in Panel. Orders, break-by,
		/// search and advanced are children in InstanceChildren.GridData.
		/// </summary>
		public static class GridData
		{
			public const String Name = "name";
			public const String AutoRefreshTime = "autoRefreshTime";
			public const String OrdersProperty = "ordersProperty";
			public const String OrdersWebProperty = "ordersWebProperty";
			public const String SearchProperty = "searchProperty";
			public const String Conditions = "conditions";
		}

		/// <summary>
		/// Keys of the search node; its searchable attributes are "attribute" children whose keys
		/// are in FilterSearchAttribute.
		/// </summary>
		public static class FilterSearch
		{
			public const String Caption = "caption";
			public const String OptionForIndividualFields = "optionForIndividualFields";
			public const String AlwaysVisible = "alwaysVisible";
			public const String FilterOperator = "filterOperator";
			public const String CaseSensitive = "caseSensitive";
		}

		public static class FilterSearchAttribute
		{
			public const String Attribute = "attribute";
			public const String Description = "description";
		}

		/// <summary>
		/// A level has an id, a name and a description; its list and detail are children in
		/// InstanceChildren.Level.
		/// </summary>
		public static class Level
		{
			public const String Id = "id";
			public const String Name = "name";
			public const String Description = "description";
		}


		/// <summary>
		/// Only an attribute key, the same string as in OrderAttribute and FilterSearchAttribute.
		/// </summary>
		public static class BreakByAttribute
		{
			// BreakByAttribute properties
			public const String Attribute = "attribute";
		}
	}
}
