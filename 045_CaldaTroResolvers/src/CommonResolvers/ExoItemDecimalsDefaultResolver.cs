namespace CaldaTro.Common.Resolvers.Default
{
	/// <summary>
	/// An external object item based on a domain or attribute (ExoItemBasedOn) takes its Decimals from
	/// it, as an attribute does (AttParentResolver finds the base); BasedOnExoItemAfterSetValueHandler
	/// resets the item's own value when the base is set.
	/// </summary>
	public class ExoItemDecimalsDefaultResolver : AttDecimalsDefaultResolver
	{
	}
}
