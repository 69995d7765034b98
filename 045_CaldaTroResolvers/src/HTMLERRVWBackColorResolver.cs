/*
 * Decides when the BackColor property of an HTMLERRVW control is shown and when it applies, using
 * values from the property bag and from its context. IsVisible hides it for AttType 7, 14, 93 and
 * 92, and for two combinations with UserMode 1. IsApplicable requires a FormType other than
 * "Text".
 */
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;
using CaldaTro.Common.Resources;
using Jalnora.Common.Utils;
using CaldaTro.Common;
using Jalnora.Common.Properties.ObjectValidation;
using System.Windows.Forms;
using Jalnora.Common.Framework.Commands;
using Jalnora.Common.Diagnostics;
using Jalnora.Common.Services;

namespace CaldaTro.Resolvers
{
    internal sealed class HTMLERRVWBackColorResolver : HTMLERRVWResourceResolverBase, IVisibleResolver, IApplyResolver
    {
        /// <summary>
        /// Shared by every instance, and GetDependencies returns this same array on every call.
        /// </summary>
        private static string[] m_dependencies = new string[] { "AttID", "Fill", "IsAbstractLayoutControl" };

        #region IVisibleResolver Members

        public bool IsVisible(IPropertyBag propertyBag)
        {
            // The checks run in order, and the first match hides the property. A compare result of
            // zero is taken as a match.
            if (TypedCompareFromContext(propertyBag, "AttType", 7) == 0 ||
                TypedCompareFromContext(propertyBag, "AttType", 14) == 0)
            {
                return false;
            }

            // Fill is read from the bag itself, while UserMode comes from the context. Both must
            // match: Fill false with UserMode 0 does not hide BackColor here.
            if (TypedCompare(propertyBag, "Fill", false) == 0 &&
                TypedCompareFromContext(propertyBag, "UserMode", 1) == 0)
            {
                return false;
            }

            // An abstract layout control is hidden only under UserMode 1, the same test ForeColor
            // uses.
            if (TypedCompare(propertyBag, "IsAbstractLayoutControl", true) == 0 &&
                TypedCompareFromContext(propertyBag, "UserMode", 1) == 0)
            {
                return false;
            }
            if (TypedCompareFromContext(propertyBag, "AttType", 93) == 0)
            {
                return false;
            }
            if (TypedCompareFromContext(propertyBag, "AttType", 92) == 0)
            {
                return false;
            }

            // Reached only when no check matched, e.g. AttType 5 with Fill true and
            // IsAbstractLayoutControl false.
            return true;
        }

        #endregion

        #region IApplyResolver Members

        public bool IsApplicable(IPropertyBag propertyBag)
        {
            // A zero compare means FormType equals "Text", which makes BackColor not applicable.
            // Any other FormType makes it applicable.
            if (CompareFromContext(propertyBag, "FormType", "Text") != 0)
            {
                return true;
            }

            return false;
        }

        #endregion

        #region IResolver Members

        public string[] GetDependencies()
        {
            return m_dependencies;
        }

        #endregion
    }
}
