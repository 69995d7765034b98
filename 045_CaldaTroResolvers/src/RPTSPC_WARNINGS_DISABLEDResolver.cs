/*
 * Bare resolver for SPC_WARNINGS_DISABLED: it has only GetDependencies, returning null, and the
 * factory registers its default separately.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;


namespace CaldaTro.Resolvers
{
    internal sealed class RPTSPC_WARNINGS_DISABLEDResolver : RPTResourceResolverBase
    {		

        public string[] GetDependencies()
        {
            return null; 
        }
    }
}
