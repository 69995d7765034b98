/*
 * Resolver for FormType whose IsVisible returns false for any property bag, so the property is
 * hidden in every context. It declares no dependencies.
 */
using System;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
    using Object = System.Object;

    internal sealed class FORMTBLFormTypeResolver : FORMTBLResourceResolverBase, IVisibleResolver, IResolver
    {
        public bool IsVisible(IPropertyBag propertyBag)
        {
            return false;
        }


        public string[] GetDependencies()
        {
            return null;
        }
    }
}
