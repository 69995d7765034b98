/*
 * Gives a boolean property a default of false and hides it when CALL_PROTOCOL compares equal to
 * EJB. For any other protocol value it stays visible.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common.Objects;
using Jalnora.Architecture.Common.Objects;

namespace CaldaTro.Resolvers
{
    /// <summary>
    /// Propiedad EXECUTE_IN_NEW_UTL.
    /// </summary>
	internal sealed class PRCEXECUTE_IN_NEW_UTLResolver : PRCResourceResolverBase, IDefaultResolver, IVisibleResolver
    {
        /// <summary>
        /// CALL_PROTOCOL is listed because IsVisible reads it.
        /// </summary>
        private static string[] m_dependencies =
		{
			"CALL_PROTOCOL"
		};

        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            value = false;
            return true;
        }
        public bool IsVisible(IPropertyBag propertyBag)
        {
            if(TypedCompare(propertyBag, "CALL_PROTOCOL", "EJB") == 0)
                return false;
            return true;
        }

		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}
}
