/*
 * Resolver for the name property; beyond its base class it only reports no dependencies, as null.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;
using CaldaTro.Common;

namespace CaldaTro.Resolvers
{
	internal sealed class RelevantDataNameResolver : RelevantDataResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}
}
