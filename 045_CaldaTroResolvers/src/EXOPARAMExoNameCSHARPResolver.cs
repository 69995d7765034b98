/*
 * Applies ExoNameCSHARP only when the context's ExoType matches CSharp or Web2; the first test
 * also accepts a matching ExoTypeRef, but the second then requires the context to match.
 */
using CaldaTro.Common.Resolvers;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
    internal sealed class EXOPARAMExoNameCSHARPResolver : EXOPARAMResourceResolverBase, IApplyResolver
    {
        #region IApplyResolver Members

        static string[] m_dependencies = { "ExoTypeRef" };
        public bool IsApplicable(IPropertyBag propertyBag)
        {

            if (!(TypedCompare(propertyBag, "ExoTypeRef", Connector.CSharp) == 0 || TypedCompareFromContext(propertyBag, "ExoType", Connector.CSharp) == 0 || TypedCompare(propertyBag, "ExoTypeRef", Connector.Web2) == 0 || TypedCompareFromContext(propertyBag, "ExoType", Connector.Web2) == 0))
                {
                    return false;
                }

				// For example, ExoTypeRef Web2 with context ExoType CSharp passes both tests and
				// returns true, while ExoTypeRef Web2 with any other context ExoType returns
				// false.
				if (TypedCompareFromContext(propertyBag, "ExoType", Connector.CSharp) == 0 || TypedCompareFromContext(propertyBag, "ExoType", Connector.Web2) == 0)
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
