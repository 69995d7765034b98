/*
 * Decides applicability of GAMEXOProperties.ExoItemExtType with the same rule as the CSHARP
 * variant: true when ExoTypeRef or the context ExoType is 0 or 5.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
    [GxResolver("GAMEXOProperties.ExoItemExtType", typeof(string))]
    internal sealed class EXOPROPExoItemExtTypeJAVAResolver : EXOPROPResourceResolverBase, IApplyResolver
    {
        public bool IsApplicable(IPropertyBag propertyBag)
        {
            // ExoType is read only from context and is not in m_dependencies. For example,
            // ExoTypeRef 1 with ExoType 1 returns false.
            if (TypedCompare(propertyBag, "ExoTypeRef", 0) != 0 &&
                TypedCompareFromContext(propertyBag, "ExoType", 0) != 0 &&
                TypedCompare(propertyBag, "ExoTypeRef", 5) != 0 &&
                TypedCompareFromContext(propertyBag, "ExoType", 5) != 0)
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
