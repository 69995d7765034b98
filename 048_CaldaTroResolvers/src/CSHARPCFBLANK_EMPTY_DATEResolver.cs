/*
 * Gives the blank-empty-date setting a boolean default of false, not a string, and lists no
 * dependencies on other settings.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class CSHARPCFBLANK_EMPTY_DATEResolver : CSHARPCFResourceResolverBase, IDefaultResolver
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
