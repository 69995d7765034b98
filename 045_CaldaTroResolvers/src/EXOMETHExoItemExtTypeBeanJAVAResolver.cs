/*
 * Resolver that makes its property applicable for one external object type value and lists
 * ExoTypeRef as its dependency.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
    internal sealed class EXOMETHExoItemExtTypeBeanJAVAResolver : EXOMETHResourceResolverBase, IApplyResolver
    {
        static string[] m_dependencies = new string[] { "ExoTypeRef" };

        public bool IsApplicable(IPropertyBag propertyBag)
        {
            // A compare result of 0 means a match; because || short-circuits, the context's
            // ExoType is compared with 4 only when ExoTypeRef is not a match.
            if ((this.TypedCompare(propertyBag, "ExoTypeRef", 4) == 0) || (this.TypedCompareFromContext(propertyBag, "ExoType", 4) == 0))
                return true;
            return false;
        }

        public string[] GetDependencies()
        {
            return m_dependencies;
        }
    }
}
