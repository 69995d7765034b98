/*
 * Defaults TitleFont to a single string of family, size 8 and a bold style. It applies only when
 * the context's UserMode compares as zero against Print and FormType compares as nonzero against
 * Text, unlike the Standard-based test of the Title color resolvers.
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
    internal sealed class FORMSFLTitleFontResolver : FORMSFLResourceResolverBase, IDefaultResolver, IApplyResolver
    {
        /// <summary>
        /// FormType is listed because IsApplicable reads it.
        /// </summary>
        private static string[] m_dependencies = new string[] { "FormType" };

        #region IDefaultResolver Members

        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            // Family, size and style are packed into one comma-separated string rather than a Font
            // object.
            value = "Microsoft Sans Serif,8,style=Bold";
            return true;
        }

        #endregion

        #region IApplyResolver Members

        public bool IsApplicable(IPropertyBag propertyBag)
        {
            // Example: Print mode on a non-Text form passes. Standard mode, or any Text form,
            // returns false.
            if (TypedCompareFromContext<int>(propertyBag, "UserMode", (int)eUserModeType.Print) == 0 && 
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
