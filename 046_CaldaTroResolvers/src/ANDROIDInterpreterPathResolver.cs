/*
 * Declares no dependencies; the factory attaches its default and the CompilerJava validity
 * resolver.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
    internal sealed class ANDROIDInterpreterPathResolver : ANDROIDResourceResolverBase
    {
        public string[] GetDependencies()
        {
            return null;
        }
    }
}
