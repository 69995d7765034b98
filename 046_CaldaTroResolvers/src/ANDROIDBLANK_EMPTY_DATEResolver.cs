/*
 * Supplies a fixed boolean default of false for its property and declares no dependencies on other
 * properties.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
    internal sealed class ANDROIDBLANK_EMPTY_DATEResolver : ANDROIDResourceResolverBase, IDefaultResolver
    {
        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            value = false;
            return true;
        }

        public string[] GetDependencies()
        {
            return null;
        }
    }
}
