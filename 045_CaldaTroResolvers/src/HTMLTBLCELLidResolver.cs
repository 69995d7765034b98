/*
 * Makes the cell's id property apply only when the context UserMode equals 1. Any other mode, such
 * as 0, leaves it inapplicable, and nothing else is depended on.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	internal sealed class HTMLTBLCELLidResolver : HTMLTBLCELLResourceResolverBase, IApplyResolver, IResolver
	{
        public bool IsApplicable(IPropertyBag propertyBag)
        {
            if (this.TypedCompareFromContext(propertyBag, "UserMode", 1) == 0)
            {
                return true;
            }
            return false;
        }

        public string[] GetDependencies() { return null; }
	}
}
