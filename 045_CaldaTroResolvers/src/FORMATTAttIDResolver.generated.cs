/*
 * Marks AttID as applicable only when comparing the UserMode context value with 0 gives a nonzero
 * result, meaning it does not match 0; no dependencies are declared.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
    internal sealed class FORMATTAttIDResolver : FORMATTResourceResolverBase, IApplyResolver
    {
        public bool IsApplicable(IPropertyBag propertyBag)
        {
            if (TypedCompareFromContext(propertyBag, "UserMode", 0) != 0)
                return true;
            return false;
        }
        public string[] GetDependencies()
        {
            return null;
        }
    }
}
