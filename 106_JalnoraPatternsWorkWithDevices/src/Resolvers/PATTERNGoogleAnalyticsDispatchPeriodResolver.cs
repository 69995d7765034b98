/*
 * Gives a dispatch-period property a default of 1800 and shows it only when both "IsMain" and
 * "EnableAnalytics" are not false. Both names are listed as dependencies.
 */
using Jalnora.Common.Properties;

namespace Jalnora.Patterns.WorkWithDevices.Resolvers
{
    internal sealed class PATTERNGoogleAnalyticsDispatchPeriodResolver : CaldaTro.Common.Resolvers.ResolverBase, IDefaultResolver, IVisibleResolver
    {
        #region IDefaultResolver Members

        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            // Boxed as an int, not a string.
            value = 1800;
            return true;
        }

        #endregion

        #region IVisibleResolver Members

        public bool IsVisible(IPropertyBag propertyBag)
        {
            // Either check can hide the property. With the defaults, IsMain false and
            // EnableAnalytics false, it is hidden by the first check before the second runs.
            if (base.TypedCompare(propertyBag, "IsMain", false) == 0)
                return false;
            if (base.TypedCompare(propertyBag, "EnableAnalytics", false) == 0)
                return false;
            
            return true;
        }

        #endregion

        private static string[] m_dependencies = new string[] { "IsMain", "EnableAnalytics" };
        public string[] GetDependencies()
        {
            return m_dependencies;
        }
    }
}
