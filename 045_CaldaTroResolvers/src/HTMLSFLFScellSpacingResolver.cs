/*
 * Resolver that gives its property the string default "2" for every bag, returning true, and lists
 * no dependencies.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
    internal sealed class HTMLSFLFScellSpacingResolver : HTMLSFLFSResourceResolverBase, IDefaultResolver
    {
        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            value = "2";
            return true;
        }

        public string[] GetDependencies()
        {
            return null;
        }
    }
}
