/*
 * Resolver for the LastOpenGXBuild property that adds only a GetDependencies returning null.
 */
using CaldaTro.Common.Resolvers;
using Jalnora.Common.Properties;
using CaldaTro.Common;

namespace CaldaTro.Resolvers
{
	internal sealed class KBINFOLastOpenGXBuildResolver : KBINFOResourceResolverBase
	{	

		public string[] GetDependencies()
		{
			return null;
		}	
	}
}
