/*
 * Makes the resolved property applicable only when the context's UserMode compares equal to 0. It
 * has no default, and GetDependencies returns null because the bag itself is never read.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common;

namespace CaldaTro.Resolvers
{
	internal sealed class HTMLSFLBackColorEvenResolver : HTMLSFLResourceResolverBase, IApplyResolver
    {
		public bool IsApplicable(IPropertyBag propertyBag)
		{
            if (TypedCompareFromContext(propertyBag, "UserMode", 0) == 0)
                return true;
            return false;
        }
        public string[] GetDependencies()
        {
            return null;
        }
	}
}
