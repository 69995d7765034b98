/*
 * Declares no dependencies; the factory supplies its default and file-existence validity
 * separately.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
    internal sealed class ANDROIDCompilerJavaResolver : ANDROIDResourceResolverBase
    {
        public string[] GetDependencies()
        {
            return null;
        }
    }
}
