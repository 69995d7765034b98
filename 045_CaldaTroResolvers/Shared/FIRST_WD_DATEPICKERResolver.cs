/*
 * Resolves the first weekday of a web date picker. The property is shown only for web generation
 * when the date picker is not set to "No". It defaults to "Sunday" and offers "Sunday", plus
 * "Monday" unless the picker setting is "No".
 */
using Jalnora.Common.Properties;
using System.Collections.Generic;
using System;

namespace CaldaTro.Resolvers
{
	internal sealed class FIRST_WD_DATEPICKERResolver : SharedResourceResolverBase, IDefaultResolver, IValidResolver, IVisibleResolver, IValuesResolver
	{
	    private static ValuesItem[] m_values = { new ValuesItem("Sunday", "Sunday"), new ValuesItem("Monday", "Monday"), new ValuesItem("UMPV", "Use Environment property value") };
	    /// <summary>
	    /// Lists both properties that IsVisible and IsValid read.
	    /// </summary>
	    static string[] m_dependencies = { "IS_WEB_GEN", "idUSE_WEB_DATEPICKER" };

	    public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
	    {
	        value = "Sunday";
	        return true;
	    }

	    public bool IsVisible(IPropertyBag propertyBag)
	    {
	        // A nonzero result means IS_WEB_GEN does not match true, which hides the property
	        // before the picker setting is checked.
	        if (TypedCompare(propertyBag, "IS_WEB_GEN", true) != 0)
	            return false;
	        if (TypedCompare(propertyBag, "idUSE_WEB_DATEPICKER", "No") == 0)
	            return false;
	        return true;
	    }

	    public bool IsValid(IPropertyBag propertyBag, object value)
	    {
	        // "Monday" is refused only while idUSE_WEB_DATEPICKER is "No"; in that case GetValues
	        // yields "Sunday" alone.
	        if (TypedCompare(propertyBag, value, "Monday") == 0 && TypedCompare(propertyBag, "idUSE_WEB_DATEPICKER", "No") == 0)
	            return false;
	        if (TypedCompare(propertyBag, value, "UMPV") == 0 && TypedCompare(propertyBag, "idUSE_WEB_DATEPICKER", "No") == 0)
	            return false;
	        // "UMPV" is refused whatever the picker setting, so it is never offered.
	        if (TypedCompare(propertyBag, value, "UMPV") == 0)
	            return false;
	        return true;
	    } 

	    public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
	    {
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
