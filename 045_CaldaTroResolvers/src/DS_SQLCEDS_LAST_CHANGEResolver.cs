/*
 * Resolver that reports its property as never visible, whatever the bag holds, and returns null
 * from GetDependencies. Resource lookup comes from DS_SQLCEResourceResolverBase.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class DS_SQLCEDS_LAST_CHANGEResolver : DS_SQLCEResourceResolverBase, IVisibleResolver, IResolver
	{
		#region IVisibleResolver Members

		public bool IsVisible(IPropertyBag propertyBag)
		{
			return false;
		}

		#endregion

		#region IResolver Members

		public string[] GetDependencies()
		{
			// Depends on nothing
			return null;
		}

		#endregion
	}
}
