/*
 * Builds a default border radius value tied to the theme style behind the property bag.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Objects.Themes;
using CaldaTro.Common.Objects.Themes.CustomTypes;

namespace CaldaTro.Common.Resolvers
{
    public class BorderRadiusDefaultResolver : IDefaultResolver
    {
        #region IDefaultResolver Members

        public bool GetDefaultValue(IPropertyBag properties, out object value)
        {
            value = null;

            // Only a PropertyManager exposes the underlying object, so any other bag gets no
            // default. If that object is not a ThemeStyle, the as cast hands null to
            // MultipleBRadiusType.
            PropertyManager pm = properties as PropertyManager;
            if (pm != null)
            {

                value = new MultipleBRadiusType(pm.PropertiesObject as ThemeStyle);
                return true;
            }

            return false;
        }

        public string[] GetDependencies()
        {
            return null;
        }
        #endregion
    }
}
