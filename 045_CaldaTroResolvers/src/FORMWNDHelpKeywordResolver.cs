/*
 * GetDefaultValue sets the boxed int 49 for every bag and returns true. IsVisible always returns
 * false, and GetDependencies returns null.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	   internal sealed class FORMWNDHelpKeywordResolver : FORMWNDResourceResolverBase, IDefaultResolver, IVisibleResolver
	   {
           public bool GetDefaultValue(IPropertyBag propertyBag, out object  value)
		   {
               value = 49;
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
