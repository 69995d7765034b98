/*
 * Holds the property names that resolvers read from the bag or the context, as constants equal to
 * their own names. Several strings, such as AttID, AttType, FormType and UserMode, also appear in
 * FORMWND with the same spelling, so either constant reaches the same property.
 */
namespace CaldaTro.Resolvers
{
	/// <summary>
	/// Names of the properties the resolvers read from the bag or the context; each constant is the property's own name.
	/// </summary>
	internal static class PropertiesNames
	{
		public const string AttID = "AttID";
		public const string AttType = "AttType";
		public const string BaseAttType = "BaseAttType";
		public const string ColTitleExpression = "ColTitleExpression";
		public const string ControlItemDescription = "ControlItemDescription";
		public const string ControlType = "ControlType";
		public const string DataSourceFrom = "DataSourceFrom";
		public const string EditAutocomplete = "EditAutocomplete";
		public const string FormType = "FormType";
		public const string IDEnumDefinedValues = "IDEnumDefinedValues";
		public const string InputType = "InputType";
		public const string IsEnumerated = "IsEnumerated";
		public const string IsUserControl = "IsUserControl";
		public const string IsUserControlWithDynamicValues = "IsUserControlWithDynamicValues";
		public const string IsUserControlWithFixedValues = "IsUserControlWithFixedValues";
		public const string PROP_EXT_BASE_ATT_COLLECTION = "PROP_EXT_BASE_ATT_COLLECTION";
		public const string UserMode = "UserMode";
		/// <summary>
		/// idATTISFORMULA and isVariable keep their mixed casing, and lookups must match it.
		/// </summary>
		public const string idATTISFORMULA = "idATTISFORMULA";
		public const string isVariable = "isVariable";
	}
}
