/*
 * Applies ExoItemExtTypeRuby only under the CSharp connector, taken from the item's ExoTypeRef or
 * from the context's ExoType.
 */
using CaldaTro.Common.Resolvers;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
    internal sealed class EXOPARAMExoItemExtTypeRubyResolver : EXOPARAMResourceResolverBase, IApplyResolver
    {
        static string[] m_dependencies = { "ExoTypeRef" };

        #region IApplyResolver Members

        public bool IsApplicable(IPropertyBag propertyBag)
        {
            // Either comparison returning 0 passes; false comes only when both are nonzero.
            if (!(TypedCompare(propertyBag, "ExoTypeRef", Connector.CSharp) == 0 || TypedCompareFromContext(propertyBag, "ExoType", Connector.CSharp) == 0))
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
