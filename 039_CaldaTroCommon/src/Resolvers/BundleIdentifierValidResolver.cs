/*
 * Checks a string value one character at a time and fails on the first character that is not an
 * ASCII letter, digit, dot or hyphen. Non-string values, null and the empty string all pass.
 */
using Jalnora.Common;
using Jalnora.Common.Properties;
using CaldaTro.Common.Objects;

namespace CaldaTro.Common.Resolvers
{
    public class BundleIdentifierValidResolver : IValidResolver
    {
        #region IValidResolver Members

        public bool IsValid(IPropertyBag propertyBag, object value)
        {
            if (value is string)
            {
                string s = value.ToString();

                for (int i = 0; i <s.Length; i++)
                {
                    char c = s[i];
                    if (!IsValidCharacter(c))
                        return false;
                }   
            }
            return true;
        }

        /// <summary>
        /// For example 'com.app-1' passes, while 'com_app' fails at the underscore.
        /// </summary>
        internal static bool IsValidCharacter(char c)
        {
            return
                (c >= 'a' && c <= 'z') ||
                (c >= 'A' && c <= 'Z') ||
                (c >= '0' && c <= '9') ||
                c == '.' || c == '-';
        }

        #endregion
        public string[] GetDependencies()
        {
            return null;
        }
    }
}
