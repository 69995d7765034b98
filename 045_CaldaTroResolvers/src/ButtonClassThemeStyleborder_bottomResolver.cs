/*
 * Only reports a null dependency list on top of the shared resource base.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class ButtonClassThemeStyleborder_bottomResolver : ButtonClassThemeStyleResourceResolverBase
	{
	    public string[] GetDependencies() 
	    { 
	        return null; 
	    }
	}
}
