/*
 * Supplies the BLACKBERRY_SDK_DIR configuration property as the default, with no registry
 * fallback; when the property is missing, null and false are returned.
 */
using Jalnora.Common.Helpers.RegistryUtilities;
using Jalnora.Common.Properties;
using CaldaTro.Common.Resources;

namespace CaldaTro.Common.Resolvers
{
    public class BlackBerrySDKDirDefaultResolver : IDefaultResolver
    {
        #region IDefaultResolver Members

        public bool GetDefaultValue(IPropertyBag properties, out object value)
        {
            string blackBerryInstallationDir;
            // The found value is returned without an emptiness check, so a configured empty string
            // is still the default.
            if (PropertiesHelper.GetConfigurationProperty("BLACKBERRY_SDK_DIR", out blackBerryInstallationDir))
            {
                value = blackBerryInstallationDir;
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
