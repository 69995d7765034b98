/*
 * Resolver for FontUnderline that is hidden when ControlType compares to FORMCtrlType.HTML with
 * result 0. It is applicable only when UserMode compares to GenerateMode.Generation with result 0.
 */
using System;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
    using Object = System.Object;

    internal sealed class FORMTBLFontUnderlineResolver : FORMTBLResourceResolverBase, IVisibleResolver, IApplyResolver, IResolver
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
        /// Returns null. ControlType and UserMode, the two keys this class reads, are both in the
        /// factory's context dependency list.
        /// </summary>
        public string[] GetDependencies()
        {
            return null;
        }
    }
}
