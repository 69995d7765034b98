/*
 * Defines a hidden property with the integer default -1; since nothing else is read, it returns
 * null dependencies instead of an array.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class MODELRemoteVersionIdResolver:MODELResourceResolverBase, IDefaultResolver, IVisibleResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = -1;
			return true;
		}
		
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
