/*
 * Gives a map-key property the literal default "YOUR_BING_MAPS_KEY" and shows it only when
 * "IsMain" is not false. "IsMain" is listed as the only dependency.
 */
using Jalnora.Common.Properties;

namespace Jalnora.Patterns.WorkWithDevices.Resolvers
{
    internal sealed class PATTERNidBingMapsKeyResolver : CaldaTro.Common.Resolvers.ResolverBase, IDefaultResolver, IVisibleResolver
    {
        #region IDefaultResolver Members

        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            // Ignores the bag and returns true with the same literal every time.
            value = "YOUR_BING_MAPS_KEY";
            return true;
        }

        #endregion

        #region IVisibleResolver Members

        public bool IsVisible(IPropertyBag propertyBag)
        {
            // Zero from TypedCompare means IsMain equals false, so the property is hidden. IsMain
            // true gives a nonzero result and it stays visible.
            if (base.TypedCompare(propertyBag, "IsMain", false) == 0)
                return false;
            if (base.TypedCompare(propertyBag, "IsMain", false) == 0)
                return false;
            
            return true;
        }

        #endregion

        private static string[] m_dependencies = new string[] { "IsMain" };
        public string[] GetDependencies()
        {
            return m_dependencies;
        }
    }
}
