/*
 * Applies ExoNamespace only when the item's ExoTypeRef matches Connector.DNET; the context's
 * ExoType is not consulted.
 */
using CaldaTro.Common.Resolvers;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
    internal sealed class EXOPARAMExoNamespaceResolver : EXOPARAMResourceResolverBase, IApplyResolver
    {
        /// <summary>
        /// Names the one property that IsApplicable reads.
        /// </summary>
        static string[] m_dependencies = { "ExoTypeRef" };

        #region IApplyResolver Members

        public bool IsApplicable(IPropertyBag propertyBag)
        {
            if (TypedCompare(propertyBag, "ExoTypeRef", Connector.DNET) != 0)
            {
                return false;
            }
            return true;
        }

        #endregion

        public string[] GetDependencies()
		{
            return m_dependencies;
		}
    }
}
