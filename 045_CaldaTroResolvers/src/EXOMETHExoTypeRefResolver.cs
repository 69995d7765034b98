/*
 * Resolver that reports its property as not visible for any property bag, and whose
 * GetDependencies returns null.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
    internal sealed class EXOMETHExoTypeRefResolver : EXOMETHResourceResolverBase, IVisibleResolver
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
