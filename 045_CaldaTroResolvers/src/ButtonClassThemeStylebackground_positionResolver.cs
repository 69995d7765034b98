/*
 * Returns null from GetDependencies and adds no default, validation or value list.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class ButtonClassThemeStylebackground_positionResolver : ButtonClassThemeStyleResourceResolverBase
	{
	    public string[] GetDependencies() 
	    { 
	        return null; 
	    }
	}
}
