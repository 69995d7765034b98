/*
 * Applies ExoItemExtTypeBeanJAVA only under the EJB connector, matched on the item's ExoTypeRef or
 * on the context's ExoType.
 */
using CaldaTro.Common.Resolvers;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
    internal sealed class EXOPARAMExoItemExtTypeBeanJAVAResolver : EXOPARAMResourceResolverBase, IApplyResolver
    {
        static string[] m_dependencies = { "ExoTypeRef" };

        #region IApplyResolver Members

        public bool IsApplicable(IPropertyBag propertyBag)
        {
            // If neither comparison returns 0, control falls through to false.
            if ((TypedCompare(propertyBag, "ExoTypeRef", Connector.EJB) == 0 || TypedCompareFromContext(propertyBag, "ExoType", Connector.EJB) == 0))
            {
                return true;
            }

            return false;
        }

        #endregion

        public string[] GetDependencies()
		{
            return m_dependencies;
		}
    }
}
