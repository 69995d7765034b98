namespace CaldaTro.Resolvers
{
	/// <summary>
	/// Flags the grid definitions add; each constant is the flag's own name.
	/// </summary>
	internal static class ModelAttributes
	{
		public const string DisplayName = "DisplayName";
	}
}
