/*
 * Resolver for ExoItemType; the factory pairs it with separate read-only and default resolvers.
 */
using CaldaTro.Common.Resolvers;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
    internal sealed class EXOPARAMExoItemTypeResolver : EXOPARAMResourceResolverBase
    {
        public string[] GetDependencies()
        {
            return null;
        }
    }
}
