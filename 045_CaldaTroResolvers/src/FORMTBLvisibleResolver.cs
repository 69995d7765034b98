/*
 * Resolver for visible that defaults to true. It is applicable when UserMode matches
 * GenerateMode.Generation, or when idIsSDControl matches true and UserMode matches
 * GenerateMode.Design, where a match means a result of 0.
 */
using System;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
    using Object = System.Object;

    internal sealed class FORMTBLvisibleResolver : FORMTBLResourceResolverBase, IDefaultResolver, IApplyResolver, IResolver
    {
        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            value = true;
            return true;
        }

        public bool IsApplicable(IPropertyBag propertyBag)
        {
            // For example, UserMode at Design with idIsSDControl true passes through the second
            // branch, while Design with idIsSDControl false fails both branches.
            if (((int)TypedCompareFromContext(propertyBag, "UserMode", (ushort)GenerateMode.Generation) == 0) ||
                ((int)TypedCompareFromContext(propertyBag, "idIsSDControl", true) == 0 && (int)TypedCompareFromContext(propertyBag, "UserMode", (ushort)GenerateMode.Design) == 0))
                return true;

            return false;
        }


        public string[] GetDependencies()
        {
            return null;
        }
    }
}
