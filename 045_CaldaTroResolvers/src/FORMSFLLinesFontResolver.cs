/*
 * Defaults LinesFont to a single string naming a monospaced family and size 9. The property
 * applies only when the context's UserMode compares as zero against Print and FormType compares as
 * nonzero against Text.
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
    internal sealed class FORMSFLLinesFontResolver : FORMSFLResourceResolverBase, IDefaultResolver, IApplyResolver
    {
        /// <summary>
        /// FormType is listed because the applicability test reads it.
        /// </summary>
        private static string[] m_dependencies = new string[] { "FormType" };

        #region IDefaultResolver Members

        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            // The font is one comma-separated string holding family and size, not a Font object.
            value = "Courier New,9";
            return true;
        }

        #endregion

        #region IApplyResolver Members

        public bool IsApplicable(IPropertyBag propertyBag)
        {
            // Both the context check on UserMode and the bag check on FormType must pass. A Text
            // form is never applicable.
            if (TypedCompareFromContext<int>(propertyBag, "UserMode", (int)eUserModeType.Print) == 0 && 
                TypedCompare<string>(propertyBag, "FormType", "Text") != 0)
                return true;

            return false;
        }

        #endregion

        #region IResolver Members

        public string[] GetDependencies()
        {
            // Shared static array, returned without a copy.
            return m_dependencies;
        }

        #endregion
    }
}
