/*
 * Resolver that reports its property as not visible and supplies a default of 8, boxed as an int,
 * for every property bag; GetDependencies returns null.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
    internal sealed class EXOMETHExoItemLengthResolver : EXOMETHResourceResolverBase, IDefaultResolver, IVisibleResolver
    {
        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            value = 8;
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
