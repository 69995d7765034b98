/*
 * Resolver that makes its property read-only when AutoResize is true, hides it for the Char and
 * VarChar attribute types, and applies it to every control type except TEXT_BLOCK and COMBO. All
 * three checks go through TypedCompareFromContext, and no dependencies are listed.
 */
using Jalnora.Common.Properties;
using System;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
    internal sealed class HTMLSFLFSGxHeightResolver : HTMLSFLFSResourceResolverBase, IReadOnlyResolver, IVisibleResolver,
        IApplyResolver
    {
        public bool IsReadOnly(IPropertyBag propertyBag)
        {
            if (this.TypedCompareFromContext(propertyBag, "AutoResize", true) == 0)
                return true;
            return false;
        }

        public bool IsVisible(IPropertyBag propertyBag)
        {
            if (this.TypedCompareFromContext(propertyBag, "AttType", (int)AttributeType.Char) == 0)
                return false;
            if (this.TypedCompareFromContext(propertyBag, "AttType", (int)AttributeType.VarChar) == 0)
                return false;
            return true;
        }

        public bool IsApplicable(IPropertyBag propertyBag)
        {
            // Both inequalities must hold, so either excluded type makes the property
            // inapplicable.
            if (this.TypedCompareFromContext(propertyBag, "ControlType", (int)Enum.ControlType.TEXT_BLOCK) != 0 &&
                this.TypedCompareFromContext(propertyBag, "ControlType", (int)Enum.ControlType.COMBO) != 0)
                return true;
            return false;
        }
        public string[] GetDependencies()
        {
            return null;
        }
    }
}
