/*
 * Supplies a fixed Width default of 30 and decides when Width is read-only. It is read-only when
 * FormType compares as zero against Text, or when AutoResize compares as zero against true and
 * HorizontalScroll compares as zero against false.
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
    internal sealed class FORMSFLWidthResolver : FORMSFLResourceResolverBase, IDefaultResolver, IReadOnlyResolver
    {
        /// <summary>
        /// Seven names are reported as dependencies, though IsReadOnly reads only three of them and
        /// GetDefaultValue reads none.
        /// </summary>
        private static string[] m_dependencies = new string[] { "FormType", "AutoResize", "HorizontalScroll", "Font", "BorderStyle", "BorderWidth", "AttID" };

        #region IDefaultResolver Members

        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            // Always 30, whatever the bag holds.
            value = 30;
            return true;
        }

        #endregion

        #region IReadOnlyResolver Members

        public bool IsReadOnly(IPropertyBag propertyBag)
        {
            // && binds tighter than ||, so the test means: Text form, or (AutoResize true and
            // HorizontalScroll false). Example: a non-Text form with AutoResize true and
            // HorizontalScroll true is editable, while the same form with HorizontalScroll false
            // is read-only.
            if (TypedCompare<string>(propertyBag, "FormType", "Text") == 0 || 
                TypedCompare<bool>(propertyBag, "AutoResize", true) == 0 && TypedCompare<bool>(propertyBag, "HorizontalScroll", false) == 0)
                return true;

            return false;
        }

        #endregion

        #region IResolver Members

        public string[] GetDependencies()
        {
            // Returns the shared static array without copying.
            return m_dependencies;
        }

        #endregion
    }
}
