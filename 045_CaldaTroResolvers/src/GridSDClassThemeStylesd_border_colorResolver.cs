/*
 * Supplies "Accent" as the default value, which the loader's sd_border_color definition lacks, and
 * returns null for dependencies.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class GridSDClassThemeStylesd_border_colorResolver : GridSDClassThemeStyleResourceResolverBase, IDefaultResolver
	{
        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            value = "Accent";
            return true;
        }
        public string[] GetDependencies()
        {
            return null;
        }
    }
}
