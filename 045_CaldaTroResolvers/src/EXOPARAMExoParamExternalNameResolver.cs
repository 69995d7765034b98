/*
 * Applies ExoParamExternalName only when the item's ExoTypeRef matches Connector.WSDL; the
 * context's ExoType is not checked.
 */
using CaldaTro.Common.Resolvers;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
    internal sealed class EXOPARAMExoParamExternalNameResolver : EXOPARAMResourceResolverBase, IApplyResolver
    {
        static string[] m_dependencies = { "ExoTypeRef" };

        #region IApplyResolver Members

        public bool IsApplicable(IPropertyBag propertyBag)
        {
            // Any other connector, such as DNET, makes the comparison nonzero and the method
            // returns false.
            if (TypedCompare(propertyBag, "ExoTypeRef", Connector.WSDL) == 0)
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
