/*
 * Sets when the FontItalic property is shown and when it applies. It is hidden when the context's
 * ControlType compares as zero against Edit. It applies only when the context's UserMode compares
 * as zero against Standard. It supplies no default value.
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
    internal sealed class FORMSFLFontItalicResolver : FORMSFLResourceResolverBase, IVisibleResolver, IApplyResolver
    {
        #region IVisibleResolver Members

        /// <summary>
        /// ControlType is read from the context, not from the bag's own values. A zero result
        /// against Edit hides the property, and any other result shows it.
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
        /// Any nonzero result for UserMode against Standard makes the property not applicable.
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
        /// Returns null, since neither method reads a sibling property from the bag, only context
        /// values.
        /// </summary>
        public string[] GetDependencies()
        {
            return null;
        }

        #endregion
    }
}
