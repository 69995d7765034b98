/*
 * Sets the default and the offered choices of a yes/no property for assigned function keys.
 * IS_WEB_GEN picks the default, and IsValid removes the environment-fallback entry from the list.
 */
using CaldaTro.Common.Resolvers;
using Jalnora.Common.Properties;
using System.Collections.Generic;
using System;

namespace CaldaTro.Resolvers
{
	internal sealed class ASSIGNED_FNC_KEYSResolver : CaldaTro.Resolvers.SharedResourceResolverBase, IDefaultResolver, IValidResolver, IValuesResolver
	{
	    private static ValuesItem[] m_values = new ValuesItem[] { new ValuesItem("Yes", "Yes"), new ValuesItem("No", "No"), new ValuesItem("UMPV", "Use Environment property value")};

	    private static string[] m_dependencies = new string[]{"IS_WEB_GEN"};
	    public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
	    {
	        // A result other than 0 means IS_WEB_GEN does not match true. In that case the default
	        // is "Yes" and the method returns true; otherwise it sets "No" and returns false.
	        if (this.TypedCompare(propertyBag, "IS_WEB_GEN", true) != 0)
	        {
	            value = "Yes";
	            return true;
	        }
	        value = "No";
	        return false;
	    }
	    public bool IsValid(IPropertyBag propertyBag, object value)
	    {
	        if (this.TypedCompare(propertyBag, value, "UMPV") == 0)
	        {
	            return false;
	        }
	        return true;
	    }
	    public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
	    {
	        // The list is m_values filtered through IsValid, so "UMPV" is never offered, but
	        // GetValueFromName still maps it.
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
