/*
 * Minimal resolver whose only member returns null from GetDependencies; everything else comes from
 * the base class.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common;
using CaldaTro.Common.Parts;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
    internal sealed class SubProcessPWFTaskPrcIsTrnResolver : SubProcessResourceResolverBase
    {
        #region IResolver

        public string[] GetDependencies()
        {
            return null;
        }
        #endregion
    }
}
