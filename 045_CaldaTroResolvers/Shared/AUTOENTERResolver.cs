/*
 * Supplies a fixed default of "No" and a fixed three-entry list for a yes/no property that can
 * also defer to the environment value.
 */
using Jalnora.Common.Properties;
using Jalnora.Common.Resource;
using System.Collections.Generic;
using System;

namespace CaldaTro.Resolvers
{
	internal sealed class AUTOENTERResolver : SharedResourceResolverBase, IDefaultResolver, IValuesResolver
	{
	    static ValuesItem[] m_values = new ValuesItem[] 
		{
			new ValuesItem("UMPV", "Use Environment property value"),
			new ValuesItem("No", "No"),
			new ValuesItem("Yes", "Yes")
		};

	    #region IDefaultResolver Members

	    /// <summary>
	    /// The bag is not read: every call sets "No" and returns true.
	    /// </summary>
	    public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
	    {
	        value = "No";
	        return true;
	    }

	    #endregion


	    #region IValuesResolver Members

	    /// <summary>
	    /// Nothing is filtered through a validity rule, so all of m_values is returned, "UMPV"
	    /// included, in array order.
	    /// </summary>
	    public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
	    {
	        return m_values;
	    }

	    public object GetValueFromName(string name)
	    {
	        return base.GetValue(m_values, name);
	    }

	    public string GetNameFromValue(object value)
	    {
	        return base.GetName(m_values, value);
	    }

	    public bool GetNonExclusiveValuesSupported()
	    {
	        return false;
	    }

	    public string[] GetDependencies()
	    {
	        //No dependencies
	        return null;
	    }


	    #endregion
	}
}
