namespace CaldaTro.Resolvers
{
	/// <summary>
	/// Names of the definition flags the web grid loader sets; each constant is the flag's own name,
	/// as the other loaders write it literally.
	/// </summary>
	internal static class CommonPropertyAttributes
	{
		public const string Indexable = "Indexable";
		public const string NoSpecify = "NoSpecify";
		public const string NoSpecifyValue = "NoSpecifyValue";
		public const string OnlyDefault = "OnlyDefault";
		public const string Specificable = "Specificable";
		public const string SpecificationFormat = "SpecificationFormat";
		public const string TranslatableString = "TranslatableString";
		public const string UserControls_ari_DisplayName = "UserControls_ari_DisplayName";
		public const string WebLayoutProperty = "WebLayoutProperty";
	}
}
