/*
 * Declares no dependencies; the factory registers a separate default resolver for this property.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
    internal sealed class ANDROIDMakeResolver : ANDROIDResourceResolverBase
    {
        public string[] GetDependencies()
        {
            return null;
        }
    }
}
