/*
 * Defaults AS_TIMEOUT to 0 and makes it applicable only in the first AS_MODE entry, so AS_MODE is
 * its single dependency.
 */
using CaldaTro.Common;
using Jalnora.Common.Resources;
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
    internal sealed class CBLAS_TIMEOUTResolver : CBLResourceResolverBase, IDefaultResolver, IApplyResolver
    {
        #region IDefaultResolver Members
        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            value = 0;
            return true;
        }
        #endregion

        #region IApplyResolver Members
        public bool IsApplicable(IPropertyBag propertyBag)
        {
            // Only AS_MODE 0 matches, which the mode table labels FTP over TCP/IP. With 2, the
            // timeout is not applicable.
            if (TypedCompare(propertyBag, "AS_MODE", 0) == 0)
                return true;//FTP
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
