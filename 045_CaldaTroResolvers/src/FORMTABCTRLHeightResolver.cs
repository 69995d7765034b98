/*
 * Gives the Height property of a tab control a default of 100 and makes it read-only when
 * AutoResize compares as zero against true. Unlike most sibling resolvers, it exposes a fixed list
 * of five property names through GetDependencies.
 */
using System.Windows.Forms;
using System.Resources;
using Jalnora.Common.Language;
using Jalnora.Common.Helpers;
using Jalnora.Common.StringFormat;
using Jalnora.Common.Properties;
using Jalnora.Common.Diagnostics;
using CaldaTro.Common.Resolvers;
using CaldaTro.Common;

// [GEN:BEGIN:USING]
// [GEN:END:USING]

namespace CaldaTro.Resolvers
{
	/// <summary>
	/// Summary description for FORMTABCTRLHeightResolver.
	/// </summary>
	// [GEN:BEGIN:ATTRIBUTE]
	// [GEN:END:ATTRIBUTE]
	internal sealed class FORMTABCTRLHeightResolver : FORMTABCTRLResourceResolverBase, IDefaultResolver, IReadOnlyResolver
    {
        #region Static implementation

        /// <summary>
        /// Static, so every instance shares this one array of five names.
        /// </summary>
        private static string[] m_dependencies = new string[] { "Font", "BorderStyle", "BorderWidth", "AutoResize", "AttID" };

        #endregion
        #region Constructors

        #endregion
        #region IDefaultResolver

        public bool GetDefaultValue (IPropertyBag propertyBag, out object value)
        { 
            bool r = false;
            value = null;
            // [GEN:BEGIN:GetDefaultValue]
            r = true;
			// This is a boxed int 100; because it is non-null, GetDefaultValue returns true.
			value = 100;
			// [GEN:END:GetDefaultValue]
            return value != null;
        }

        #endregion
        #region IReadOnlyResolver

        /// <summary>
        /// When AutoResize compares as zero against true, the height becomes read-only; any other
        /// outcome leaves it editable.
        /// </summary>
        public bool IsReadOnly (IPropertyBag propertyBag)
        { 
            bool r = false;
            // [GEN:BEGIN:IsReadOnly]
			if (TypedCompareFromContext(propertyBag, "AutoResize", true) == 0)
				r = true;
            // [GEN:END:IsReadOnly]
            return r;
        }

        #endregion
        #region IResolver

        public string[] GetDependencies ()
        { 
            // Returns the same shared array on every call, not a copy.
            return m_dependencies;
        }

        #endregion
    }
}
