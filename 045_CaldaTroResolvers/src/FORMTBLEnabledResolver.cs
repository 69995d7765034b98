/*
 * Resolver for Enabled that is applicable only when comparing the context's UserMode to
 * GenerateMode.Generation, passed as a ushort, returns 0. Returning null from GetDependencies
 * declares no dependencies of its own.
 */
using System;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
    using Object = System.Object;

    internal sealed class FORMTBLEnabledResolver : FORMTBLResourceResolverBase, IApplyResolver, IResolver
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
