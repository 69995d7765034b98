/*
 * Makes GAMEXOProperties.ExoItemExtType applicable only when ExoTypeRef is 2, checked on the bag
 * alone with no context lookup.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
    [GxResolver("GAMEXOProperties.ExoItemExtType", typeof(string))]
    internal sealed class EXOPROPExoItemExtTypeResolver : EXOPROPResourceResolverBase, IApplyResolver
    {
        public bool IsApplicable(IPropertyBag propertyBag)
        {
            // Any other ExoTypeRef, such as 0 or 5, gives false.
            if (TypedCompare(propertyBag, "ExoTypeRef", 2) != 0)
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
