/*
 * Resolver for background_color that always yields the default string "Dominant" and returns true
 * without reading the property bag; it reports no dependencies.
 */
using CaldaTro.Common;
using Jalnora.Common.Properties;


namespace CaldaTro.Resolvers
{
    internal sealed class TabSDClassThemeStylebackground_colorResolver : TabSDClassThemeStyleResourceResolverBase, IDefaultResolver
    {
        #region Public methods
        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            value = "Dominant";
            return true;
        }

        public string[] GetDependencies()
        {
            return null;
        }
        #endregion
    }
}
