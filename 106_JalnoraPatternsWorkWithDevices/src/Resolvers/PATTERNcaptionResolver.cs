/*
 * Declares no dependencies and implements none of the resolver interfaces used elsewhere.
 */
using Jalnora.Common.Properties;

namespace Jalnora.Patterns.WorkWithDevices.Resolvers
{
    internal sealed class PATTERNcaptionResolver : CaldaTro.Common.Resolvers.ResolverBase
    {
        public string[] GetDependencies()
        {
            return null;
        }
    }
}
