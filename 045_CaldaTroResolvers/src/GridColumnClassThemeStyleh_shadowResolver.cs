/*
 * Inherits its resolving from the base class and declares no dependencies, answering
 * GetDependencies with null.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
    internal sealed class GridColumnClassThemeStyleh_shadowResolver : GridColumnClassThemeStyleResourceResolverBase
    {
        #region IResolver Members

        public string[] GetDependencies()
        {
            return null;
        }

        #endregion
    }
}
