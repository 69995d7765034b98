namespace CaldaTro.Resolvers
{
	/// <summary>
	/// KEY_HELP defaults to F1.
	/// </summary>
	internal sealed class KEY_HELPResolver : FunctionKeyResolver
	{
		public KEY_HELPResolver() : base("1")
		{
		}
	}
}
