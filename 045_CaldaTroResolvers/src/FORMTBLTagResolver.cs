/*
 * Resolver for Tag that is applicable only when comparing UserMode to GenerateMode.Generation,
 * passed as a ushort, returns 0. GetDependencies returns null.
 */
using System;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
    using Object = System.Object;

    internal sealed class FORMTBLTagResolver : FORMTBLResourceResolverBase, IApplyResolver, IResolver
    {
        public bool IsApplicable(IPropertyBag propertyBag)
        {
            if ((int)TypedCompareFromContext(propertyBag, "UserMode", (ushort)GenerateMode.Generation) == 0)
                return true;

            return false;
        }


        public string[] GetDependencies()
        {
            return null;
        }
    }
}
