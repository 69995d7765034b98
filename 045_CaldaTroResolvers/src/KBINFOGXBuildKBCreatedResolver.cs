/*
 * Resolver for the GXBuildKBCreated property that adds only a GetDependencies returning null.
 */
using CaldaTro.Common.Resolvers;
using Jalnora.Common.Properties;
using CaldaTro.Common;

namespace CaldaTro.Resolvers
{
	internal sealed class KBINFOGXBuildKBCreatedResolver : KBINFOResourceResolverBase
	{	

		public string[] GetDependencies()
		{
			return null;
		}	
	}
}
