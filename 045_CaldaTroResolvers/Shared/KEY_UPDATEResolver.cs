namespace CaldaTro.Resolvers
{
	/// <summary>
	/// KEY_UPDATE defaults to F11.
	/// </summary>
	internal sealed class KEY_UPDATEResolver : FunctionKeyResolver
	{
		public KEY_UPDATEResolver() : base("11")
		{
		}
	}
}
