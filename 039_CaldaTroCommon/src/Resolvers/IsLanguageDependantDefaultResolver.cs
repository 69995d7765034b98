/*
 * For Image objects, mirrors the image's LanguageDependant flag as the default; other objects get
 * false and no default.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common.Objects;

namespace CaldaTro.Common.Resolvers
{
    public class IsLanguageDependantDefaultResolver : IDefaultResolver
    {
        #region IDefaultResolver Members

        public bool GetDefaultValue(IPropertyBag properties, out object value)
        {
            value = false;
            // The bag is cast directly to PropertyManager, so any other bag type throws an
            // InvalidCastException.
            if (((PropertyManager)properties).PropertiesObject is Image)
            {
                value = ((Image)((PropertyManager)properties).Owner).LanguageDependant;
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
