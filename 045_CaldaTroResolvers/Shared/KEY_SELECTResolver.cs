namespace CaldaTro.Resolvers
{
	/// <summary>
	/// KEY_SELECT defaults to Shift + F4.
	/// </summary>
	internal sealed class KEY_SELECTResolver : FunctionKeyResolver
	{
		public KEY_SELECTResolver() : base("16")
		{
		}
	}
}
