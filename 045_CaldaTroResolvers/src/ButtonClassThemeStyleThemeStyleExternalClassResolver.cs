/*
 * Supplies false as the property default, with GetDefaultValue always reporting success, and
 * returns null from GetDependencies, so no dependencies are listed.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class ButtonClassThemeStyleThemeStyleExternalClassResolver : ButtonClassThemeStyleResourceResolverBase, IDefaultResolver
	{
	    public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
	    {
	        value = false;
	        return true;
	    }
	    public string[] GetDependencies() 
	    { 
	        return null; 
	    }
	}
}
