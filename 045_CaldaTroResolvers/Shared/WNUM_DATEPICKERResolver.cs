/*
 * Describes a Yes/No property shown only when IS_WEB_GEN compares equal to true and
 * idUSE_WEB_DATEPICKER is not "No"; both names are returned by GetDependencies. The default is
 * "No". IsValid always refuses "UMPV" and also refuses "Yes" when idUSE_WEB_DATEPICKER is "No",
 * and GetValues filters the table through it.
 */
using Jalnora.Common.Properties;
using System.Collections.Generic;
using System;

namespace CaldaTro.Resolvers
{
	internal sealed class WNUM_DATEPICKERResolver : SharedResourceResolverBase, IDefaultResolver, IValidResolver, IVisibleResolver, IValuesResolver
	{
	    private static ValuesItem[] m_values = { new ValuesItem("Yes", "Yes"), new ValuesItem("No", "No"), new ValuesItem("UMPV", "Use Environment property value") };
	    /// <summary>
	    /// Lists exactly the two properties that IsVisible and IsValid read.
	    /// </summary>
	    static string[] m_dependencies = { "IS_WEB_GEN", "idUSE_WEB_DATEPICKER" };

	    public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
	    {
	        value = "No";
	        return true;
	    }

	    public bool IsVisible(IPropertyBag propertyBag)
	    {
	        // The comparison is against the boolean true, not a string.
	        if (TypedCompare(propertyBag, "IS_WEB_GEN", true) != 0)
	            return false;
	        if (TypedCompare(propertyBag, "idUSE_WEB_DATEPICKER", "No") == 0)
	            return false;
	        return true;
	    }

	    /// <summary>
	    /// Trace: idUSE_WEB_DATEPICKER "Yes" leaves Yes and No valid; "No" leaves only No, which is
	    /// also the default. UMPV fails either way.
	    /// </summary>
	    public bool IsValid(IPropertyBag propertyBag, object value)
	    {
	        if (TypedCompare(propertyBag, value, "Yes") == 0 && TypedCompare(propertyBag, "idUSE_WEB_DATEPICKER", "No") == 0)
	            return false;
	        if (TypedCompare(propertyBag, value, "UMPV") == 0 && TypedCompare(propertyBag, "idUSE_WEB_DATEPICKER", "No") == 0)
	            return false;
	        if (TypedCompare(propertyBag, value, "UMPV") == 0)
	            return false;
	        return true;
	    } 

	    public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
	    {
	        // Each call re-runs IsValid for the given bag, so the list follows the current
	        // idUSE_WEB_DATEPICKER value.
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
