namespace CaldaTro.Resolvers
{
	/// <summary>
	/// Names of the form attribute properties the FORMATT resolvers read and depend on; each constant is the
	/// property's own name.
	/// </summary>
	internal static class PropertyNames
	{
		public const string ATTRIBUTE_ID = "AttID";
		public const string ATTRIBUTE_TYPE = "AttType";
		public const string ATTRIBUTE_IS_A_FORMULA = "idATTISFORMULA";
		public const string CONTROL_ITEM_DESCRIPTION = "ControlItemDescription";
		public const string CONTROL_TYPE = "ControlType";
		public const string DATA_SOURCE_FROM = "DataSourceFrom";
		public const string EDIT_AUTOCOMPLETE = "EditAutocomplete";
		public const string ENUM_DEFINED_VALUES = "IDEnumDefinedValues";
		public const string INPUT_TYPE = "InputType";
		public const string IS_ATTRIBUTE_A_VARIABLE = "isVariable";
		public const string IS_ENUMERATED = "IsEnumerated";
		public const string IS_USER_CONTROL = "IsUserControl";
		public const string IS_USER_CONTROL_WITH_DYNAMIC_VALUES = "IsUserControlWithDynamicValues";
		public const string IS_USER_CONTROL_WITH_FIXED_VALUES = "IsUserControlWithFixedValues";
		public const string IS_VARIABLE = "isVariable";
		public const string USER_MODE = "UserMode";
	}
}
