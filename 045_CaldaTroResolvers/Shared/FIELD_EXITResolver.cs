/*
 * Resolves which keys leave a field. It offers seven key schemes with a default of "Tab": one
 * scheme is never offered, and three more are withdrawn when IS_WEB_GEN matches true.
 */
using CaldaTro.Common.Resolvers;
using Jalnora.Common.Properties;
using System.Collections.Generic;
using System;

namespace CaldaTro.Resolvers
{
	internal sealed class FIELD_EXITResolver : CaldaTro.Resolvers.SharedResourceResolverBase, IDefaultResolver, IValidResolver, IValuesResolver
	{
	    private static ValuesItem[] m_values = new ValuesItem[] { new ValuesItem("Tab", "Tab, Shift-Tab"), new ValuesItem("TabEnter", "Enter, Tab, Shift-Tab"), new ValuesItem("Only+", "'+' Key, Tab, Shift-Tab"), new ValuesItem("Enter", "Enter, Down Arrow, Up Arrow, Tab, Shift-Tab"), new ValuesItem("+", "'+' Key, Down Arrow, Up Arrow, Tab, Shift-Tab"), new ValuesItem("fpw_comp", "FoxPro 2.6 generator"), new ValuesItem("last_char", "Passing last char")};

	    /// <summary>
	    /// IS_WEB_GEN is listed because IsValid reads it.
	    /// </summary>
	    private static string[] m_dependencies = new string[]{"IS_WEB_GEN"};
	    public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
	    {
	        value = "Tab";
	        return true;
	    }
	    public bool IsValid(IPropertyBag propertyBag, object value)
	    {
	        // "fpw_comp" is refused in every case, so GetNameFromValue can still read it but it is
	        // never offered in the list.
	        if (this.TypedCompare(propertyBag, value, "fpw_comp") == 0)
	        {
	            return false;
	        }
	        // This check and the next two share one rule: "Only+", "Enter" and "+" are refused
	        // when IS_WEB_GEN matches true. Outside web generation six entries are offered; under
	        // it only "Tab", "TabEnter" and "last_char" remain.
	        if (this.TypedCompare(propertyBag, value, "Only+") == 0 && this.TypedCompare(propertyBag, "IS_WEB_GEN", true) == 0)
	        {
	            return false;
	        }
	        if (this.TypedCompare(propertyBag, value, "Enter") == 0 && this.TypedCompare(propertyBag, "IS_WEB_GEN", true) == 0)
	        {
	            return false;
	        }
	        if (this.TypedCompare(propertyBag, value, "+") == 0 && this.TypedCompare(propertyBag, "IS_WEB_GEN", true) == 0)
	        {
	            return false;
	        }
	        // Any value not matched above is valid, including values that are not in m_values.
	        return true;
	    }
	    public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
	    {
	        return CaldaTro.Common.Resolvers.ResolverBase.Where(m_values, delegate(ValuesItem v){return this.IsValid(propertyBag, v.Value);});
	    }
	    public object GetValueFromName(string name)
	    {
	        return this.GetValue(m_values, name);
	    }
	    public string GetNameFromValue(object value)
	    {
	        return this.GetName(m_values, value);
	    }
	    public bool GetNonExclusiveValuesSupported()
	    {
	        return false;
	    }
	    public string[] GetDependencies()
	    {
	        return m_dependencies;
	    }
	}
}
