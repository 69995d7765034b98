/*
 * Keeps a property read-only and hidden in every case, with an empty string as its default. It
 * declares no dependencies.
 */
using Jalnora.Common.Properties;

namespace Jalnora.Patterns.WorkWithDevices.Resolvers
{
    internal sealed class PATTERNSignaturesResolver : CaldaTro.Common.Resolvers.ResolverBase, IDefaultResolver, IReadOnlyResolver, IVisibleResolver
    {
        #region IDefaultResolver Members

        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            // Ignores the bag and always returns true with the same string.
            value = "";
            return true;
        }

        #endregion

        #region IReadOnlyResolver Members

        public bool IsReadOnly(IPropertyBag propertyBag)
        {
            return true;
        }

        #endregion

        #region IVisibleResolver Members

        public bool IsVisible(IPropertyBag propertyBag)
        {
            // Always hidden, so a user never sees the property.
            return false;
        }

        #endregion

        public string[] GetDependencies()
        {
            // Returns null, not an empty array.
            return null;
        }
    }
}
