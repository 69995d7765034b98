/*
 * Hides its property unconditionally without reading the bag, so GetDependencies returns null
 * instead of a key list.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common;

namespace CaldaTro.Resolvers
{
	sealed internal class ATTAttTypeResolver : ATTResourceResolverBase, IVisibleResolver
	{
		#region IBasePropertiesServices Members

		public bool IsVisible(IPropertyBag propertyBag)
		{
			return false;
		}

		#endregion

		public string[] GetDependencies()
		{
			return null;
		}
	}
}
