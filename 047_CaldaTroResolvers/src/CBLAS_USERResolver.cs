/*
 * Validates AS_USER and ties it to AS_MODE. A null or blank name fails, and the property applies
 * only when AS_MODE compares equal to 0, 1 or 4, the same rule used by AS_PASS and AS_REMEMPASS.
 */
using CaldaTro.Common;
using Jalnora.Common.Resources;
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	internal sealed class CBLAS_USERResolver : CBLResourceResolverBase, IValidResolver, IApplyResolver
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
            // The checks stop at the first match. A mode of 2 falls through all three, and the
            // method returns false.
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
