/*
 * Adds only a GetDependencies that returns null; every other behaviour comes from
 * HTMLSFLResourceResolverBase.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class HTMLSFLtitleResolver : HTMLSFLResourceResolverBase
    {
        public string[] GetDependencies()
        { // no dependencies
            return null;
        }
	}
}
