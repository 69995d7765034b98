namespace CaldaTro.Resolvers
{
	/// <summary>
	/// The value type of the restricted-by selector properties (see GxResolverAttribute).
	/// </summary>
	public sealed class CompositeSelector
	{
	}
}
