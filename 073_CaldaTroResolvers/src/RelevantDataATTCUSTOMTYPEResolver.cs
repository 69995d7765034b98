/*
 * Resolver registered for the custom-type property; it adds only a dependency list, returning null
 * for none.
 */
using CaldaTro.Common.Resolvers;
using Jalnora.Common.Properties;
using Jalnora.Common.Framework;

namespace CaldaTro.Resolvers
{
	internal sealed class RelevantDataATTCUSTOMTYPEResolver : RelevantDataResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}
}
