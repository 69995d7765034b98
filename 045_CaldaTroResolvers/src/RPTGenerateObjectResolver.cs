/*
 * Resolver for GenerateObject that supplies only a default, the boolean true rather than a string,
 * and reports no dependencies by returning null.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
    internal sealed class RPTGenerateObjectResolver : RPTResourceResolverBase, IDefaultResolver
    {
        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            value = true;
            return true;
        }

        public string[] GetDependencies()
        {
            return null;
        }

    }
}
