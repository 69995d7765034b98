/*
 * Builds the default padding values for a theme style. MultiplePaddingDefaultResolver and
 * SDMultiplePaddingDefaultResolver follow the same pattern, each wrapping the bag's
 * PropertiesObject as a ThemeStyle in its own padding type. Both succeed only when the bag is a
 * PropertyManager. Otherwise they return false with null.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common.CustomTypes;
using CaldaTro.Common.Objects.Themes;
using CaldaTro.Common.Objects.Themes.CustomTypes;

namespace CaldaTro.Common.Resolvers
{
    public class MultiplePaddingDefaultResolver : IDefaultResolver
    {
        #region IDefaultResolver Members

        public bool GetDefaultValue(IPropertyBag properties, out object value)
        {
            value = null;
            if (properties is PropertyManager)
            {
                value = new MultiplePaddingType((properties as PropertyManager).PropertiesObject as ThemeStyle);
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
    /// <summary>
    /// Differs from MultiplePaddingDefaultResolver only in creating an SDMultiplePaddingType. A
    /// PropertiesObject that is not a ThemeStyle is passed as null.
    /// </summary>
    public class SDMultiplePaddingDefaultResolver : IDefaultResolver
    {
        #region IDefaultResolver Members

        public bool GetDefaultValue(IPropertyBag properties, out object value)
        {
            value = null;
            if (properties is PropertyManager)
            {
                value = new SDMultiplePaddingType((properties as PropertyManager).PropertiesObject as ThemeStyle);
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
