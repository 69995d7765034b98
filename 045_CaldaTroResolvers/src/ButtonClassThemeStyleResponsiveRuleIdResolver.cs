/*
 * Supplies an empty string as the property default, with GetDefaultValue always returning true,
 * and reports dependencies as null rather than an empty array.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class ButtonClassThemeStyleResponsiveRuleIdResolver : ButtonClassThemeStyleResourceResolverBase, IDefaultResolver
	{
	    public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
	    {
	        value = "";
	        return true;
	    }
	    public string[] GetDependencies() 
	    { 
	        return null; 
	    }
	}
}
