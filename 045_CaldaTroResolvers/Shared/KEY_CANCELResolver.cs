namespace CaldaTro.Resolvers
{
	/// <summary>
	/// KEY_CANCEL defaults to F12.
	/// </summary>
	internal sealed class KEY_CANCELResolver : FunctionKeyResolver
	{
		public KEY_CANCELResolver() : base("12")
		{
		}
	}
}
