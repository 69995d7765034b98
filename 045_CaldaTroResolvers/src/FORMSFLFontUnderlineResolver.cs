/*
 * Sets visibility and applicability for FontUnderline. It hides the property when the context's
 * ControlType compares as zero against Edit, and it allows it only when the context's UserMode
 * compares as zero against Standard. No default is supplied.
 */
using Jalnora.Common.Diagnostics;
using Jalnora.Common.Util;
using Jalnora.Common.Properties;
using Jalnora.Common.Collections;
using CaldaTro.Common;
using CaldaTro.Common.Objects;
using CaldaTro.Resolvers;

namespace CaldaTro.Resolvers
{
    internal sealed class FORMSFLFontUnderlineResolver : FORMSFLResourceResolverBase, IVisibleResolver, IApplyResolver
    {
        #region IVisibleResolver Members

        /// <summary>
        /// Visibility turns on one context value: ControlType compared against Edit, where zero
        /// hides the property.
        /// </summary>
        public bool IsVisible(IPropertyBag propertyBag)
        {
            if (TypedCompareFromContext<int>(propertyBag, "ControlType", (int)eControlType.Edit) == 0)
                return false;
            return true;
        }

        #endregion


        #region IApplyResolver Members

        /// <summary>
        /// Only a zero result for UserMode against Standard makes the property applicable, and
        /// every other result rejects it.
        /// </summary>
        public bool IsApplicable(IPropertyBag propertyBag)
        {
            if (TypedCompareFromContext<int>(propertyBag, "UserMode", (int)eUserModeType.Standard) == 0)
                return true;

            return false;
        }

        #endregion

        #region IResolver Members

        /// <summary>
        /// Returns null because nothing in this class reads another bag property.
        /// </summary>
        public string[] GetDependencies()
        {
            return null;
        }

        #endregion
    }
}
