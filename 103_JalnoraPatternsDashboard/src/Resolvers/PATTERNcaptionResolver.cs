/*
 * Resolver for the caption attribute that adds only a GetDependencies method reporting no
 * dependencies.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;
using Jalnora.Patterns.Dashboard.Custom;

namespace Jalnora.Patterns.Dashboard.Resolvers
{
    # region PatternAttribute'caption'

    internal sealed class PATTERNcaptionResolver : ResolverBase
    {
        public string[] GetDependencies()
        {
            return null;
        }
    }

    # endregion
}
