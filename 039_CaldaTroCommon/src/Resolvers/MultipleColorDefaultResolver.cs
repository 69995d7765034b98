/*
 * Builds the default value of a multi-part color property as a MultipleColorType around the theme
 * style being edited. This happens only when the bag is a PropertyManager. A PropertiesObject that
 * is not a ThemeStyle is passed as null.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common.CustomTypes;
using CaldaTro.Common.Objects.Themes;
using CaldaTro.Common.Objects.Themes.CustomTypes;

namespace CaldaTro.Common.Resolvers
{
    public class MultipleColorDefaultResolver : IDefaultResolver
    {
        #region IDefaultResolver Members

        public bool GetDefaultValue(IPropertyBag properties, out object value)
        {
            value = null;
            if (properties is PropertyManager)
            {
                value = new MultipleColorType((properties as PropertyManager).PropertiesObject as ThemeStyle);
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
