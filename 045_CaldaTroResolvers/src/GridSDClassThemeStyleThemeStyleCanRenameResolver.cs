/*
 * Always yields true as the default value, matching DefaultValue on the loader's
 * ThemeStyleCanRename definition, and declares no dependencies.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class GridSDClassThemeStyleThemeStyleCanRenameResolver : GridSDClassThemeStyleResourceResolverBase, IDefaultResolver
	{
        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            value = true;
            return true;
        }
        public string[] GetDependencies()
        {
            return null;
        }
    }
}
