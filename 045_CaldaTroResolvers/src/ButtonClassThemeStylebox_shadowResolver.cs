/*
 * Its only member returns null from GetDependencies; everything else comes from the base.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class ButtonClassThemeStylebox_shadowResolver : ButtonClassThemeStyleResourceResolverBase
	{
	    public string[] GetDependencies() 
	    { 
	        return null; 
	    }
	}
}
