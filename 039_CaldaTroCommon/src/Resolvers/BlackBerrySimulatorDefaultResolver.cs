/*
 * Uses the BBSimulator configuration property as the default simulator, and reports no default
 * when it is not configured.
 */
using Jalnora.Common.Helpers.RegistryUtilities;
using Jalnora.Common.Properties;
using CaldaTro.Common.Resources;

namespace CaldaTro.Common.Resolvers
{
    public class BlackBerrySimulatorDefaultResolver : IDefaultResolver
    {
        #region IDefaultResolver Members

        public bool GetDefaultValue(IPropertyBag properties, out object value)
        {
            string blackBerrySimulator;
            // The found value is passed through unchecked, so an empty configured string is still
            // returned as the default.
            if (PropertiesHelper.GetConfigurationProperty("BBSimulator", out blackBerrySimulator))
            {
                value = blackBerrySimulator;
                return true;
            }

            value = null;
            return false;
        }

        public string[] GetDependencies()
        {
            return null;
        }

        #endregion
    }
}
