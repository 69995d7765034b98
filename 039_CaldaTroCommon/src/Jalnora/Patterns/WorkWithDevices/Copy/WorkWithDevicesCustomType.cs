/*
 * Lists custom type names as PascalCase constants whose values equal their field names. Several
 * differ only in case from instance keys, such as "Variables" against the "variables" key and
 * "ResponsiveSizes" against "responsiveSizes". A case-sensitive comparison therefore never treats
 * a type name and a key as equal.
 */
using System;

namespace Jalnora.Patterns.WorkWithDevices.Copy
{
	// Type names
	public static class WorkWithDevicesCustomType
	{
		public const String Variables = "Variables";
		public const String TableStyleCollection = "TableStyleCollection";
		public const String ElementStyle = "ElementStyle";
		public const String ResponsiveSizes = "ResponsiveSizes";
		public const String GridControlType = "GridControlType";
		public const String LayoutGridCollection = "LayoutGridCollection";
		public const String GxEventReference = "GxEventReference";
		public const String WeakKBObjReference = "WeakKBObjReference";
		public const String AttributeVariableReference  ="AttributeVariableReference";
		public const String LayoutDataItemFieldSpecifier = "LayoutDataItemFieldSpecifier";
		public const String LayoutTypeReference = "LayoutTypeReference";
		public const String LayoutContent = "LayoutContent";
		public const String SectionParameters = "SectionParameters";
		public const String WebComponentObject = "WebComponentObject";
		public const String WorkWithDevicesPanel= "WorkWithDevicesPanel";
		public const String ActionControlType = "ActionControlType";
		public const String LayoutActionGroupItemPosition = "LayoutActionGroupItemPosition";
		public const String PatternTree = "PatternTree";
		public const String AttributeReferenceOrVariable = "AttributeReferenceOrVariable";
		}

	
}
