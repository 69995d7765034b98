/*
 * On each call, creates a new MultipleScalableAreaType around the PropertyManager's
 * PropertiesObject and returns it as the default. A bag that is not a PropertyManager gets null
 * and false.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Common.Resolvers
{
    public class MultipleScalableAreaDefaultResolver : IDefaultResolver
    {
        #region IDefaultResolver Members

        public bool GetDefaultValue(IPropertyBag properties, out object value)
        {
            value = null;
            if (properties is PropertyManager)
            {
                // The wrapped PropertiesObject is passed in, not the bag itself.
                value = new Objects.Themes.CustomTypes.MultipleScalableAreaType((properties as PropertyManager).PropertiesObject);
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
