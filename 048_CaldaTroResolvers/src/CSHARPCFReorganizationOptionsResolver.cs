/*
 * Defaults the reorganization options to the single command-line flag "-nogui". This matches the
 * create-database default but without "-noverifydatabaseschema", and the setting has no
 * dependencies.
 */
using CaldaTro.Common.Resolvers;
using CaldaTro.Common;
using Jalnora.Common.Properties;
using System.Collections.Generic;

namespace CaldaTro.Resolvers
{
	internal sealed class CSHARPCFReorganizationOptionsResolver : CSHARPCFResourceResolverBase, IDefaultResolver
	{
	    public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
	    {
	        value = "-nogui";
	        return true;
	    }

	    public string[] GetDependencies()
	    {
	        return null;
	    }
	}
}
