/*
 * Resolver that adds only GetDependencies, returning null, to the resource-based base.
 */
namespace CaldaTro.Resolvers
{
    internal sealed class EXOMETHExoItemTypeResolver : EXOMETHResourceResolverBase
    {
        public string[] GetDependencies()
        {
            return null;
        }
    }
}
