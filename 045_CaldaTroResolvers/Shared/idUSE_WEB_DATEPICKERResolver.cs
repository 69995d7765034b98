/*
 * Describes a Yes/No property, defaulting to "Yes", shown only when IS_WEB_GEN compares equal to
 * true; that property is the single dependency. IsValid refuses "UMPV", so GetValues offers Yes
 * and No, while name and value lookups read the full table. WNUM_DATEPICKERResolver reads this
 * property's value.
 */
using Jalnora.Common.Properties;
using System.Collections.Generic;
using System;

namespace CaldaTro.Resolvers
{
	internal sealed class idUSE_WEB_DATEPICKERResolver : SharedResourceResolverBase, IDefaultResolver, IValidResolver, IVisibleResolver, IValuesResolver
	{
	    private static ValuesItem[] m_values = { new ValuesItem("Yes", "Yes"), new ValuesItem("No", "No"), new ValuesItem("UMPV", "Use Environment property value") };
	    static string[] m_dependencies = { "IS_WEB_GEN" };

	    public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
	    {
	        // Default "Yes" passes IsValid.
	        value = "Yes";
	        return true;
	    }

	    public bool IsVisible(IPropertyBag propertyBag)
	    {
	        // Only IS_WEB_GEN is read here, and it is the entry in m_dependencies.
	        if (TypedCompare(propertyBag, "IS_WEB_GEN", true) != 0)
	            return false;
	        return true;
	    }

	    public bool IsValid(IPropertyBag propertyBag, object value)
	    {
	        if (TypedCompare(propertyBag, value, "UMPV") == 0)
	            return false;
	        return true;
	    } 

	    public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
	    {
	        // Yields Yes and No; "UMPV" is filtered out.
	        return Where(m_values, delegate(ValuesItem v) { return IsValid(propertyBag, v.Value); });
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
	        return m_dependencies;
	    }
	}
}
