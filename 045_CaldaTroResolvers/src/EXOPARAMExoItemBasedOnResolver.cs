/*
 * Resolver for ExoItemBasedOn that adds only a GetDependencies method, which returns null.
 */
using CaldaTro.Common.Resolvers;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
    internal sealed class EXOPARAMExoItemBasedOnResolver : EXOPARAMResourceResolverBase
    {
        public string[] GetDependencies()
        {
            return null;
        }
    }
}
