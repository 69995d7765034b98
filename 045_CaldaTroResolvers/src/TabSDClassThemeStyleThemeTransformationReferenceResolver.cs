/*
 * Resolver for ThemeTransformationReference whose default is always the string "(none)", set
 * without reading the property bag and returned with true; it reports no dependencies.
 */
using CaldaTro.Common;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
    internal sealed class TabSDClassThemeStyleThemeTransformationReferenceResolver : TabSDClassThemeStyleResourceResolverBase, IDefaultResolver
    {
        #region Public methods
        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            value = "(none)";
            return true;
        }

        public string[] GetDependencies()
        {
            return null;
        }
        #endregion
    }
}
