/*
 * Uses the SimulatorDirectory configuration property as the default directory, and reports no
 * default when the property is absent.
 */
using Jalnora.Common.Helpers.RegistryUtilities;
using Jalnora.Common.Properties;
using CaldaTro.Common.Resources;

namespace CaldaTro.Common.Resolvers
{
    public class BlackBerrySimulatorDirDefaultResolver : IDefaultResolver
    {
        #region IDefaultResolver Members

        public bool GetDefaultValue(IPropertyBag properties, out object value)
        {
            string blackBerrySimulatorDir;
            // No emptiness check is made, so a configured empty string is still accepted and
            // returned.
            if (PropertiesHelper.GetConfigurationProperty("SimulatorDirectory", out blackBerrySimulatorDir))
            {
                value = blackBerrySimulatorDir;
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
