/*
 * Defines a hidden boolean property that defaults to false; since nothing else is read, it returns
 * null dependencies instead of an array.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class MODELLinkedVersionResolver:MODELResourceResolverBase, IDefaultResolver, IVisibleResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = false;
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
