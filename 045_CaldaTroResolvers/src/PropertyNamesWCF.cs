namespace CaldaTro.Resolvers
{
	/// <summary>
	/// Names of the context and attribute properties read by the web grid column resolvers; each constant is the property's own name.
	/// </summary>
	internal static class PropertyNamesWCF
	{
		public const string AttID = "AttID";
		public const string AttType = "AttType";
		public const string DataSourceFrom = "DataSourceFrom";
		public const string FontStrikethru = "FontStrikethru";
		public const string FormType = "FormType";
		public const string IDEnumDefinedValues = "IDEnumDefinedValues";
		public const string IsUserControlWithDynamicValues = "IsUserControlWithDynamicValues";
		public const string IsUserControlWithFixedValues = "IsUserControlWithFixedValues";
		public const string UserMode = "UserMode";
	}
}
