/*
 * Resolver for IntName with no checks of its own; GetDependencies returns null.
 */
using CaldaTro.Common.Resolvers;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
    internal sealed class EXOPARAMIntNameResolver : EXOPARAMResourceResolverBase
    {
        public string[] GetDependencies()
        {
            return null;
        }
    }
}
