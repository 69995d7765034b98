/*
 * Finds Java installation folders by reading JavaSoft registry keys and builds the java.exe path
 * from them. GetJavaInstallationPath checks the 64-bit registry view before the 32-bit one.
 * GetJdkInterpreterPath prefers the runtime entry over the development kit entry.
 */
using System;

namespace Jalnora.Aldanix.Utils
{
	using Jalnora.Common.Helpers.RegistryUtilities;
    using System.IO;

	public class JdkInfoHelper
	{
		public static string GetJreHomePath()
		{
			return GetJavaInstallationPath("Java Runtime Environment");
		}

		public static string GetJdkHomePath()
		{
			return GetJavaInstallationPath("Java Development Kit");
		}

        /// <summary>
        /// Any exception during the lookup yields null. The returned path is not checked for
        /// existence.
        /// </summary>
        public static string GetJdkInterpreterPath()
        {
            try
            {
                string path = JdkInfoHelper.GetJreHomePath() ?? JdkInfoHelper.GetJdkHomePath();
                if (path != null)
                    return Path.Combine(path, "bin\\java.exe");
            }
            catch { }
            return null;

        }

        private static string GetJavaInstallationPath(string registryKey)
        {
            uint registryKeyEntry = RegistryHelper.KEY_WOW64_64KEY;
            string[] subKeys = RegistryHelper.GetSubKeyNames(string.Format(@"SOFTWARE\JavaSoft\{0}", registryKey), registryKeyEntry);
            // The 32-bit view is consulted only when the 64-bit view lists no subkeys under this
            // key.
            if (subKeys.Length == 0)
            {
                registryKeyEntry = RegistryHelper.KEY_WOW64_32KEY;
                subKeys = RegistryHelper.GetSubKeyNames(string.Format(@"SOFTWARE\JavaSoft\{0}", registryKey), registryKeyEntry);
                if (subKeys.Length == 0)
                    return null;
            }

            string jdkHomePath = null;
            string maxKeyValue = "";
            string subKeyPrefix = string.Format(@"SOFTWARE\JavaSoft\{0}\", registryKey);
            // Picks the subkey name that is greatest by string comparison, e.g. "1.8" over "1.7",
            // and returns its JavaHome value. If that key has no string JavaHome value, the result
            // is null.
            foreach (string key in subKeys)
            {
                if (key.CompareTo(maxKeyValue) > 0)
                {
                    jdkHomePath = RegistryHelper.GetValue(subKeyPrefix + key, "JavaHome", registryKeyEntry) as string;
                    maxKeyValue = key;
                }
            }

            return jdkHomePath;
        }
    }
}
