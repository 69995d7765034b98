/*
 * Defaults the year limit setting to the integer 40 and lists no dependencies on other settings.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class CSHARPCFYEAR_LIMITResolver : CSHARPCFResourceResolverBase, IDefaultResolver
	{
	    public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
	    {
	        value = 40;
	        return true;
	    }

	    public string[] GetDependencies()
	    {
	        return null;
	    }
	}
}
