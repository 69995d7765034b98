/*
 * Supplies true as the property default, with GetDefaultValue always returning true to signal a
 * value was produced, and lists no dependencies.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class ButtonClassThemeStyleThemeStyleCanRenameResolver : ButtonClassThemeStyleResourceResolverBase, IDefaultResolver
	{
	    public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
	    {
	        value = true;
	        return true;
	    }
	    public string[] GetDependencies() 
	    { 
	        return null; 
	    }
	}
}
