/*
 * Only hides its property. IsVisible returns false unconditionally, no default or value list is
 * supplied, and GetDependencies returns null.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	internal sealed class CBLMAIN_DBMSResolver : CaldaTro.Resolvers.CBLResourceResolverBase, IVisibleResolver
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
			return null;
		}

		#endregion
	}
}
