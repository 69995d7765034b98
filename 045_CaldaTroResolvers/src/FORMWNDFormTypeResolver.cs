/*
 * IsVisible returns false for any bag, including null, and GetDependencies returns null.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	   internal sealed class FORMWNDFormTypeResolver : FORMWNDResourceResolverBase, IVisibleResolver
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
