/*
 * Makes the table's Internalname property apply only when the context UserMode equals 0, the
 * opposite mode from the cell id resolver, with no dependencies.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	internal sealed class HTMLTBLInternalnameResolver : HTMLTBLResourceResolverBase, IApplyResolver, IResolver
	{
        public bool IsApplicable(IPropertyBag propertyBag)
        {
            if (this.TypedCompareFromContext(propertyBag, "UserMode", 0) == 0)
            {
                return true;
            }
            return false;
        }

        public string[] GetDependencies() { return null; }
	}
}
