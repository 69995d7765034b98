/*
 * A sealed resolver built on the base class; its single added method reports null as its
 * dependency list.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
    internal sealed class GridColumnClassThemeStyletitle_font_sizeResolver : GridColumnClassThemeStyleResourceResolverBase
    {
        #region IResolver Members

        public string[] GetDependencies()
        {
            return null;
        }

        #endregion
    }
}
