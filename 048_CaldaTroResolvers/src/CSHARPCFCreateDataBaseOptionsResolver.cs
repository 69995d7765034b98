/*
 * Defaults the create-database options to one command-line string holding two flags, "-nogui" and
 * "-noverifydatabaseschema". The setting lists no dependencies on other settings.
 */
using CaldaTro.Common.Resolvers;
using CaldaTro.Common;
using Jalnora.Common.Properties;
using System.Collections.Generic;

namespace CaldaTro.Resolvers
{
	internal sealed class CSHARPCFCreateDataBaseOptionsResolver : CSHARPCFResourceResolverBase, IDefaultResolver
	{
	    public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
	    {
	        value = "-nogui -noverifydatabaseschema";
	        return true;
	    }

	    public string[] GetDependencies()
	    {
	        return null;
	    }
	}
}
