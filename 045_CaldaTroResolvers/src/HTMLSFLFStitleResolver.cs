/*
 * Resolver with no rules beyond the shared resource manager; GetDependencies returns null.
 */
using Jalnora.Common.Framework.Objects;
using Jalnora.Common.Properties;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	internal sealed class HTMLSFLFStitleResolver : HTMLSFLFSResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}
}
