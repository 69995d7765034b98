/*
 * Validates AS_PASS and decides when it applies. The value must be neither null nor blank, and the
 * property is relevant only for some AS_MODE values, so AS_MODE is its declared dependency.
 */
using CaldaTro.Common;
using Jalnora.Common.Resources;
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	internal sealed class CBLAS_PASSResolver : CBLResourceResolverBase, IValidResolver, IApplyResolver
	{
        #region IValidResolver Members
        public bool IsValid(IPropertyBag propertyBag, object value)
		{
			//null is not a valid value
			if (Compare(propertyBag, value, null) == 0)
				return false; 
			
			//Blank is not a valid value
			if (TypedCompare(propertyBag, value, "") == 0)
				return false; 
			return true;
		}
        #endregion

        #region IApplyResolver Members
        public bool IsApplicable(IPropertyBag propertyBag)
        {
            // Each check compares the AS_MODE value in the bag with one number, and a result of 0
            // counts as a match. With AS_MODE 2, none of the checks match and the method returns
            // false.
            if (TypedCompare(propertyBag, "AS_MODE", 0) == 0 ||
                TypedCompare(propertyBag, "AS_MODE", 1) == 0 ||
                TypedCompare(propertyBag, "AS_MODE", 4) == 0)
                return true;
            return false;
        }

        static private string[] m_dependencies = new string[] { "AS_MODE" };
        
        public string[] GetDependencies()
        {
            return m_dependencies;	            
        }
        #endregion
    }
}
