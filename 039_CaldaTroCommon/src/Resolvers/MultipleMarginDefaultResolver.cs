/*
 * Builds the default margin values for a theme style. MultipleMarginDefaultResolver and
 * SDMultipleMarginDefaultResolver follow the same pattern, each wrapping the bag's
 * PropertiesObject as a ThemeStyle in its own margin type. Both succeed only when the bag is a
 * PropertyManager. Otherwise they return false with null.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common.CustomTypes;
using CaldaTro.Common.Objects.Themes;
using CaldaTro.Common.Objects.Themes.CustomTypes;

namespace CaldaTro.Common.Resolvers
{
    public class MultipleMarginDefaultResolver : IDefaultResolver
    {
        #region IDefaultResolver Members

        public bool GetDefaultValue(IPropertyBag properties, out object value)
        {
            value = null;
            if (properties is PropertyManager)
            {
                value = new MultipleMarginType((properties as PropertyManager).PropertiesObject as ThemeStyle);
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
    /// Differs from MultipleMarginDefaultResolver only in creating an SDMultipleMarginType. A
    /// PropertiesObject that is not a ThemeStyle is passed as null.
    /// </summary>
    public class SDMultipleMarginDefaultResolver : IDefaultResolver
    {
        #region IDefaultResolver Members

        public bool GetDefaultValue(IPropertyBag properties, out object value)
        {
            value = null;
            if (properties is PropertyManager)
            {
                value = new SDMultipleMarginType((properties as PropertyManager).PropertiesObject as ThemeStyle);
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
