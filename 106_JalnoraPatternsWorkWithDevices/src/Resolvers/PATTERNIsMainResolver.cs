/*
 * Supplies a boolean default of false for "IsMain" and declares no dependencies. With that
 * default, every property gated on IsMain starts hidden.
 */
using Jalnora.Common.Properties;

namespace Jalnora.Patterns.WorkWithDevices.Resolvers
{
    internal sealed class PATTERNIsMainResolver : CaldaTro.Common.Resolvers.ResolverBase, IDefaultResolver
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
