/*
 * Supplies a default Android SDK directory: the ANDROID_SDK_DIR configuration property wins, and
 * otherwise the Path value under the Android SDK Tools key in the 32-bit registry view is used.
 */
using System;
using Jalnora.Common.Helpers.RegistryUtilities;
using Jalnora.Common.Properties;
using CaldaTro.Common;
using CaldaTro.Common.Resolvers;
using CaldaTro.Common.Resources;

namespace CaldaTro.Common.Resolvers
{
    public class AndroidSDKDirDefaultResolver : IDefaultResolver
    {
        #region IDefaultResolver Members

        public bool GetDefaultValue(IPropertyBag properties, out object value)
        {
            string android_sdk_dir;
            // The registry is read only when the property is absent. A configured but empty value
            // still counts as found, so it skips the registry and falls through to return false.
            if (!PropertiesHelper.GetConfigurationProperty("ANDROID_SDK_DIR", out android_sdk_dir))
            {
                android_sdk_dir = RegistryHelper.GetValue(@"SOFTWARE\Wow6432Node\Android SDK Tools", "Path") as string;
            }
            // A registry value that is not a string becomes null through the as cast, so no
            // default is reported.
            if (!String.IsNullOrEmpty(android_sdk_dir))
            {
                value = android_sdk_dir;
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
