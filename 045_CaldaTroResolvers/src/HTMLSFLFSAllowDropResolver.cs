/*
 * Resolver with no rules of its own; GetDependencies returns null rather than a list.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	internal sealed class HTMLSFLFSAllowDropResolver : HTMLSFLFSResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}
}
