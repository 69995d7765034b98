/*
 * Resolver with the same read-only and visibility rules as the height resolver, but without an
 * applicability check. The property is read-only when AutoResize is true and hidden when AttType
 * is Char or VarChar.
 */
using Jalnora.Common.Properties;
using System;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
    internal sealed class HTMLSFLFSGxWidthResolver : HTMLSFLFSResourceResolverBase, IReadOnlyResolver, IVisibleResolver
    {
        public bool IsReadOnly(IPropertyBag propertyBag)
        {
            if (this.TypedCompareFromContext(propertyBag, "AutoResize", true) == 0)
                return true;
            return false;
        }

        public bool IsVisible(IPropertyBag propertyBag)
        {
            // Each excluded attribute type is checked separately; any other AttType leaves the
            // property visible.
            if (this.TypedCompareFromContext(propertyBag, "AttType", (int)AttributeType.Char) == 0)
                return false;
            if (this.TypedCompareFromContext(propertyBag, "AttType", (int)AttributeType.VarChar) == 0)
                return false;
            return true;
        }

        public string[] GetDependencies()
        {
            return null;
        }
    }
}
