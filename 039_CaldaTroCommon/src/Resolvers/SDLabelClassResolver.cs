/*
 * Maps three theme style names to label classes: Attribute to Textblock, AttributeTitle to
 * TextblockTitle, and AttributeSubtitle to TextblockSubtitle. Any other style name, any object
 * that is not a ThemeStyle, or a bag that is not a PropertyManager gets null and false.
 */
using System;
using Jalnora.Common.Properties;
using CaldaTro.Common.Objects.Themes;

namespace CaldaTro.Common.Resolvers
{
    public class SDLabelClassResolver : IDefaultResolver
    {
        #region IDefaultResolver Members

        public bool GetDefaultValue(IPropertyBag properties, out object value)
        {
            if (properties is PropertyManager)
            {
                // The style comes from PropertiesObject. Name comparisons are exact and
                // case-sensitive.
                ThemeStyle style = (properties as PropertyManager).PropertiesObject as ThemeStyle;
                if (style != null)
                {
                    if (style.Name == "Attribute")
                    {
                        value = "Textblock";
                        return true;
                    }

                    if (style.Name == "AttributeTitle")
                    {
                        value = "TextblockTitle";
                        return true;
                    }

                    if (style.Name == "AttributeSubtitle")
                    {
                        value = "TextblockSubtitle";
                        return true;
                    }
                }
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
