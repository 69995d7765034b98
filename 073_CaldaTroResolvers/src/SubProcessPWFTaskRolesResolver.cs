/*
 * Minimal resolver that, beyond the base class, only returns null from GetDependencies.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common;
using CaldaTro.Common.Parts;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
    internal sealed class SubProcessPWFTaskRolesResolver : SubProcessResourceResolverBase
    {
        #region IResolver

        public string[] GetDependencies()
        {
            return null;
        }
        #endregion
    }
}
