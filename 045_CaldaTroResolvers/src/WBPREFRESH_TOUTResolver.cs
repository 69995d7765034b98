/*
 * Adds nothing to its base resolver except a GetDependencies that returns null, so this property
 * declares no dependencies.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
    internal sealed class WBPREFRESH_TOUTResolver : WBPResourceResolverBase
    {
        #region IDependencyResolver Members

        public string[] GetDependencies()
        {
            return null;
        }

        #endregion
    }
}
