/*
 * Resolves the destination type as one of two items, Queue or Topic, and defaults to Queue. It
 * uses the same visibility test as the other idISBCEJB-dependent resolvers: it is hidden when
 * idISBCEJB equals false, and otherwise shown only for Generator "-1", "11" or "12".
 */
using CaldaTro.Common.Resolvers;
using Jalnora.Architecture.Common.Exceptions;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Properties;
using System.Collections.Generic;

namespace CaldaTro.Resolvers
{
	internal sealed class PRCidDEST_TypeResolver : PRCResourceResolverBase, IDefaultResolver, IVisibleResolver, IValuesResolver
	{
	    static ValuesItem[] m_values =			new ValuesItem[] {	new ValuesItem("idDEST_Type_QUEUE","Queue"),
																		new ValuesItem("idDEST_Type_TOPIC","Topic")
																	};
	    /// <summary>
	    /// idISBCEJB is the only bag property IsVisible reads, because Generator comes from the
	    /// context.
	    /// </summary>
	    static string[] m_dependencies = new string[]{"idISBCEJB"};

	    public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
	    {
	        // This is the first item of m_values, so the property starts as Queue.
	        value = "idDEST_Type_QUEUE";
	        return true;
	    }

	    public bool IsVisible(IPropertyBag propertyBag)
	    {
	        // For example, with idISBCEJB false it is hidden whatever the Generator. With
	        // idISBCEJB true and Generator "-1" it is shown.
	        if(TypedCompare(propertyBag, "idISBCEJB", false) == 0)
	            return false;

	        // show only for RPT generator
	        if(CompareFromContext(propertyBag, "Generator", "-1") != 0 && CompareFromContext(propertyBag, "Generator", "11") != 0 && CompareFromContext(propertyBag, "Generator", "12") != 0)
	            return false;
	        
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
		
	    /// <summary>
	    /// Only one of the two items may be held at a time.
	    /// </summary>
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
