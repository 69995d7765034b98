/*
 * Supplies the text "(none)" as the default, the same value the loader sets as DefaultValue on
 * ThemeTransformationReference, and declares no dependencies.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class GridSDClassThemeStyleThemeTransformationReferenceResolver : GridSDClassThemeStyleResourceResolverBase, IDefaultResolver
	{
        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            value = "(none)";
            return true;
        }
        public string[] GetDependencies()
        {
            return null;
        }
    }
}
