/*
 * Shows or hides one property based on the "AppEnableAds" and "IsMain" values in the property bag,
 * and reports those two names as its dependencies.
 */
using Jalnora.Common.Properties;

namespace Jalnora.Patterns.WorkWithDevices.Resolvers
{
    internal sealed class PATTERNAdMobPublisherIdResolver : CaldaTro.Common.Resolvers.ResolverBase, IVisibleResolver
    {
        #region IVisibleResolver Members

        public bool IsVisible(IPropertyBag propertyBag)
        {
            // Each test hides the property when its value compares equal to false. With the false
            // defaults from PATTERNAppEnableAdsResolver and PATTERNIsMainResolver, the property
            // starts hidden.
            if (base.TypedCompare(propertyBag, "AppEnableAds", false) == 0)
                return false;
            if (base.TypedCompare(propertyBag, "IsMain", false) == 0)
                return false;
            
            return true;
        }

        #endregion

        /// <summary>
        /// One static array is shared by every instance and returned as is, so callers must not
        /// change it.
        /// </summary>
        private static string[] m_dependencies = new string[] { "AppEnableAds", "IsMain" };
        public string[] GetDependencies()
        {
            return m_dependencies;
        }
    }
}
