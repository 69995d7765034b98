/*
 * Resolver for Left that sets the default to 10 and returns true for any property bag, without
 * reading its contents, and that declares no dependencies.
 */
using System;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
    using Object = System.Object;

    internal sealed class FORMTBLLeftResolver : FORMTBLResourceResolverBase, IDefaultResolver, IResolver
    {
        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            value = 10;
            return true;
        }

        public string[] GetDependencies()
        {
            return null;
        }
    }
}
