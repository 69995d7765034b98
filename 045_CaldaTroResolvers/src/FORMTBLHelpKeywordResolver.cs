/*
 * Resolver for HelpKeyword whose IsVisible returns false without reading the property bag, so the
 * property is always hidden. It declares no dependencies.
 */
using System;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
    using Object = System.Object;

    internal sealed class FORMTBLHelpKeywordResolver : FORMTBLResourceResolverBase, IVisibleResolver, IResolver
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
