/*
 * Declares no dependencies; the factory adds separate default and validity resolvers for it.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
    internal sealed class ANDROIDPACKAGEResolver : ANDROIDResourceResolverBase
    {
        public string[] GetDependencies()
        {
            return null;
        }
    }
}
