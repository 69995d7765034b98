/*
 * Gives a property a fixed default of "No" and lists all three entries, including the environment
 * fallback "UMPV", without filtering.
 */
using CaldaTro.Common.Resolvers;
using Jalnora.Common.Properties;
using System.Collections.Generic;

namespace CaldaTro.Resolvers
{
	internal sealed class GENERATE_ILEResolver : SharedResourceResolverBase, IDefaultResolver, IValuesResolver
	{
	    static ValuesItem[] m_values =			new ValuesItem[] {	new ValuesItem("UMPV","Use Environment property value"),
	        new ValuesItem("No","No"),
	        new ValuesItem("Yes","Yes")
	    };

	    public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
	    {
	        value = "No";
	        return true;
	    }

	    /// <summary>
	    /// The class does not implement IValidResolver, so nothing removes "UMPV" and the list is
	    /// "UMPV", "No", "Yes", in array order.
	    /// </summary>
	    public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
	    {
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
