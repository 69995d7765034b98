/*
 * Gives AS_REMEMPASS a default of false and makes it applicable for the same AS_MODE values as the
 * user and password properties, so it depends on AS_MODE.
 */
using CaldaTro.Common;
using Jalnora.Common.Resources;
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	internal sealed class CBLAS_REMEMPASSResolver : CBLResourceResolverBase, IDefaultResolver, IApplyResolver
	{
        #region IDefaultResolver Members
        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            value = false;
            return true;
        }
        #endregion

        #region IApplyResolver Members
        public bool IsApplicable(IPropertyBag propertyBag)
        {
            // Applies when TypedCompare reports AS_MODE equal to 0, 1 or 4. For 2, the other entry
            // in the mode table, it returns false.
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
