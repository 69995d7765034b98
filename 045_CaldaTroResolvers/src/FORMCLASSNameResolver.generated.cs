/*
 * Validates Name by first rejecting a value that compares equal to null and then one that compares
 * equal to the empty string. Anything else passes, and no dependencies are declared.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
    internal sealed class FORMCLASSNameResolver : FORMCLASSResourceResolverBase, IValidResolver
    {
        public bool IsValid(IPropertyBag propertyBag, object value)
        {
            if (Compare(propertyBag, value, null) == 0)
                return false;
            if (TypedCompare(propertyBag, value, "") == 0)
                return false;
            return true;
        }
        public string[] GetDependencies()
        {
            return null;
        }
    }
}
