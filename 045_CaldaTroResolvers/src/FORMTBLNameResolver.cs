/*
 * Resolver for Name that is applicable only when UserMode compares to GenerateMode.Design with
 * result 0. Enabled, Tag and the font resolvers test GenerateMode.Generation instead.
 */
using System;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
    using Object = System.Object;

    internal sealed class FORMTBLNameResolver : FORMTBLResourceResolverBase, IApplyResolver, IResolver
    {
        public bool IsApplicable(IPropertyBag propertyBag)
        {
            if ((int)TypedCompareFromContext(propertyBag, "UserMode", (ushort) GenerateMode.Design) == 0)
                return true;

            return false;
        }

        public string[] GetDependencies()
        {
            return null;
        }
    }
}
