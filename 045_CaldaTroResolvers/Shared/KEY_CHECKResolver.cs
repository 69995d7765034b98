namespace CaldaTro.Resolvers
{
	/// <summary>
	/// KEY_CHECK defaults to F2.
	/// </summary>
	internal sealed class KEY_CHECKResolver : FunctionKeyResolver
	{
		public KEY_CHECKResolver() : base("2")
		{
		}
	}
}
