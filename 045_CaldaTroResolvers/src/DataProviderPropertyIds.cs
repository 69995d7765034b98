namespace CaldaTro.Resolvers
{
	/// <summary>
	/// Names of the data provider properties the web panel factory registers; each constant is the property's own name.
	/// </summary>
	internal static class DataProviderPropertyIds
	{
		public const string IsMain = "IsMain";
		public const string Signatures = "Signatures";
		public const string PublicMethods = "PublicMethods";
	}
}
