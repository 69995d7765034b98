/*
 * Adds only a GetDependencies that returns null to the shared resource base.
 */
using CaldaTro.Common.Resolvers;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class SPC_WARNINGS_DISABLEDResolver : SharedResourceResolverBase
	{		

	    public string[] GetDependencies()
	    {
	        return null; 
	    }
	}
}
