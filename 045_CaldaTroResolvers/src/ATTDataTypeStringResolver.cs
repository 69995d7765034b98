/*
 * Keeps the data-type-string property hidden in every case; it reads no other property, and
 * GetDependencies returns null.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class ATTDataTypeStringResolver : ATTResourceResolverBase, IVisibleResolver
	{
		public bool IsVisible(IPropertyBag propertyBag)
		{
			return false;
		}

		public string[] GetDependencies()
		{
			return null;
		}
	}
}
