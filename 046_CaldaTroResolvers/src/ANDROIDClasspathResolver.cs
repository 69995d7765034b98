/*
 * Declares no dependencies; the factory pairs it with a separate default resolver.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
    internal sealed class ANDROIDClasspathResolver : ANDROIDResourceResolverBase
    {
        public string[] GetDependencies()
        {
            return null;
        }
    }
}
