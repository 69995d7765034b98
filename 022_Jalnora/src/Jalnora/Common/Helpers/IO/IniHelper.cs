#region usings
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
#endregion

namespace Jalnora.Common.Helpers.IO
{
    /// <summary>
    /// 用于访问Ini配置文件的帮助类
    /// </summary>
    public class IniHelper
    {
        [DllImport("KERNEL32.DLL", EntryPoint = "GetPrivateProfileStringW", ExactSpelling = true, CharSet = CharSet.Unicode, SetLastError = true, CallingConvention = CallingConvention.StdCall)]
        private static extern int GetPrivateProfileString(
                string lpAppName,
                string lpKeyName,
                string lpDefault,
                string lpReturnString,
                int nSize, string lpFilename);

        [DllImport("KERNEL32.DLL", EntryPoint = "WritePrivateProfileStringW", ExactSpelling = true, CharSet = CharSet.Unicode, SetLastError = true, CallingConvention = CallingConvention.StdCall)]
        private static extern int WritePrivateProfileString(
                string lpAppName,
                string lpKeyName,
                string lpString,
                string lpFilename);

        /// <summary>
        /// Gets the categories.
        /// </summary>
        /// <param name="iniFile">The ini file.</param>
        /// <returns></returns>
        public static List<string> GetCategories(string iniFile)
        {
            // With null section and key the API writes every section name, each ending in a null,
            // plus one extra null; the buffer is prefilled with spaces so it has room for that.
            String returnString = new String(' ', 65536);

            GetPrivateProfileString(null, null, null, returnString, 65536, iniFile);
            List<String> Categories = new List<string>(returnString.Split('\0'));
            // Splitting leaves an empty entry between the two final nulls and the unused
            // space-padding tail; both are dropped, e.g. "A\0B\0\0   " gives A, B. Output cut
            // short by the buffer size can lose real names here.
            Categories.RemoveRange(Categories.Count - 2, 2);
            return Categories;
        }

        /// <summary>
        /// Gets the keys.
        /// </summary>
        /// <param name="iniFile">The ini file.</param>
        /// <param name="section">The section.</param>
        /// <returns></returns>
        public static List<string> GetKeys(string iniFile, string section)
        {
            String returnString = new String(' ', 32768);
            // With a section but null key, the API lists that section's key names in the same
            // null-separated form.
            GetPrivateProfileString(section, null, null, returnString, 32768, iniFile);
            List<String> Keys = new List<string>(returnString.Split('\0'));
            Keys.RemoveRange(Keys.Count - 2, 2);
            return Keys;
        }

        /// <summary>
        /// Gets the ini file string.
        /// </summary>
        /// <param name="iniFile">The ini file.</param>
        /// <param name="section">The name of the section containing the key name whose value you want to retrieve.</param>
        /// <param name="key">The name of the key whose associated string is to be retrieved.</param>
        /// <param name="defaultValue">The default value of the string to be retrieved.</param>
        /// <returns>Returns the retrieved string.</returns>
        public static string GetIniFileString(string iniFile, string section, string key, string defaultValue)
        {
            string s = new string(' ', 1024);
            // Values longer than 1023 characters are truncated; everything after the first null is
            // padding.
            GetPrivateProfileString(section, key, defaultValue, s, 1024, iniFile);
            return s.Split('\0')[0];
        }
    }
}
