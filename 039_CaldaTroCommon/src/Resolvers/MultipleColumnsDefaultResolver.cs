/*
 * Supplies a default MultipleColumnsType built from the PropertiesObject of a PropertyManager.
 * Other bags get null and false.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common.Objects.Themes.CustomTypes;

namespace CaldaTro.Common.Resolvers
{
    public class MultipleColumnsDefaultResolver : IDefaultResolver
    {
        public bool GetDefaultValue(IPropertyBag properties, out object value)
        {
            value = null;
            if (properties is PropertyManager)
            {
                // A new instance is created on every call.
                value = new MultipleColumnsType(((PropertyManager)properties).PropertiesObject);
                return true;
            }
            return false;
        }

        public string[] GetDependencies()
        {
            return null;
        }
    }
}
