/*
 * Shows the tracker id only when neither "IsMain" nor "EnableAnalytics" compares equal to false,
 * and reports both names as dependencies.
 */
using Jalnora.Common.Properties;

namespace Jalnora.Patterns.WorkWithDevices.Resolvers
{
    internal sealed class PATTERNGoogleAnalyticsTrackerIdResolver : CaldaTro.Common.Resolvers.ResolverBase, IVisibleResolver
    {
        #region IVisibleResolver Members

        public bool IsVisible(IPropertyBag propertyBag)
        {
            // Both must pass. For example, IsMain true with EnableAnalytics at its false default
            // still hides the property at the second check.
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
