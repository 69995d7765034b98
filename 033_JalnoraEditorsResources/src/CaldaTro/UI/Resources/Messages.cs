/*
 * Returns the editors' shared labels as fixed English literals, with no resource lookup, so the
 * current UI culture changes none of them. The two Format methods build a label around a name the
 * caller gives.
 */
namespace CaldaTro.UI.Resources
{
	/// <summary>
	/// The texts the IDE's editors and tool windows share (structure columns, index kinds).
	/// </summary>
	public static class Messages
	{
		public static string Action { get { return "Action"; } }
		public static string AscendingOrderDescription { get { return "Ascending"; } }
		public static string AttributeColumnDescription { get { return "Attribute"; } }
		public static string AutomaticIndex { get { return "Automatic"; } }
		public static string DescendingOrderDescription { get { return "Descending"; } }
		public static string DescriptionColumnDescription { get { return "Description"; } }
		public static string DuplicateIndexTypeDescription { get { return "Duplicate"; } }
		public static string ForeignKeyIndexTypeDescription { get { return "Foreign key"; } }
		public static string LogicalAttributesNameCellValue { get { return "Logical attributes"; } }
		public static string MMCallType { get { return "Call type"; } }
		public static string MMCaption { get { return "Caption"; } }
		public static string MMDescription { get { return "Description"; } }
		public static string MMEnable { get { return "Enable"; } }
		public static string MMFormula { get { return "Formula"; } }
		public static string MMId { get { return "Id"; } }
		public static string MMIsCollection { get { return "Is collection"; } }
		public static string MMName { get { return "Name"; } }
		public static string MMSeparator { get { return "Separator"; } }
		public static string MMStructure { get { return "Structure"; } }
		public static string MMType { get { return "Type"; } }
		public static string OrderColumnDescription { get { return "Order"; } }
		public static string PrimaryKeyIndexTypeDescription { get { return "Primary key"; } }
		public static string UniqueIndexTypeDescription { get { return "Unique"; } }
		public static string UserIndex { get { return "User"; } }

		/// <summary>
		/// string.Format uses the argument's text form, taken with the current culture. A table
		/// named Customer gives "Customer indexes", and a null argument formats as an empty string,
		/// giving " indexes".
		/// </summary>
		public static string FormatIndexesRootNameCellValue(object tableName)
		{
			return string.Format("{0} indexes", tableName);
		}

		/// <summary>
		/// Same shape as the index label: a name Invoice gives "Invoice structure". The argument
		/// may be of any type, since only its text form is used.
		/// </summary>
		public static string FormatStructureRootNameCellValue(object name)
		{
			return string.Format("{0} structure", name);
		}
	}
}
