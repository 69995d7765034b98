/*
 * Decides whether GAMEXOProperties.ExoItemExtType applies: it does when ExoTypeRef or the context
 * ExoType equals 0, and 5 does not count.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
    [GxResolver("GAMEXOProperties.ExoItemExtType", typeof(string))]
    internal sealed class EXOPROPExoItemExtTypeIOSResolver : EXOPROPResourceResolverBase, IApplyResolver
    {
        public bool IsApplicable(IPropertyBag propertyBag)
        {
            // Either match is enough; for example, ExoTypeRef 3 with context ExoType 0 gives true.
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
