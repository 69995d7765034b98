/*
 * Controls only visibility. The property is hidden when idISBCEJB compares equal to false, and
 * otherwise it is shown only while the context's Generator is "-1", "11" or "12".
 */
using CaldaTro.Common.Resolvers;
using Jalnora.Architecture.Common.Exceptions;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class PRCidJNDI_NameResolver : PRCResourceResolverBase, IVisibleResolver
	{
	    static string[] m_dependencies = new string[]{"idISBCEJB"};

	    public bool IsVisible(IPropertyBag propertyBag)
	    {
	        // A comparison result of 0 is taken as a match. With idISBCEJB false, the property is
	        // hidden before the Generator is checked.
	        if(TypedCompare(propertyBag, "idISBCEJB", false) == 0)
	            return false;

	        // show only for RPT generator
	        if(CompareFromContext(propertyBag, "Generator", "-1") != 0 && CompareFromContext(propertyBag, "Generator", "11") != 0 && CompareFromContext(propertyBag, "Generator", "12") != 0)
	            return false;
	        
	        return true;
	    }

	    public string[] GetDependencies()
	    {
	        return m_dependencies;
	    }
	}
}
