/*
 * Makes GAMEXOProperties.ExoName applicable only when ExoTypeRef is 2, while the other ExoName
 * classes in this set accept only 0 or 5.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
    [GxResolver("GAMEXOProperties.ExoName", typeof(string))]
    internal sealed class EXOPROPExoNameResolver : EXOPROPResourceResolverBase,
        IApplyResolver
    {
        public bool IsApplicable(IPropertyBag propertyBag)
        {
            // No context lookup is made.
            if (TypedCompare(propertyBag, "ExoTypeRef", 2)!=0)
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
