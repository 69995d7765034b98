/*
 * Offers a plain Yes/No choice for the type-errors setting with "Yes" as the default. The two-item
 * list is returned unfiltered, and names and values map through the base class helpers.
 */
using CaldaTro.Common.Resolvers;
using CaldaTro.Common;
using Jalnora.Common.Properties;
using System.Collections.Generic;

namespace CaldaTro.Resolvers
{
	internal sealed class CSHARPCFTYPE_ERRORSResolver : CSHARPCFResourceResolverBase, IDefaultResolver, IValuesResolver
	{
	    public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
	    {
	        value = "Yes";
	        return true;
	    }

	    /// <summary>
	    /// With no access modifier this field is private. Each stored value equals its label, so a
	    /// lookup in either direction yields the same text.
	    /// </summary>
	    static ValuesItem[] m_values = new ValuesItem[]
										{
											new ValuesItem("Yes", "Yes"),
											new ValuesItem("No", "No")
										};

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
