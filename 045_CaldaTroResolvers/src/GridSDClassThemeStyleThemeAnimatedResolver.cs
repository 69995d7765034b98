/*
 * Supplies false as the default value and returns true every time; GetDependencies returns null,
 * so no dependencies are declared.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class GridSDClassThemeStyleThemeAnimatedResolver : GridSDClassThemeStyleResourceResolverBase, IDefaultResolver
	{
        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            value = false;
            return true;
        }
        public string[] GetDependencies()
        {
            return null;
        }
    }
}
