/*
 * Controls visibility only: the property is shown while CALL_PROTOCOL compares equal to SOAP and
 * hidden for every other value. CALL_PROTOCOL is its single declared dependency.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common.Objects;
using Jalnora.Architecture.Common.Objects;

namespace CaldaTro.Resolvers
{
    /// <summary>
	/// Propiedad SOAP_NAMESPACE.
    /// </summary>
	internal sealed class PRCSOAP_NAMESPACEResolver : PRCResourceResolverBase, IVisibleResolver
	{
		private static string[] m_dependencies =
		{
			"CALL_PROTOCOL"
		};

        public bool IsVisible(IPropertyBag propertyBag)
        {
            if(TypedCompare(propertyBag, "CALL_PROTOCOL", "SOAP") != 0)
                return false;
            return true;
        }

		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}
}
