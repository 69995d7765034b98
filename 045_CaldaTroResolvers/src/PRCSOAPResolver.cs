/*
 * Pins a boolean property to true whenever CALL_PROTOCOL is SOAP: the default becomes true, the
 * property turns read-only and IsValid rejects false. For any other protocol it stays editable and
 * GetDefaultValue returns false. It is hidden when idISPRCWEBSERVICE compares equal to false.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common.Objects;
using Jalnora.Architecture.Common.Objects;

namespace CaldaTro.Resolvers
{
    /// <summary>
    /// Genera el valor por defecto y controla el estado de solo lectura de esta propiedad.
    /// </summary>
	internal sealed class PRCSOAPResolver : PRCResourceResolverBase, IReadOnlyResolver, IVisibleResolver, IDefaultResolver, IValidResolver
	{
        private static string[] m_dependencies =
		{
			"idISPRCWEBSERVICE",
            "CALL_PROTOCOL"
		};
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
            if(TypedCompare(propertyBag, "CALL_PROTOCOL", "SOAP") == 0)
            {
                value = true;
                return true;
            }            
            // Outside SOAP, true is still assigned to satisfy the out parameter, but false is
            // returned.
            value = true;
            return false;
		}

        public bool IsReadOnly(IPropertyBag propertyBag)
        {
            if(TypedCompare(propertyBag, "CALL_PROTOCOL", "SOAP") == 0)
            {
                return true;
            }            
            return false;
        }
        
        public bool IsVisible(IPropertyBag propertyBag)
        {
            if(TypedCompare(propertyBag, "idISPRCWEBSERVICE", false) == 0 )
            {
                return false;
            }            
            return true;
        }
        
        public bool IsValid(IPropertyBag propertyBag, object value)
        {
            // Both conditions must hold: false under SOAP is rejected, while false under any other
            // protocol, or true under SOAP, passes.
            if(TypedCompare(propertyBag, value, false) == 0 && TypedCompare(propertyBag, "CALL_PROTOCOL", "SOAP") == 0)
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
