/*
 * Gives the analytics switch a boolean default of false and shows it only when "IsMain" is not
 * false. The tracker-id and dispatch-period resolvers read "EnableAnalytics", so both stay hidden
 * until it is turned on.
 */
using Jalnora.Common.Properties;

namespace Jalnora.Patterns.WorkWithDevices.Resolvers
{
    internal sealed class PATTERNEnableAnalyticsResolver : CaldaTro.Common.Resolvers.ResolverBase, IDefaultResolver, IVisibleResolver
    {
        #region IDefaultResolver Members

        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            // A boxed bool false, which those dependent resolvers compare against false.
            value = false;
            return true;
        }

        #endregion

        #region IVisibleResolver Members

        public bool IsVisible(IPropertyBag propertyBag)
        {
            // Hidden for a non-main object.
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
