/*
 * Describes a Yes/No property that defaults to "UMPV". GetValues returns all three entries
 * unfiltered, so UMPV is offered here, and GetDependencies returns null.
 */
using CaldaTro.Common.Resolvers;
using Jalnora.Common.Properties;
using System.Collections.Generic;

namespace CaldaTro.Resolvers
{
	internal sealed class STD_FUNC_OBJECTResolver : SharedResourceResolverBase, IDefaultResolver, IValuesResolver
	{
	    static ValuesItem[] m_values =			new ValuesItem[] {	new ValuesItem("UMPV","Use Environment property value"),
	        new ValuesItem("Yes","Only standard functions"),
	        new ValuesItem("No","Allow non-standard functions")
	    };

	    public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
	    {
	        // "UMPV" is the first table entry and is offered by GetValues, since no IsValid
	        // filters it.
	        value = "UMPV";
	        return true;
	    }

	    public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
	    {
	        // Returns the static array as is: UMPV, Yes and No.
	        return m_values; 
	    }

	    public object GetValueFromName(string name)
	    {
	        return GetValue(m_values, name);
	    }

	    public string GetNameFromValue(object value)
	    {
	        return GetName(m_values, value);
	    }
		
	    public bool GetNonExclusiveValuesSupported()
	    {
	        return false;
	    }

	    public string[] GetDependencies()
	    {
	        return null; 
	    }
	}
}
