namespace CaldaTro.Resolvers
{
	/// <summary>
	/// Names of the attribute properties read by the web grid column resolvers; each constant is the property's own name.
	/// </summary>
	internal static class PropertyNamesGX
	{
		public const string AttType = "AttType";
		public const string ControlType = "ControlType";
		public const string IsEnumerated = "IsEnumerated";
		public const string isVariable = "isVariable";
	}
}
