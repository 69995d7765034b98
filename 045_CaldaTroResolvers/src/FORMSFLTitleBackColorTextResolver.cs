/*
 * Gives TitleBackColorText the string default "Black" and makes it applicable only when FormType
 * compares as zero against Text, regardless of user mode.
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
    internal sealed class FORMSFLTitleBackColorTextResolver : FORMSFLResourceResolverBase, IDefaultResolver, IApplyResolver
    {
        /// <summary>
        /// Single dependency, FormType, the one bag value read here.
        /// </summary>
        private static string[] m_dependencies = new string[] { "FormType" };

        #region IDefaultResolver Members

        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            // A color name as a string, not a Color object.
            value = "Black";
            return true;
        }

        #endregion

        #region IApplyResolver Members

        public bool IsApplicable(IPropertyBag propertyBag)
        {
            // UserMode is not consulted, so a Text form qualifies in every mode.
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
