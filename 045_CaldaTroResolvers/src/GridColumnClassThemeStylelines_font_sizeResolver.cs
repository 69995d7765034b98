/*
 * A sealed subclass of the base resolver whose lone member reports null for the dependency list
 * and names nothing.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
    internal sealed class GridColumnClassThemeStylelines_font_sizeResolver : GridColumnClassThemeStyleResourceResolverBase
    {
        #region IResolver Members

        public string[] GetDependencies()
        {
            return null;
        }

        #endregion
    }
}
