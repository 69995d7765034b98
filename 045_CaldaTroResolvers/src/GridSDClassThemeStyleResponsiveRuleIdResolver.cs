/*
 * Supplies an empty string as the default value, always returning true, and declares no
 * dependencies by returning null.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class GridSDClassThemeStyleResponsiveRuleIdResolver : GridSDClassThemeStyleResourceResolverBase, IDefaultResolver
	{
        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            value = "";
            return true;
        }
        public string[] GetDependencies()
        {
            return null;
        }
    }
}
