/*
 * Makes GAMEXOProperties.ExoNamespace applicable only when ExoTypeRef is 2, read from the bag with
 * no context lookup, matching the ExoName and ExoItemExtType resolvers that test for 2.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
    [GxResolver("GAMEXOProperties.ExoNamespace", typeof(string))]
    internal sealed class EXOPROPExoNamespaceResolver : EXOPROPResourceResolverBase,
        IApplyResolver
    {
        public bool IsApplicable(IPropertyBag propertyBag)
        {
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
