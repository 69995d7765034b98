/*
 * Resolver for highlighted_background_color whose default is always the string "Accent", returned
 * with true regardless of the property bag; no dependencies are reported.
 */
using CaldaTro.Common;
using Jalnora.Common.Properties;


namespace CaldaTro.Resolvers
{
    internal sealed class TabSDClassThemeStylehighlighted_background_colorResolver : TabSDClassThemeStyleResourceResolverBase, IDefaultResolver
    {
        #region Public methods
        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            value = "Accent";
            return true;
        }

        public string[] GetDependencies()
        {
            return null;
        }
        #endregion
    }
}
