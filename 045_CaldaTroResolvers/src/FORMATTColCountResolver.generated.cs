/*
 * Hides the ColCount property unconditionally, ignoring the bag, and returns null from
 * GetDependencies, so it declares nothing to depend on.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
    internal sealed class FORMATTColCountResolver : FORMATTResourceResolverBase, IVisibleResolver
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
