/*
 * Offers three commitment choices and defaults to "Yes". IsValid rejects "GX", so GetValues
 * filters that entry out and offers only "Yes" and "No". "GX" stays in m_values, so the name
 * lookups still cover it.
 */
using Jalnora.Common.Properties;
using System.Collections.Generic;

namespace CaldaTro.Resolvers
{
	internal sealed class CSHARPCFCOMMITMENTResolver : CSHARPCFResourceResolverBase, IDefaultResolver, IValidResolver, IValuesResolver
	{
	    private static ValuesItem[] m_values = { new ValuesItem("Yes", "All files"), new ValuesItem("GX", "All files except Data Views"), new ValuesItem("No", "No files")};
	    public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
	    {
	        value = "Yes";
	        return true;
	    }

	    public bool IsValid(IPropertyBag propertyBag, object value)
	    {
	        // A zero result means the two sides are equal. For example, the value "GX" gives 0 and
	        // is invalid, while "Yes" or "No" passes.
	        if (TypedCompare(propertyBag, value, "GX") == 0)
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
	        return null;
	    }
	}
}
