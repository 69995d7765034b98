/*
 * Selects the main platform as the first enabled platform flag in a fixed priority order.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Common.Resolvers
{
    public class MainPlatformDefaultResolver : IDefaultResolver
    {
        #region IDefaultResolver Members

        public bool GetDefaultValue(IPropertyBag properties, out object value)
        {
            value = null;

            // Order matters: with both ANDROID and IOS set, the result is ANDROID. With no flag
            // set, value stays null, yet true is still returned.
            if (properties.GetPropertyValue<bool>("ANDROID"))
                value = "ANDROID";
            else if (properties.GetPropertyValue<bool>("BLACKBERRY"))
                value = "BLACKBERRY";
            else if (properties.GetPropertyValue<bool>("IOS"))
                value = "IOS";
            else if (properties.GetPropertyValue<bool>("WIN8"))
                value = "WIN8";
            else if (properties.GetPropertyValue<bool>("WinPhone"))
                value = "WinPhone";

            return true;
        }

        public string[] GetDependencies()
        {
            return null;
        }
        #endregion
    }
}
