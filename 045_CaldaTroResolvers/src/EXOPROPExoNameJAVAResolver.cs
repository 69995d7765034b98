/*
 * Makes GAMEXOProperties.ExoName applicable with the same 0-or-5 rule as the CSHARP variant,
 * checking ExoTypeRef on the bag and ExoType from context.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
    [GxResolver("GAMEXOProperties.ExoName", typeof(string))]
    internal sealed class EXOPROPExoNameJAVAResolver : EXOPROPResourceResolverBase,
        IApplyResolver
    {
        public bool IsApplicable(IPropertyBag propertyBag)
        {
            // For example, ExoTypeRef 2 with ExoType 2 misses all four tests and returns false.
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
