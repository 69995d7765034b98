/*
 * Decides the default, the read-only state and the visibility of a boolean property from four
 * other properties, all listed as dependencies.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common.Objects;
using Jalnora.Architecture.Common.Objects;

namespace CaldaTro.Resolvers
{
    internal sealed class PRCRESTResolver : PRCResourceResolverBase, IReadOnlyResolver, IDefaultResolver, IVisibleResolver
    {
        private static string[] m_dependencies =
        {
            "idISPRCWEBSERVICE",
            "CALL_PROTOCOL",
            "IsMain",
            "idConnectivitySupport"
        };
        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            // This case is checked first, so a SOAP main object gets false even when
            // idConnectivitySupport is idOnline; the later true branch is never reached for it.
            if(TypedCompare(propertyBag, "CALL_PROTOCOL", "SOAP") == 0 && TypedCompare(propertyBag, "IsMain", true) == 0)
            {
                value = false;
                return true;
            }
            if(TypedCompare(propertyBag, "idConnectivitySupport", "idOnline") == 0)
            {
                value = true;
                return true;
            }
            // When neither case matches, value is still set to true, since an out parameter must
            // be assigned, but the method returns false.
            value = true;
            return false;
        }

        public bool IsReadOnly(IPropertyBag propertyBag)
        {
            if(TypedCompare(propertyBag, "idConnectivitySupport", "idOnline") == 0)
            {
                return true;
            }
            return false;
        }

        public bool IsVisible(IPropertyBag propertyBag)
        {
            // Hidden only when idISPRCWEBSERVICE compares equal to false.
            if(TypedCompare(propertyBag, "idISPRCWEBSERVICE", false) == 0)
            {
                return false;
            }
            return true;
        }

        public string[] GetDependencies()
        {
            return m_dependencies;
        }
    }
}
