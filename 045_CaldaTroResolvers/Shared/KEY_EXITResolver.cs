namespace CaldaTro.Resolvers
{
	/// <summary>
	/// KEY_EXIT defaults to F3.
	/// </summary>
	internal sealed class KEY_EXITResolver : FunctionKeyResolver
	{
		public KEY_EXITResolver() : base("3")
		{
		}
	}
}
