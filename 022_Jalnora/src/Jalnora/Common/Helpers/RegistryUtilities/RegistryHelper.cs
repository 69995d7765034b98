using System;
using Microsoft.Win32;

namespace Jalnora.Common.Helpers.RegistryUtilities
{
    /// <summary>
    /// Reads the machine's registry (HKEY_LOCAL_MACHINE), in the 64-bit or the 32-bit view when
    /// asked (the KEY_WOW64 options), else in this process's own view.
    /// </summary>
    public static class RegistryHelper
    {
        public const uint KEY_DEFAULT = 0;
        public const uint KEY_WOW64_64KEY = 0x0100;
        public const uint KEY_WOW64_32KEY = 0x0200;

        /// <summary>
        /// Whether the machine has the two registry views, 64-bit and 32-bit.
        /// </summary>
        public static bool IsWow64Registry()
        {
            return Environment.Is64BitOperatingSystem;
        }

        public static object GetValue(string subKey, string name)
        {
            return GetValue(subKey, name, KEY_DEFAULT);
        }

        /// <summary>
        /// The value, or null when the key or the value is not there.
        /// </summary>
        public static object GetValue(string subKey, string name, uint option)
        {
            using (RegistryKey key = Open(subKey, option))
                return key == null ? null : key.GetValue(name);
        }

        /// <summary>
        /// The names of the key's subkeys; none when the key is not there.
        /// </summary>
        public static string[] GetSubKeyNames(string subKey, uint option)
        {
            using (RegistryKey key = Open(subKey, option))
                return key == null ? new string[0] : key.GetSubKeyNames();
        }

        /// <summary>
        /// A path value, looked for in the 64-bit view and then in the 32-bit one; null when
        /// neither has it.
        /// </summary>
        public static string FindPathValue(string subKey, string name)
        {
            return (GetValue(subKey, name, KEY_WOW64_64KEY) ?? GetValue(subKey, name, KEY_WOW64_32KEY)) as string;
        }

        private static RegistryKey Open(string subKey, uint option)
        {
            RegistryView view = option == KEY_WOW64_64KEY ? RegistryView.Registry64 : option == KEY_WOW64_32KEY ? RegistryView.Registry32 : RegistryView.Default;
            try
            {
                using (RegistryKey root = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, view))
                    return root.OpenSubKey(subKey);
            }
            catch (Exception e) when (e is System.Security.SecurityException || e is UnauthorizedAccessException || e is System.IO.IOException)
            {
                return null;
            }
        }
    }
}
