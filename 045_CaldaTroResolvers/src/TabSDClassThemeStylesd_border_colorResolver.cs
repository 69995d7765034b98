/*
 * Resolver for sd_border_color giving the fixed default string "Accent" with a true result,
 * whatever the bag holds; it reports no dependencies.
 */
using CaldaTro.Common;
using Jalnora.Common.Properties;


namespace CaldaTro.Resolvers
{
    internal sealed class TabSDClassThemeStylesd_border_colorResolver : TabSDClassThemeStyleResourceResolverBase, IDefaultResolver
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
