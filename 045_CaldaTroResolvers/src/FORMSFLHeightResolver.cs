/*
 * Supplies the default Height from FormType alone: 4 when FormType compares as zero against Text,
 * otherwise 80. Both branches report success.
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
    internal sealed class FORMSFLHeightResolver : FORMSFLResourceResolverBase, IDefaultResolver
    {
        /// <summary>
        /// Six property names are reported as dependencies, although GetDefaultValue itself reads
        /// only FormType.
        /// </summary>
        private static string[] m_dependencies = new string[] { "FormType", "Font", "BorderStyle", "BorderWidth", "AutoResize", "AttID" };

        #region IDefaultResolver Members

        /// <summary>
        /// Example: a bag whose FormType gives zero against Text yields 4. Any other FormType, or a
        /// nonzero comparison, yields 80.
        /// </summary>
        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            if (TypedCompare<string>(propertyBag, "FormType", "Text") == 0)
            {
                value = 4;
                return true;
            }

            value = 80;
            return true;
        }

        #endregion

        #region IResolver Members

        /// <summary>
        /// Returns the shared static array itself, so changing its contents would affect every
        /// instance.
        /// </summary>
        public string[] GetDependencies()
        {
            return m_dependencies;
        }

        #endregion
    }
}
