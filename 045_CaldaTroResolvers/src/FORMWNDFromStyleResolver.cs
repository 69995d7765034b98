/*
 * Gives a fixed default of false, reported with a true return. It hides the property for any bag
 * and declares no dependencies by returning null.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	   internal sealed class FORMWNDFromStyleResolver : FORMWNDResourceResolverBase, IDefaultResolver, IVisibleResolver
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
