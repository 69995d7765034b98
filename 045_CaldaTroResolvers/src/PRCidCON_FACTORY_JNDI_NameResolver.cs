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
	internal sealed class PRCidCON_FACTORY_JNDI_NameResolver : PRCResourceResolverBase, IVisibleResolver
	{
	    static string[] m_dependencies = new string[]{"idISBCEJB"};

	    public bool IsVisible(IPropertyBag propertyBag)
	    {
	        // With idISBCEJB true and Generator "11" it is shown. With a Generator outside the
	        // three codes, all three comparisons are non-zero and it is hidden.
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
