/*
 * Resolver for the constant flag; it adds only a null dependency list to its resource-backed base
 * class.
 */
using CaldaTro.Common.Resolvers;
using Jalnora.Common.Resources;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class RelevantDataPWFAttConstResolver : RelevantDataResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}
}
