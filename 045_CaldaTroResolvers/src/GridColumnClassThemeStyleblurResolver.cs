/*
 * A sealed resolver that inherits all of its behavior from its base class and reports its
 * dependencies as null.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
    internal sealed class GridColumnClassThemeStyleblurResolver : GridColumnClassThemeStyleResourceResolverBase
    {
        #region IResolver Members

        public string[] GetDependencies()
        {
            return null;
        }

        #endregion
    }
}
