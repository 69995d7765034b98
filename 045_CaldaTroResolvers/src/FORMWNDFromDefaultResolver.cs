/*
 * GetDefaultValue always sets the boxed bool false and returns true. IsVisible always returns
 * false, and GetDependencies reports null.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	   internal sealed class FORMWNDFromDefaultResolver : FORMWNDResourceResolverBase, IDefaultResolver, IVisibleResolver
	   {
           public bool GetDefaultValue(IPropertyBag propertyBag, out object  value)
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
