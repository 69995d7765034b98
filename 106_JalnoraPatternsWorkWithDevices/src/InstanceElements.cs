/*
 * Lists element names as string constants in one partial static class, each value equal to its
 * identifier in PascalCase. The same names label the nested classes of InstanceChildren and
 * InstanceAttributes, which hold each element's child and attribute keys in lowercase or
 * camelCase. The values are const, so assemblies compiled against them keep their own copies.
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
    public static partial class InstanceElements
    {
        /// <summary>
        /// Instance is the top element name; InstanceChildren.Instance holds its notifications and
        /// level child keys.
        /// </summary>
        public const String Instance = "Instance";
        public const String Notifications = "Notifications";
        public const String Level = "Level";

        //LevelType
        public const String Panel = "Panel";
        public const String List = "List";
        public const String Detail = "Detail";
        public const String Sections = "Sections";
        public const String Section = "Section";

        public const String Layout = "Layout";

        /// <summary>
        /// LayoutBaseTableItem and LayoutBaseCellItem sit beside the concrete LayoutTable and
        /// LayoutTableCell names, and InstanceAttributes gives each base name an id key.
        /// </summary>
        public const String LayoutBaseTableItem = "LayoutBaseTableItem";
        public const String LayoutTable = "LayoutTable";
        public const String LayoutTableRow = "LayoutTableRow";

        public const String LayoutBaseCellItem = "LayoutBaseCellItem";
        public const String LayoutTableCell = "LayoutTableCell";

        /// <summary>
        /// LayoutNamedTable is a separate name from LayoutTable even though their attribute keys
        /// overlap.
        /// </summary>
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
        /// LayoutHorizontalRule has a child key, horizontalrule, but no nested key classes carry
        /// this name.
        /// </summary>
        public const String LayoutHorizontalRule = "LayoutHorizontalRule";

        /// <summary>
        /// LayoutActionGroupBlock is distinct from LayoutActionGroup and LayoutActionGroups, and
        /// each has its own key classes.
        /// </summary>
        public const String LayoutActionGroupBlock = "LayoutActionGroupBlock";

        // Data item reference
        public const String LayoutDataItem = "LayoutDataItem";
        public const String LayoutUCItem = "LayoutUCItem";
        public const String LayoutUCWebItem = "LayoutUCWebItem";

        public const String LayoutSectionItem = "LayoutSectionItem";
        public const String LayoutSection = "LayoutSection";

        // Native control
        public const String LayoutActionItem = "LayoutActionItem";
        public const String LayoutImage = "LayoutImage";
        public const String LayoutTextblock = "LayoutTextblock";
        public const String LayoutActionBar = "LayoutActionBar";
        public const String LayoutActionGroups = "LayoutActionGroups";
        public const String LayoutActionGroup = "LayoutActionGroup";
        public const String LayoutActionGroupItem = "LayoutActionGroupItem";
        // Data
        public const String LayoutSearch = "LayoutSearch";

        /// <summary>
        /// GridData and the filter, order and break-by names below are reached through
        /// InstanceChildren.GridData and its nested child keys.
        /// </summary>
        public const String GridData = "GridData";
        public const String FilterSearch = "FilterSearch";
        public const String FilterSearchAttribute = "FilterSearchAttribute";
        public const String FilterAttributes = "FilterAttributes";
        /// <summary>
        /// FilterAttribute is singular and FilterAttributes plural; the child key joining them is
        /// filterAttribute.
        /// </summary>
        public const String FilterAttribute = "FilterAttribute";
        public const String Orders = "Orders";
        public const String Order = "Order";
        public const String OrderAttribute = "OrderAttribute";
        public const String BreakBy = "BreakBy";
        /// <summary>
        /// The names ending in Attribute, namely FilterSearchAttribute, OrderAttribute and
        /// BreakByAttribute, have attribute keys but no child key classes.
        /// </summary>
        public const String BreakByAttribute = "BreakByAttribute";
    }
}
