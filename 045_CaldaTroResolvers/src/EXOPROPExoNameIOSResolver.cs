/*
 * Makes GAMEXOProperties.ExoName applicable when ExoTypeRef or the context ExoType is 0; 5 does
 * not count here.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
    [GxResolver("GAMEXOProperties.ExoName", typeof(string))]
    internal sealed class EXOPROPExoNameIOSResolver : EXOPROPResourceResolverBase,
        IApplyResolver
    {
        public bool IsApplicable(IPropertyBag propertyBag)
        {
            // ExoType comes from context and is not in m_dependencies, which lists only
            // ExoTypeRef.
            if (TypedCompare(propertyBag, "ExoTypeRef", 0) != 0 &&
                TypedCompareFromContext(propertyBag, "ExoType", 0) != 0)
                return false;
            return true;
        }
        private static string[] m_dependencies = new string[] 
		{
			"ExoTypeRef"			
		};
        public string[] GetDependencies()
        {
            return m_dependencies;
        }
    }
}
