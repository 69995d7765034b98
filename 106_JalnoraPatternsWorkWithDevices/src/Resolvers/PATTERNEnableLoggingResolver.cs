/*
 * Gives the logging switch a boolean default of true and shows it only when "IsMain" does not
 * compare equal to false. "IsMain" is the only dependency.
 */
using Jalnora.Common.Properties;

namespace Jalnora.Patterns.WorkWithDevices.Resolvers
{
    internal sealed class PATTERNEnableLoggingResolver : CaldaTro.Common.Resolvers.ResolverBase, IDefaultResolver, IVisibleResolver
    {
        #region IDefaultResolver Members

        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            // Unlike the analytics, notifications and ads switches, which default to false, this
            // one defaults to true.
            value = true;
            return true;
        }

        #endregion

        #region IVisibleResolver Members

        public bool IsVisible(IPropertyBag propertyBag)
        {
            // Zero from TypedCompare means IsMain equals false.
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
