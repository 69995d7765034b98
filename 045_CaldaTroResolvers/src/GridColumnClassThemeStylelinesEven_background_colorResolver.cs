/*
 * A sealed resolver that keeps the base class behavior and returns a null dependency list rather
 * than an empty one.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
    internal sealed class GridColumnClassThemeStylelinesEven_background_colorResolver : GridColumnClassThemeStyleResourceResolverBase
    {
        #region IResolver Members

        public string[] GetDependencies()
        {
            return null;
        }

        #endregion
    }
}
