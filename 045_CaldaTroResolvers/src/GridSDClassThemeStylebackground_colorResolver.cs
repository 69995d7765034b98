/*
 * Supplies "Dominant" as the default value, which the loader's background_color definition does
 * not set itself, and declares no dependencies.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class GridSDClassThemeStylebackground_colorResolver : GridSDClassThemeStyleResourceResolverBase, IDefaultResolver
	{
        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            value = "Dominant";
            return true;
        }
        public string[] GetDependencies()
        {
            return null;
        }
    }
}
