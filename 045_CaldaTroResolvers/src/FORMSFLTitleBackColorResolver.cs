/*
 * Supplies TitleBackColor with the system Control color as its default. It applies when the
 * context's UserMode compares as nonzero against Standard and FormType compares as nonzero against
 * Text. This differs from the Lines resolvers, which test for zero against Print.
 */
using System.Drawing;
using Jalnora.Common.Diagnostics;
using Jalnora.Common.Util;
using Jalnora.Common.Properties;
using Jalnora.Common.Collections;
using CaldaTro.Common;
using CaldaTro.Common.Objects;
using CaldaTro.Resolvers;

namespace CaldaTro.Resolvers
{
    internal sealed class FORMSFLTitleBackColorResolver : FORMSFLResourceResolverBase, IDefaultResolver, IApplyResolver
    {
        /// <summary>
        /// FormType is declared because IsApplicable reads it. The UserMode context value is not
        /// listed.
        /// </summary>
        private static string[] m_dependencies = new string[] { "FormType" };

        #region IDefaultResolver Members

        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            // Parses the known color name into a System.Drawing.Color with a fresh converter each
            // call.
            value = new ColorConverter().ConvertFromInvariantString("Control");
            return true;
        }

        #endregion

        #region IApplyResolver Members

        public bool IsApplicable(IPropertyBag propertyBag)
        {
            // Example: a non-Text form in a mode whose comparison against Standard is nonzero
            // passes. A zero comparison against Standard, or a Text form, returns false.
            if (TypedCompareFromContext<int>(propertyBag, "UserMode", (int)eUserModeType.Standard) != 0 &&
                TypedCompare<string>(propertyBag, "FormType", "Text") != 0)
                return true;

            return false;
        }

        #endregion

        #region IResolver Members

        public string[] GetDependencies()
        {
            // Returns the shared static array.
            return m_dependencies;
        }

        #endregion
    }
}
