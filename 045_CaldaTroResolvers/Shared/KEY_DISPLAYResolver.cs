namespace CaldaTro.Resolvers
{
	/// <summary>
	/// KEY_DISPLAY defaults to Shift + F2.
	/// </summary>
	internal sealed class KEY_DISPLAYResolver : FunctionKeyResolver
	{
		public KEY_DISPLAYResolver() : base("14")
		{
		}
	}
}
