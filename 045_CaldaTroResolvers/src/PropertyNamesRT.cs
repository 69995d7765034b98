namespace CaldaTro.Resolvers
{
	/// <summary>
	/// Names of the runtime properties the grid column resolvers read; each constant is the property's own name.
	/// </summary>
	internal static class PropertyNamesRT
	{
		public const string Fill = "Fill";
	}
}
