namespace CaldaTro.Resolvers
{
	/// <summary>
	/// KEY_DELETE defaults to Shift + F1.
	/// </summary>
	internal sealed class KEY_DELETEResolver : FunctionKeyResolver
	{
		public KEY_DELETEResolver() : base("13")
		{
		}
	}
}
