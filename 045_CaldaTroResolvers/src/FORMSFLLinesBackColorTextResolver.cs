/*
 * Gives LinesBackColorText the plain string default "Black". It is applicable only when FormType
 * compares as zero against Text, the opposite of the FormType test in LinesBackColor.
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
    internal sealed class FORMSFLLinesBackColorTextResolver : FORMSFLResourceResolverBase, IDefaultResolver, IApplyResolver
    {
        /// <summary>
        /// FormType is listed because IsApplicable reads it.
        /// </summary>
        private static string[] m_dependencies = new string[] { "FormType" };

        #region IDefaultResolver Members

        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            // The default is a color name held as a string, not a Color object as in
            // LinesBackColor.
            value = "Black";
            return true;
        }

        #endregion

        #region IApplyResolver Members

        public bool IsApplicable(IPropertyBag propertyBag)
        {
            // UserMode is ignored, so a Text form gets this property in every mode.
            if (TypedCompare<string>(propertyBag, "FormType", "Text") == 0)
                return true;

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
