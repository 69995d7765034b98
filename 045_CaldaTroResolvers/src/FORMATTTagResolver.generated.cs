/*
 * Makes Tag applicable only when the UserMode context matches 0. It reads nothing else from the
 * bag and returns null as its dependency list.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
    internal sealed class FORMATTTagResolver : FORMATTResourceResolverBase, IApplyResolver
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
