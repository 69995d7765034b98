/*
 * Names custom property types as string constants whose values equal their identifiers. Unlike the
 * other constant classes, this one is not partial, so all its members must be declared here.
 */
using System;
using Jalnora.Common.Properties;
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
    public static class WorkWithDevicesCustomType
    {
        /// <summary>
        /// Variables is PascalCase here, while the attribute key for section and list variables is
        /// lowercase variables.
        /// </summary>
        public const String Variables = "Variables";

        public const String TableStyleCollection = "TableStyleCollection";
        public const String ElementStyle = "ElementStyle";
        public const String ResponsiveSizes = "ResponsiveSizes";

        public const String GridControlType = "GridControlType";

        /// <summary>
        /// LayoutGridCollection is a type name, distinct from the collection attribute key on
        /// LayoutGrid.
        /// </summary>
        public const String LayoutGridCollection = "LayoutGridCollection";
        public const String GxEventReference = "GxEventReference";
        public const String WeakKBObjReference = "WeakKBObjReference";

        public const String AttributeVariableReference = "AttributeVariableReference";
        /// <summary>
        /// LayoutDataItemFieldSpecifier shares only its stem with the fieldSpecifier key of
        /// LayoutDataItem.
        /// </summary>
        public const String LayoutDataItemFieldSpecifier = "LayoutDataItemFieldSpecifier";

        public const String LayoutTypeReference = "LayoutTypeReference";
        public const String LayoutContent = "LayoutContent";

        public const String SectionParameters = "SectionParameters";

        public const String WebComponentObject = "WebComponentObject";
        public const String WorkWithDevicesPanel = "WorkWithDevicesPanel";

        public const String ActionControlType = "ActionControlType";
        /// <summary>
        /// Matches the position attribute of LayoutActionGroupItem by name only; the constants do
        /// not link them.
        /// </summary>
        public const String LayoutActionGroupItemPosition = "LayoutActionGroupItemPosition";
        public const String PatternTree = "PatternTree";
        public const String AttributeReferenceOrVariable = "AttributeReferenceOrVariable";
    }
}
