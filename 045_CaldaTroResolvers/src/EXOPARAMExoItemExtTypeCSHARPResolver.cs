/*
 * Applies ExoItemExtTypeCSHARP when the CSharp or the Web2 connector is selected, on ExoTypeRef or
 * on the context's ExoType.
 */
using CaldaTro.Common.Resolvers;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
    internal sealed class EXOPARAMExoItemExtTypeCSHARPResolver : EXOPARAMResourceResolverBase, IApplyResolver
    {
        static string[] m_dependencies = { "ExoTypeRef" };

		public bool IsApplicable(IPropertyBag propertyBag)
		{

            // Any one of the four comparisons returning 0 is enough; for example, a context
            // ExoType of Web2 with a different ExoTypeRef returns true.
            if (!(TypedCompare(propertyBag, "ExoTypeRef", Connector.CSharp) == 0 || TypedCompareFromContext(propertyBag, "ExoType", Connector.CSharp) == 0 || TypedCompare(propertyBag, "ExoTypeRef", Connector.Web2) == 0 || TypedCompareFromContext(propertyBag, "ExoType", Connector.Web2) == 0))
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
