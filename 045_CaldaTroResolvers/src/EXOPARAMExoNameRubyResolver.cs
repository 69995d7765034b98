/*
 * Applies ExoNameRuby only when the context's ExoType matches Connector.CSharp; a matching
 * ExoTypeRef alone passes the first test but not the second.
 */
using CaldaTro.Common.Resolvers;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
    internal sealed class EXOPARAMExoNameRubyResolver : EXOPARAMResourceResolverBase, IApplyResolver
    {
        static string[] m_dependencies = { "ExoTypeRef" };

        #region IApplyResolver Members

        public bool IsApplicable(IPropertyBag propertyBag)
        {
            if (!(TypedCompare(propertyBag, "ExoTypeRef", Connector.CSharp) == 0 || TypedCompareFromContext(propertyBag, "ExoType", Connector.CSharp) == 0))
            {
                return false;
            }

            // For example, ExoTypeRef CSharp with a different context ExoType passes the first
            // test, fails this one and returns false.
            if (TypedCompareFromContext(propertyBag, "ExoType", Connector.CSharp) == 0)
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
