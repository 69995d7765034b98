/*
 * Holds string constants naming the child slots and attributes of instance elements, split into
 * two static classes, InstanceChildren and InstanceAttributes, with one nested class per element
 * kind. Every nested class here shares its name with a constant in InstanceElements, so a key is
 * reached first by element kind, then by child or attribute, as in
 * InstanceAttributes.LayoutTable.Width. All classes are partial, so other declarations of the same
 * names can add members. Because the values are const, compilers copy them into every assembly
 * that reads them, and changing a value means rebuilding those assemblies. Most values are
 * camelCase, but several are PascalCase and must be copied exactly.
 */
using System;

using Jalnora.Common.Properties;
using Jalnora.Packages.Patterns.Objects;
using Jalnora.Common.Helpers.Structure;

using Bool = System.Boolean;
using BoolN = System.Nullable<System.Boolean>;
using Byte = System.Byte;
using DateTimeN = System.Nullable<System.DateTime>;
using Decimal = System.Decimal;
using DecimalN = System.Nullable<System.Decimal>;
using Double = System.Double;
using DoubleN = System.Nullable<System.Double>;
using Guid = System.Guid;
using GuidN = System.Nullable<System.Guid>;
using Int16 = System.Int16;
using Int16N = System.Nullable<System.Int16>;
using Int32 = System.Int32;
using Int32N = System.Nullable<System.Int32>;
using Single = System.Single;
using SingleN = System.Nullable<System.Single>;
using Version = System.Version;
using VersionN = System.Version;

namespace Jalnora.Patterns.WorkWithDevices
{
    public static partial class InstanceChildren
    {
        public static partial class Instance
        {
            /// <summary>
            /// Child key under the instance element; its value is the lowercase form of the
            /// Notifications constant in InstanceElements.
            /// </summary>
            public const String Notifications = "notifications";
            /// <summary>
            /// Child key for the level; InstanceChildren.Level below lists the keys a level holds
            /// in turn.
            /// </summary>
            public const String Level = "level";
        }

        public static partial class LayoutUCItem
        {
            /// <summary>
            /// LayoutUCItem and LayoutUCWebItem each declare a single table child key, and the two
            /// values compare equal.
            /// </summary>
            public const String Table = "table";
        }

        public static partial class LayoutUCWebItem
        {
            /// <summary>
            /// A separate constant from LayoutUCItem.Table with the same value, so changing one
            /// alone makes them differ.
            /// </summary>
            public const String Table = "table";
        }
        public static partial class LayoutActionBar
        {
            /// <summary>
            /// Action bars and action groups name their children with the key item; LayoutSection,
            /// LayoutSimpleGrid and LayoutTab use the same value.
            /// </summary>
            public const String Item = "item";
        }

        public static partial class LayoutActionGroup
        {
            public const String Item = "item";
        }

        public static partial class LayoutActionGroups
        {
            /// <summary>
            /// The value is camelCase actionGroup, which differs in case from the actiongroup keys
            /// in the cell and section item lists, so the two are distinct strings under an ordinal
            /// comparison.
            /// </summary>
            public const String ActionGroup = "actionGroup";
        }

        public static partial class LayoutActionGroupItem
        {
            /// <summary>
            /// An action group item declares child keys for action, a nested actionGroup, data and
            /// search.
            /// </summary>
            public const String Action = "action";
            /// <summary>
            /// Same value as LayoutActionGroups.ActionGroup, so both child positions use one key
            /// string.
            /// </summary>
            public const String ActionGroup = "actionGroup";
            public const String Data = "data";
            public const String Search = "search";
        }

        public static partial class Panel
        {
            /// <summary>
            /// Panel, List and Detail each declare layout and gridData child keys with identical
            /// values.
            /// </summary>
            public const String Layout = "layout";
            public const String GridData = "gridData";
        }

        public static partial class List
        {
            /// <summary>
            /// Same values as Panel; a rename must be made in Panel, List, Detail and Section alike
            /// to keep the four equal.
            /// </summary>
            public const String Layout = "layout";
            public const String GridData = "gridData";
        }

        public static partial class Detail
        {
            public const String Layout = "layout";
            public const String GridData = "gridData";
            /// <summary>
            /// Detail is the only one of the three level types to declare a sections child; its
            /// value is the lowercase form of the Sections element name.
            /// </summary>
            public const String Sections = "sections";
        }

        public static partial class Sections
        {
            /// <summary>
            /// Each entry under sections uses the section key, the lowercase form of
            /// InstanceElements.Section.
            /// </summary>
            public const String Section = "section";
        }

        public static partial class LayoutSection
        {
            public const String Item = "item";
        }

        public static partial class Section
        {
            /// <summary>
            /// Section repeats the layout and gridData pair used by Panel, List and Detail.
            /// </summary>
            public const String Layout = "layout";
            public const String GridData = "gridData";
        }

        public static partial class Layout
        {
            /// <summary>
            /// A layout declares child keys for its action bar, action groups and table; each value
            /// is the element name from InstanceElements with the Layout prefix dropped and the
            /// first letter lowered, so LayoutActionBar gives actionBar.
            /// </summary>
            public const String ActionBar = "actionBar";
            public const String ActionGroups = "actionGroups";
            public const String Table = "table";
        }

        public static partial class LayoutTable
        {
            /// <summary>
            /// Rows under a table use the key row; LayoutNamedTable uses the same value.
            /// </summary>
            public const String Row = "row";
        }

        public static partial class LayoutTableRow
        {
            /// <summary>
            /// Cells within a row use the key cell.
            /// </summary>
            public const String Cell = "cell";
        }

        public static partial class LayoutNamedTable
        {
            public const String Row = "row";
        }

        public static partial class LayoutGrid
        {
            /// <summary>
            /// A grid holds a table child, as do LayoutUCItem, LayoutGroup and LayoutTabItem.
            /// </summary>
            public const String Table = "table";
        }

        public static partial class LayoutSimpleGrid
        {
            public const String Item = "item";
        }

        public static partial class LayoutTab
        {
            public const String Item = "item";
        }

        public static partial class LayoutSectionItem
        {
            /// <summary>
            /// Section items, base cell items and table cells declare the same set of child keys,
            /// though LayoutBaseCellItem lists group earlier; order among const fields has no
            /// effect, only the values matter.
            /// </summary>
            public const String Table = "table";
            public const String Grid = "grid";
            public const String Tab = "tab";
            public const String Data = "data";
            public const String Uc = "uc";
            public const String Ucw = "ucw";
            public const String Action = "action";
            /// <summary>
            /// Lowercase textblock, while the element constant is LayoutTextblock; several keys in
            /// these lists are flattened to lowercase rather than camelCase, such as actiongroup,
            /// simplegrid and errorviewer.
            /// </summary>
            public const String Textblock = "textblock";
            public const String Image = "image";
            public const String Search = "search";
            /// <summary>
            /// oneContent and allContent keep camelCase, unlike their lowercase neighbours, so copy
            /// values exactly when adding a key.
            /// </summary>
            public const String OneContent = "oneContent";
            public const String AllContent = "allContent";
            public const String Group = "group";
            public const String Component = "component";
            public const String Html = "html"; 
			public const String Actiongroup = "actiongroup";
            public const String Simplegrid = "simplegrid";
            public const String Errorviewer = "errorviewer";
            /// <summary>
            /// Keys cannot be derived by lowercasing element names: this one is contentholder,
            /// while the element constant is LayoutContentPlaceHolder.
            /// </summary>
            public const String Contentholder = "contentholder";
            /// <summary>
            /// Declared with string rather than String; both name System.String, since String
            /// resolves through the using System directive.
            /// </summary>
            public const string Embeddedpage = "embeddedpage";
            public const String Hyperlink = "hyperlink";
            /// <summary>
            /// horizontalrule is a child key here and in the other two lists, though neither
            /// InstanceChildren nor InstanceAttributes has a nested class named
            /// LayoutHorizontalRule.
            /// </summary>
            public const String Horizontalrule = "horizontalrule";
            /// <summary>
            /// A section item can hold a section child; LayoutBaseCellItem and LayoutTableCell
            /// declare the same key.
            /// </summary>
            public const string Section = "section";

      }

        public static partial class LayoutBaseCellItem
        {
            /// <summary>
            /// Same values as LayoutSectionItem; a key added to one of the three lists stays absent
            /// from the others unless it is added there too.
            /// </summary>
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
            public const String Errorviewer = "errorviewer";
            public const String Contentholder = "contentholder";
            public const string Embeddedpage = "embeddedpage";
            public const String Hyperlink = "hyperlink";
            public const String Horizontalrule = "horizontalrule";
            public const string Section = "section";
        }

        public static partial class LayoutTableCell
        {
            /// <summary>
            /// Tracing the keys: Layout holds table, LayoutTable holds row, LayoutTableRow holds
            /// cell, and LayoutTableCell holds table again, so the chain of child keys loops back
            /// to table.
            /// </summary>
            public const String Table = "table";
            public const String Grid = "grid";
            public const String Tab = "tab";
            public const String Data = "data";
            public const String Uc = "uc";
            public const String Ucw = "ucw";
            public const String Action = "action";
            public const String Textblock = "textblock";
            public const String Image = "image";
            public const String Search = "search";
            public const String OneContent = "oneContent";
            public const String AllContent = "allContent";
            public const String Group = "group";
            public const String Component = "component";
            public const String Html = "html";
            public const String Actiongroup = "actiongroup";
            public const String Simplegrid = "simplegrid";
            public const String Errorviewer = "errorviewer";
            public const String Contentholder = "contentholder";
            public const string Embeddedpage = "embeddedpage";
            public const String Hyperlink = "hyperlink";
            public const String Horizontalrule = "horizontalrule";
            public const string Section = "section";
	}

        public static partial class LayoutGroup
        {
            public const String Table = "table";
        }

        public static partial class GridData
        {
            /// <summary>
            /// Grid data declares child keys for orders, breakBy, search and advanced;
            /// InstanceChildren.Orders and InstanceChildren.BreakBy continue the chain below.
            /// </summary>
            public const String Orders = "orders";
            public const String BreakBy = "breakBy";
            /// <summary>
            /// Same search value as LayoutActionGroupItem.Search and the search key in the cell and
            /// section item lists.
            /// </summary>
            public const String Search = "search";
            public const String Advanced = "advanced";
        }

        public static partial class FilterSearch
        {
            /// <summary>
            /// A filter search lists attribute children; InstanceAttributes.FilterSearchAttribute
            /// declares attribute and description keys.
            /// </summary>
            public const String Attribute = "attribute";
        }

        public static partial class FilterAttributes
        {
            /// <summary>
            /// Here the child key is camelCase filterAttribute, while the element constant is
            /// FilterAttribute.
            /// </summary>
            public const String FilterAttribute = "filterAttribute";
        }

        public static partial class Orders
        {
            /// <summary>
            /// Orders holds order, and each order holds attribute children, as BreakBy does.
            /// </summary>
            public const String Order = "order";
        }

        public static partial class Order
        {
            public const String Attribute = "attribute";
        }

        public static partial class BreakBy
        {
            public const String Attribute = "attribute";
        }

        public static partial class LayoutTabItem
        {
            public const String Table = "table";
        }

        public static partial class Level
        {
            /// <summary>
            /// A level declares list and detail child keys here, with none named panel, though
            /// InstanceElements defines Panel alongside List and Detail.
            /// </summary>
            public const String List = "list";
            public const String Detail = "detail";
        }
    }

    public static partial class InstanceAttributes
    {
        public static partial class Instance
        {
            /// <summary>
            /// The instance element declares the businessComponent attribute key here.
            /// </summary>
            public const String BusinessComponent = "businessComponent";
        }

        public static partial class Layout
        {
            /// <summary>
            /// Layout mixes casing: id is camelCase, while Type, Orientation and Platform are
            /// PascalCase, and values must match exactly under an ordinal comparison.
            /// </summary>
            public const String Id = "id";
            public const String Type = "Type";
            public const String Orientation = "Orientation";
            /// <summary>
            /// This Platform is an attribute of a layout; SettingsAttributes.Platform is a separate
            /// class of keys for the settings platform element.
            /// </summary>
            public const String Platform = "Platform";
        }

        public static partial class LayoutActionBar
        {
            /// <summary>
            /// Attribute keys for the action bar; its class keys follow the pairing of a key with a
            /// Reference key, here applicationBarsClass and applicationBarsClassReference.
            /// </summary>
            public const String ControlName = "controlName";
            public const String ShowApplicationBars = "showApplicationBars";
            public const String ApplicationBarsClass = "applicationBarsClass";
            public const String ApplicationBarsClassReference = "applicationBarsClassReference";
        }

        public static partial class LayoutActionItem
        {
            public const String ControlName = "controlName";
            public const String OnClickEvent = "onClickEvent";
            public const String Width = "width";
            public const String Height = "height";
            public const String Caption = "caption";
            /// <summary>
            /// ControlType is PascalCase here and in LayoutGrid but camelCase controlType in
            /// LayoutUCItem and LayoutActionGroup; identical C# names do not mean identical values.
            /// </summary>
            public const String ControlType = "ControlType";
            public const String Class = "class";
            /// <summary>
            /// Each Reference key pairs with the key before it, and its value is that key with
            /// Reference appended: class gives classReference, image gives imageReference.
            /// </summary>
            public const String ClassReference = "classReference";
            public const String Visible = "visible";
			/// <summary>
			/// invisibleMode sits beside visible in most classes that declare visible, but
			/// LayoutActionGroup, LayoutActionGroupBlock, LayoutHtml and LayoutErrorViewer declare
			/// visible without it.
			/// </summary>
			public const String InvisibleMode = "invisibleMode";
            public const String Enabled = "enabled";
            public const String Image = "image";
            public const String ImageReference = "imageReference";
            public const String DisabledImage = "disabledImage";
            public const String DisabledImageReference = "disabledImageReference";
            /// <summary>
            /// imagePosition applies to action items; LayoutTabItem declares a key with the same
            /// value.
            /// </summary>
            public const String ImagePosition = "imagePosition";
        }

        public static partial class LayoutDataItem
        {
            public const String ControlName = "controlName";
            /// <summary>
            /// attribute and fieldSpecifier are separate keys; LayoutSimpleGridItem declares both
            /// with the same values.
            /// </summary>
            public const String Attribute = "attribute";
            public const String FieldSpecifier = "fieldSpecifier";
            public const String LabelPosition = "labelPosition";
            public const String LabelCaption = "labelCaption";
            /// <summary>
            /// readonly and autolink are single lowercase words, not readOnly or autoLink, so match
            /// them exactly.
            /// </summary>
            public const String Readonly = "readonly";
            public const String Autolink = "autolink";
            public const String Class = "class";
            public const String ClassReference = "classReference";
            public const String Visible = "visible";
            public const String InvisibleMode = "invisibleMode";
            public const String Enabled = "enabled";
            public const String InviteMessage = "inviteMessage";
            /// <summary>
            /// The last four data item keys are PascalCase: EnterKeyCaption, EnterEvent,
            /// ReturnOnClick and WebUserControlProperties.
            /// </summary>
            public const String EnterKeyCaption = "EnterKeyCaption";
            public const String EnterEvent = "EnterEvent";
            public const String ReturnOnClick = "ReturnOnClick";
            public const String WebUserControlProperties = "WebUserControlProperties";
        }

        public static partial class LayoutUCItem
        {
            public const String ControlName = "controlName";
            public const String ControlType = "controlType";
        }

        public static partial class LayoutUCWebItem
        {
            /// <summary>
            /// The web variant declares gxControlType here, not controlType.
            /// </summary>
            public const String GxControlType = "gxControlType";
        }

        public static partial class LayoutImage
        {
            public const String ControlName = "controlName";
            /// <summary>
            /// Image elements carry image and imageReference, the same pair used by action items,
            /// action groups and sections.
            /// </summary>
            public const String Image = "image";
            public const String ImageReference = "imageReference";
            public const String Class = "class";
            public const String ClassReference = "classReference";
            public const String Visible = "visible";
			public const String InvisibleMode = "invisibleMode";
			public const String Enabled = "enabled";
        }

        public static partial class LayoutTextblock
        {
            public const String ControlName = "controlName";
            public const String Caption = "caption";
            /// <summary>
            /// AutoGrow keeps PascalCase in every class that declares it: textblock, grid, both
            /// table classes, group, oneContent, allContent and component.
            /// </summary>
            public const String AutoGrow = "AutoGrow";
            public const String Class = "class";
            public const String ClassReference = "classReference";
            public const String Visible = "visible";
			public const String InvisibleMode = "invisibleMode";
            public const String Enabled = "enabled";
        }

        public static partial class LayoutSearch
        {
            public const String ControlName = "controlName";
            /// <summary>
            /// Search controls take an inviteMessage with the same value as
            /// LayoutDataItem.InviteMessage.
            /// </summary>
            public const String InviteMessage = "inviteMessage";
            public const String Visible = "visible";
			public const String InvisibleMode = "invisibleMode";
		}

        public static partial class LayoutGrid
        {
            /// <summary>
            /// Grid keys fall into groups: styling, collection and rows, default action, selection,
            /// data selector and empty data set.
            /// </summary>
            public const String Id = "id";
            public const String ControlName = "controlName";
            public const String ControlType = "ControlType";
            public const String AutoGrow = "AutoGrow";
            public const String Class = "class";
            public const String ClassReference = "classReference";
            public const String Visible = "visible";
			public const String InvisibleMode = "invisibleMode";
            public const String Enabled = "enabled";
            /// <summary>
            /// Same value as LayoutSimpleGrid.Collection.
            /// </summary>
            public const String Collection = "collection";
            public const String Rows = "rows";
            public const String DefaultAction = "defaultAction";
            public const String DefaultActionObject = "defaultActionObject";
            public const String ShowSelector = "showSelector";
            public const String SelectionType = "selectionType";
            public const String SelectionFlag = "selectionFlag";
            /// <summary>
            /// selectionFlagFieldSpecifier combines selectionFlag with the fieldSpecifier name that
            /// data items use.
            /// </summary>
            public const String SelectionFlagFieldSpecifier = "selectionFlagFieldSpecifier";
            // Dataselector
            public const String DataSelector = "dataSelector";
            /// <summary>
            /// dataSelectorReference follows the Reference pairing; the same three dataSelector
            /// keys appear in Section, List, Detail and Panel.
            /// </summary>
            public const String DataSelectorReference = "dataSelectorReference";
            public const String DataSelectorParameters = "dataSelectorParameters";
            //EmptyDataSet
            public const String EmptyDataSetBackground = "emptyDataSetBackground";
            public const String EmptyDataSetBackgroundReference = "emptyDataSetBackgroundReference";
            /// <summary>
            /// In the empty data set group the background and its class each have a Reference key,
            /// while the text itself has none; only its class does.
            /// </summary>
            public const String EmptyDataSetBackgroundClass = "emptyDataSetBackgroundClass";
            public const String EmptyDataSetBackgroundClassReference = "emptyDataSetBackgroundClassReference";
            public const String EmptyDataSetText = "emptyDataSetText";
            public const String EmptyDataSetTextClass = "emptyDataSetTextClass";
            public const String EmptyDataSetTextClassReference = "emptyDataSetTextClassReference";

            public const String DefaultTable = "defaultTable";
            public const String DefaultSelectedItemLayout = "defaultSelectedItemLayout";
        }

        public static partial class LayoutSimpleGridItem
        {
            /// <summary>
            /// Simple grid items carry titleExp alongside the attribute and fieldSpecifier keys
            /// shared with data items.
            /// </summary>
            public const String Id = "id";
            public const String ControlName = "controlName";
            public const String Attribute = "attribute";
            public const String FieldSpecifier = "fieldSpecifier";
            public const String TitleExp = "titleExp";
            public const String Class = "class";
            public const String ClassReference = "classReference";
            public const String WebUserControlProperties = "WebUserControlProperties";
        }
        public static partial class LayoutSimpleGrid
        {
            public const String Id = "id";
            public const String ControlName = "controlName";
            public const String Class = "class";
            public const String ClassReference = "classReference";
            public const String Collection = "collection";
        }

        public static partial class LayoutNamedTable
        {
            /// <summary>
            /// Named tables repeat every LayoutTable key with identical values and add layoutName.
            /// </summary>
            public const String Id = "id";
            public const String ControlName = "controlName";
            public const String ColumnsStyle = "columnsStyle";
            public const String RowsStyle = "rowsStyle";
            public const String Width = "width";
            public const String Height = "height";
            public const String AutoGrow = "AutoGrow";
            public const String Class = "class";
            public const String ClassReference = "classReference";
            /// <summary>
            /// ScrollFactor and ScrollAttachment are PascalCase, like AutoGrow, in both table
            /// classes.
            /// </summary>
            public const String ScrollFactor = "ScrollFactor";
            public const String ScrollAttachment = "ScrollAttachment";
            public const String Visible = "visible";
			public const String InvisibleMode = "invisibleMode";
            public const String Enabled = "enabled";
            public const String Background = "background";
            public const String BackgroundReference = "backgroundReference";
            /// <summary>
            /// Tables carry three Reference keys: classReference, backgroundReference and
            /// formClassReference.
            /// </summary>
            public const String TableType = "tableType";
            public const String FormClass = "formClass";
            public const String FormClassReference = "formClassReference";

            /// <summary>
            /// responsiveSizes is camelCase here, while WorkWithDevicesCustomType.ResponsiveSizes
            /// is PascalCase, so the attribute key and the type name are different strings.
            /// </summary>
            public const String ResponsiveSizes = "responsiveSizes";

            /// <summary>
            /// layoutName is the one key here with no counterpart in LayoutTable below.
            /// </summary>
            public const String LayoutName = "layoutName";
        }
        public static partial class LayoutTable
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

            public const String ResponsiveSizes = "responsiveSizes";
        }
        public static partial class LayoutTableRow
        {
            public const String Id = "id";
            /// <summary>
            /// A row declares id and rowHeight.
            /// </summary>
            public const String RowHeight = "rowHeight";
        }

        public static partial class LayoutTableCell
        {
            public const String Id = "id";
            /// <summary>
            /// Cell keys carry a cell prefix, as in cellControlName and cellClass, so they differ
            /// from the controlName and class keys of the item placed in the cell.
            /// </summary>
            public const String CellControlName = "cellControlName";
            public const String CellClass = "cellClass";
            public const String CellClassReference = "cellClassReference";
            /// <summary>
            /// rowSpan and colSpan are only key names; these constants set no range on the numbers
            /// stored under them.
            /// </summary>
            public const String RowSpan = "rowSpan";
            public const String ColSpan = "colSpan";
            public const String HAlign = "hAlign";
            public const String VAlign = "vAlign";
            /// <summary>
            /// userLeft, userWidth and userRight, then userTop, userHeight and userBottom, give
            /// three keys per axis.
            /// </summary>
            public const String UserLeft = "userLeft";
            public const String UserWidth = "userWidth";
            public const String UserRight = "userRight";
            public const String UserTop = "userTop";
            public const String UserHeight = "userHeight";
            public const String UserBottom = "userBottom";
            /// <summary>
            /// zOrder is followed by absolute keys in plain and R forms: absX and absRX, absY and
            /// absRY, absWidth and absRWidth, absHeight and absRHeight.
            /// </summary>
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

        public static partial class LayoutBaseTableItem
        {
            /// <summary>
            /// Base table items, base cell items and section items each declare the id key, with
            /// the same value as other id keys.
            /// </summary>
            public const String Id = "id";
        }

        public static partial class LayoutBaseCellItem
        {
            public const String Id = "id";
        }

        public static partial class LayoutSectionItem
        {
            public const String Id = "id";
        }

        public static partial class LayoutSection
        {
            public const String ControlName = "controlName";
            public const String Class = "class";
            public const String ClassReference = "classReference";
        }

        public static partial class LayoutActionGroup
        {
            public const string ControlName = "controlName";

            public const String Class = "class";
            public const String ClassReference = "classReference";
            public const String ControlType = "controlType";
            public const String Caption = "caption";
            public const String Visible = "visible";
            public const String Enabled = "enabled";
            public const String Image = "image";
            public const String ImageReference = "imageReference";
            /// <summary>
            /// disabledImage and its Reference key match the LayoutActionItem values, while
            /// SettingsAttributes.Action declares PascalCase DisabledImage, a different string.
            /// </summary>
            public const String DisabledImage = "disabledImage";
            public const String DisabledImageReference = "disabledImageReference";
        }

        public static partial class LayoutActionGroupBlock
        {
        public const string ControlName = "controlName";
        public const string Visible = "visible";
        }

        public static partial class LayoutActionGroupItem
        {
            /// <summary>
            /// Placement keys for action group items; hAlign and vAlign match the values in
            /// LayoutTableCell.
            /// </summary>
            public const String Priority = "priority";
            public const String Position = "position";
            public const String HAlign = "hAlign";
            public const String VAlign = "vAlign";
        }

        public static partial class Section
        {
            /// <summary>
            /// Section begins with the same twelve keys as List, Detail and Panel minus caption,
            /// which appears later under the existing Section marker.
            /// </summary>
            public const String Variables = "variables";
            public const String DataSelector = "dataSelector";
            public const String DataSelectorReference = "dataSelectorReference";
            public const String DataSelectorParameters = "dataSelectorParameters";
            public const String AutoRefreshTime = "autoRefreshTime";
            public const String Events = "events";
            public const String Rules = "rules";
            public const String Conditions = "conditions";
            public const String ShowAds = "showAds";
            public const String AdsPosition = "adsPosition";
            public const String Share = "share";
            /// <summary>
            /// PanelType is PascalCase in all four classes that declare it.
            /// </summary>
            public const String PanelType = "PanelType";

            //Section
            public const String Caption = "caption";
            /// <summary>
            /// code, linkClass and the image pairs are keys that Section has and List, Detail and
            /// Panel do not.
            /// </summary>
            public const String Code = "code";
            public const String LinkClass = "linkClass";
            public const String LinkClassReference = "linkClassReference";
            public const String Image = "image";
            public const String ImageReference = "imageReference";
            /// <summary>
            /// unselectedImage pairs with image, and LayoutTabItem declares the same two pairs.
            /// </summary>
            public const String UnselectedImage = "unselectedImage";
            public const String UnselectedImageReference = "unselectedImageReference";
        }

        public static partial class LayoutGroup 
        {
            /// <summary>
            /// Group keys match LayoutTextblock's exactly, with an added id.
            /// </summary>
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

        public static partial class LayoutTab
        {
            public const String Id = "id";
            public const String ControlName = "controlName";
            public const String Class = "class";
            public const String ClassReference = "classReference";
            public const String Visible = "visible";
			public const String InvisibleMode = "invisibleMode";
            public const String Enabled = "enabled";
            //TabsBehavior
            public const String TabsBehavior = "tabsBehavior";
            /// <summary>
            /// The more button and scroll indicator keys each pair with a Reference key, four pairs
            /// in all.
            /// </summary>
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

        public static partial class LayoutTabItem
        {
            public const String Id = "id";

            /// <summary>
            /// Tab item keys carry an item prefix, as in itemControlName, itemClass, itemVisible
            /// and itemEnabled, so they differ from the tab's own controlName, class, visible and
            /// enabled.
            /// </summary>
            public const String ItemControlName = "itemControlName";
            /// <summary>
            /// selClass and itemClass are two separate class pairs on each tab item.
            /// </summary>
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

        public static partial class LayoutOneContent
        {
            public const String ControlName = "controlName";
            /// <summary>
            /// One content declares content and parameters keys that LayoutAllContent does not;
            /// both share display, AutoGrow and showSectionTitle.
            /// </summary>
            public const String Content = "content";
            public const String Parameters = "parameters";
            public const String Display = "display";
            public const String AutoGrow = "AutoGrow";
            public const String ShowSectionTitle = "showSectionTitle";
            public const String Visible = "visible";
			public const String InvisibleMode = "invisibleMode";
		}
        public static partial class LayoutAllContent
        {
            public const String ControlName = "controlName";
            public const String Display = "display";
            public const String AutoGrow = "AutoGrow";
            public const String ShowSectionTitle = "showSectionTitle";
            /// <summary>
            /// Among these classes the tabSectionClass pair appears only in LayoutAllContent.
            /// </summary>
            public const String TabSectionClass = "tabSectionClass";
            public const String TabSectionClassReference = "tabSectionClassReference";
            public const String Visible = "visible";
			public const String InvisibleMode = "invisibleMode";
		}

        public static partial class LayoutComponent
        {
            public const String ControlName = "controlName";
            /// <summary>
            /// webObject, object and objectReference are distinct keys, and only object has a
            /// Reference partner.
            /// </summary>
            public const String WebObject = "webObject";
            public const String Object = "object";
            public const String ObjectReference = "objectReference";
            public const String ObjectPanel = "objectPanel";
            /// <summary>
            /// Same value as LayoutOneContent.Parameters.
            /// </summary>
            public const String Parameters = "parameters";
            public const String GroupNames = "groupNames";
            public const String ActionsBehavior = "actionsBehavior";
            public const String AutoGrow = "AutoGrow";
            public const String Class = "class";
            public const String ClassReference = "classReference";

            public const String Visible = "visible";
			public const String InvisibleMode = "invisibleMode";
		}

        public static partial class LayoutHtml 
        {
            public const String ControlName = "controlName";
            /// <summary>
            /// formId and formType are keys that only LayoutHtml declares in this file.
            /// </summary>
            public const String FormId = "formId";
            public const String FormType = "formType";
            
            public const String Visible = "visible";
        }

        public static partial class LayoutErrorViewer
        {
            public const String ControlName = "controlName";
            public const String Class = "class";
            public const String ClassReference = "classReference";

            public const String Visible = "visible";            
        }

        public static partial class LayoutContentPlaceHolder
        {
            /// <summary>
            /// The content placeholder declares only controlName here.
            /// </summary>
            public const String ControlName = "controlName";
        }
        public static partial class LayoutEmbeddedPage
        {
            public const String ControlName = "controlName";
            public const String Class = "class";
            public const String ClassReference = "classReference";
        }

        public static partial class LayoutHyperLink 
        {
            /// <summary>
            /// Hyperlinks declare text and a class pair, with no controlName key here.
            /// </summary>
            public const String Text = "text";
            public const String Class = "class";
            public const String ClassReference = "classReference";
        }

        public static partial class Order
        {
            /// <summary>
            /// GroupBy and EnableAlphaIndexer are PascalCase while groupByUpTo is camelCase, though
            /// two of the group keys share a stem.
            /// </summary>
            public const String Name = "name";
            public const String GroupBy = "GroupBy";
            public const String EnableAlphaIndexer = "EnableAlphaIndexer";
            public const String GroupByUpTo = "groupByUpTo";
            /// <summary>
            /// descriptionAttribute also appears on BreakBy with the same value.
            /// </summary>
            public const String DescriptionAttribute = "descriptionAttribute";
        }

        public static partial class OrderAttribute
        {
            /// <summary>
            /// Each order attribute stores attribute, description and ascending keys.
            /// </summary>
            public const String Attribute = "attribute";
            public const String Description = "description";
            public const String Ascending = "ascending";
        }

        public static partial class FilterSearch
        {
            public const String Caption = "caption";
            public const String OptionForIndividualFields = "optionForIndividualFields";
            public const String AlwaysVisible = "alwaysVisible";
            public const String FilterOperator = "filterOperator";
            /// <summary>
            /// caseSensitive and filterOperator belong to the filter search element, not to each
            /// FilterSearchAttribute.
            /// </summary>
            public const String CaseSensitive = "caseSensitive";
        }

        public static partial class FilterSearchAttribute
        {
            public const String Attribute = "attribute";
            public const String Description = "description";
        }

        public static partial class FilterAttributes
        {
            /// <summary>
            /// Filter attribute lists carry a displayName key, while each FilterAttribute declares
            /// its own keys below.
            /// </summary>
            public const String DisplayName = "displayName";
        }

        public static partial class FilterAttribute
        {
            public const String Attribute = "attribute";
            public const String Description = "description";
            /// <summary>
            /// FilterAttribute declares lowercase type, unlike Layout.Type, which is PascalCase
            /// Type.
            /// </summary>
            public const String Type = "type";
            public const String Expression = "expression";
            public const String Default = "default";
            /// <summary>
            /// defaultBeginRange and defaultEndRange sit beside default, so a single value and a
            /// range have separate keys; nothing here enforces an order between begin and end.
            /// </summary>
            public const String DefaultBeginRange = "defaultBeginRange";
            public const String DefaultEndRange = "defaultEndRange";
            public const String AllValue = "allValue";
        }

        public static partial class BreakBy
        {
            public const String DescriptionAttribute = "descriptionAttribute";
        }

        public static partial class BreakByAttribute
        {
            public const String Attribute = "attribute";
        }

        public static partial class GridData
        {
            public const String Name = "name";
            public const String AutoRefreshTime = "autoRefreshTime";
            /// <summary>
            /// ordersProperty and ordersWebProperty are two distinct keys, as are searchProperty
            /// and the search child key.
            /// </summary>
            public const String OrdersProperty = "ordersProperty";
            public const String OrdersWebProperty = "ordersWebProperty";
            public const String SearchProperty = "searchProperty";
            public const String Conditions = "conditions";
            public const String Basetrn = "basetrn";
        }

        public static partial class List
        {
            /// <summary>
            /// List, Detail and Panel declare the same thirteen keys with identical values; only
            /// the enclosing class name differs.
            /// </summary>
            public const String Caption = "caption";
            public const String Variables = "variables";
            public const String DataSelector = "dataSelector";
            public const String DataSelectorReference = "dataSelectorReference";
            public const String DataSelectorParameters = "dataSelectorParameters";
            public const String AutoRefreshTime = "autoRefreshTime";
            public const String Events = "events";
            public const String Rules = "rules";
            public const String Conditions = "conditions";
            public const String ShowAds = "showAds";
            public const String AdsPosition = "adsPosition";
            public const String Share = "share";
            public const String PanelType = "PanelType";
        }

        public static partial class Detail
        {
            /// <summary>
            /// Same keys as List; a key added to one of these partial classes is not added to the
            /// others.
            /// </summary>
            public const String Caption = "caption";
            public const String Variables = "variables";
            public const String DataSelector = "dataSelector";
            public const String DataSelectorReference = "dataSelectorReference";
            public const String DataSelectorParameters = "dataSelectorParameters";
            public const String AutoRefreshTime = "autoRefreshTime";
            public const String Events = "events";
            public const String Rules = "rules";
            public const String Conditions = "conditions";
            public const String ShowAds = "showAds";
            public const String AdsPosition = "adsPosition";
            public const String Share = "share";
            public const String PanelType = "PanelType";
        }

        public static partial class Panel
        {
            public const String Caption = "caption";
            public const String Variables = "variables";
            public const String DataSelector = "dataSelector";
            public const String DataSelectorReference = "dataSelectorReference";
            public const String DataSelectorParameters = "dataSelectorParameters";
            public const String AutoRefreshTime = "autoRefreshTime";
            public const String Events = "events";
            public const String Rules = "rules";
            public const String Conditions = "conditions";
            public const String ShowAds = "showAds";
            public const String AdsPosition = "adsPosition";
            public const String Share = "share";
            public const String PanelType = "PanelType";
        }

        public static partial class Level
        {
            /// <summary>
            /// A level has id, name and description; its id value matches the id keys of layouts,
            /// tables and grids.
            /// </summary>
            public const String Id = "id";
            public const String Name = "name";
            public const String Description = "description";
        }
    }
}
