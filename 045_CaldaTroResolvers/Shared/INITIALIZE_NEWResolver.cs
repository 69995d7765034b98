/*
 * Same Yes/No/UMPV shape: a fixed three-entry table, Yes as the default, IsValid rejecting only
 * UMPV, and GetValues listing what IsValid keeps, here Yes and No.
 */
using Jalnora.Common.Properties;
using System.Collections.Generic;
using System;

namespace CaldaTro.Resolvers
{
	internal sealed class INITIALIZE_NEWResolver : SharedResourceResolverBase, IDefaultResolver, IValidResolver, IValuesResolver
	{
	    /// <summary>
	    /// Each pair is value then display label; the value is what GetDefaultValue and IsValid
	    /// deal in.
	    /// </summary>
	    private static ValuesItem[] m_values = { new ValuesItem("Yes", "Yes"), new ValuesItem("No", "No"), new ValuesItem("UMPV", "Use Environment property value") };
	    public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
	    {
	        value = "Yes";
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
	        return Where(m_values, delegate(ValuesItem v) { return IsValid(propertyBag, v.Value); });
	    }

	    public object GetValueFromName(string name)
	    {
	        // Looks up in all three entries, UMPV included, not in the filtered list from
	        // GetValues.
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
	        // Returns null, so this resolver declares no properties it depends on.
	        return null;
	    }
	}
}
