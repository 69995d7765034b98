/*
 * For Image objects, mirrors the image's ThemeDependant flag as the default; for other objects
 * value is false and no default is reported.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common.Objects;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Udm.Framework;

namespace CaldaTro.Common.Resolvers
{
    public class IsThemeDependantDefaultResolver : IDefaultResolver
    {
        #region IDefaultResolver Members

        public bool GetDefaultValue(IPropertyBag properties, out object value)
        {
            value = false;
            // The bag is cast directly to PropertyManager, so any other bag type throws an
            // InvalidCastException.
            if (((PropertyManager)properties).PropertiesObject is Image)
            {
                value = ((Image)((PropertyManager)properties).Owner).ThemeDependant;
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
