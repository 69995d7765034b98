/*
 * Resolver registered under ThemeAnimated whose default is always the boolean false, whatever the
 * property bag holds; it reports no dependencies.
 */
using CaldaTro.Common;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
    internal sealed class TabSDClassThemeStyleThemeAnimatedResolver : TabSDClassThemeStyleResourceResolverBase, IDefaultResolver
    {
        #region Public methods
        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            value = false;
            return true;
        }

        public string[] GetDependencies()
        {
            return null;
        }
        #endregion
    }
}
