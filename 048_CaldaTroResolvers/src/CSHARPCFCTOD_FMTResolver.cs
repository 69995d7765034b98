/*
 * Lists the date formats this setting may take, each a code paired with its pattern, and defaults
 * to "L", language dependent. GetValues returns all seven entries unfiltered, and codes and labels
 * convert through the base helpers.
 */
using Jalnora.Common.Properties;
using System.Collections.Generic;

namespace CaldaTro.Resolvers
{
	internal sealed class CSHARPCFCTOD_FMTResolver : CSHARPCFResourceResolverBase, IDefaultResolver, IValuesResolver
	{
	    /// <summary>
	    /// Codes ending in 4 use four-digit years: "ENG4" is mm/dd/yyyy, where "ENG" is mm/dd/yy.
	    /// "Y4MD" does the same for "YMD".
	    /// </summary>
	    private static ValuesItem[] m_values = { new ValuesItem("ENG", "mm/dd/yy"), new ValuesItem("SPA", "dd/mm/yy"), new ValuesItem("YMD", "yy/mm/dd"),
	                                             new ValuesItem("ENG4", "mm/dd/yyyy"), new ValuesItem("SPA4", "dd/mm/yyyy"), new ValuesItem("Y4MD", "yyyy/mm/dd"),
	                                             new ValuesItem("L", "Language Dependent")};

	    public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
	    {
	        value = "L";
	        return true;
	    }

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
