/*
 * Forces a boolean property to true when CALL_PROTOCOL is SOAP or idConnectivitySupport is
 * idOnline. In either case the default is true, the property is read-only and false fails
 * validation. Otherwise GetDefaultValue assigns false and returns false, the property is editable,
 * and IsValid accepts the value. The REST and SOAP resolvers hide their properties when this one
 * is false.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common.Objects;
using Jalnora.Architecture.Common.Objects;

namespace CaldaTro.Resolvers
{
    /// <summary>
    /// Genera el valor por defecto y controla el estado de solo lectura de esta propiedad.
    /// </summary>
	internal sealed class PRCidISPRCWEBSERVICEResolver : PRCResourceResolverBase, IReadOnlyResolver, IDefaultResolver, IValidResolver
	{
        private static string[] m_dependencies =
		{
            "CALL_PROTOCOL",
            "idConnectivitySupport"
		};
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
            if(TypedCompare(propertyBag, "CALL_PROTOCOL", "SOAP") == 0)
            {
                value = true;
                return true;
            }            
            if(TypedCompare(propertyBag, "idConnectivitySupport", "idOnline") == 0)
            {
                value = true;
                return true;
            }
            // Example: CALL_PROTOCOL EJB with idOffline reaches this point, assigning false and
            // returning false.
            value = false;
            return false;
		}

        public bool IsReadOnly(IPropertyBag propertyBag)
        {
            if(TypedCompare(propertyBag, "CALL_PROTOCOL", "SOAP") == 0)
            {
                return true;
            }            
            if(TypedCompare(propertyBag, "idConnectivitySupport", "idOnline") == 0)
            {
                return true;
            }
            return false;
        }
        
        public bool IsValid(IPropertyBag propertyBag, object value)
        {
            // The two checks mirror the locking conditions of GetDefaultValue and IsReadOnly, each
            // rejecting false only under its own condition.
            if(TypedCompare(propertyBag, value, false) == 0 && TypedCompare(propertyBag, "CALL_PROTOCOL", "SOAP") == 0)
            {
                return false;
            }            
            if(TypedCompare(propertyBag, value, false) == 0 && TypedCompare(propertyBag, "idConnectivitySupport", "idOnline") == 0)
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
