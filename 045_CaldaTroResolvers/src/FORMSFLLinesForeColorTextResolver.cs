/*
 * Gives LinesForeColorText the string default "Lime". It applies only when FormType compares as
 * zero against Text, in any user mode.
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
    internal sealed class FORMSFLLinesForeColorTextResolver : FORMSFLResourceResolverBase, IDefaultResolver, IApplyResolver
    {
        /// <summary>
        /// FormType is the single dependency, matching the one value IsApplicable reads.
        /// </summary>
        private static string[] m_dependencies = new string[] { "FormType" };

        #region IDefaultResolver Members

        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            // The color is returned as a name string, not as a System.Drawing.Color.
            value = "Lime";
            return true;
        }

        #endregion

        #region IApplyResolver Members

        public bool IsApplicable(IPropertyBag propertyBag)
        {
            // UserMode plays no part: zero for FormType against Text alone makes the property
            // applicable.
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
