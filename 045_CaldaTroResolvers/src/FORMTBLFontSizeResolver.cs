/*
 * Resolver for FontSize that is hidden when ControlType compared to FORMCtrlType.HTML gives 0. It
 * applies only when UserMode compared to GenerateMode.Generation gives 0.
 */
using System;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
    using Object = System.Object;

    internal sealed class FORMTBLFontSizeResolver : FORMTBLResourceResolverBase, IVisibleResolver, IApplyResolver, IResolver
    {
        public bool IsVisible(IPropertyBag propertyBag)
        {
            if ((int)TypedCompareFromContext(propertyBag, "ControlType", (short)FORMCtrlType.HTML) == 0)
                return false;

            return true;
        }

        public bool IsApplicable(IPropertyBag propertyBag)
        {
            if ((int)TypedCompareFromContext(propertyBag, "UserMode", (ushort)GenerateMode.Generation) == 0)
                return true;

            return false;
        }


        /// <summary>
        /// Returns null. The ControlType and UserMode keys checked above appear in the factory's
        /// context resolver dependency list.
        /// </summary>
        public string[] GetDependencies()
        {
            return null;
        }
    }
}
