/*
 * Supplies a Boolean default of true for its property, rather than a string value, and names no
 * dependencies.
 */
using CaldaTro.Common.Resolvers;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class GenerateObjectResolver : SharedResourceResolverBase, IDefaultResolver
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
