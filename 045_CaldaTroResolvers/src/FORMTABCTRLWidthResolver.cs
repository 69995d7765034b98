/*
 * Gives the Width property of a tab control a default of 200 and makes it read-only when
 * AutoResize compares as zero against true. It exposes the same five dependency names as the
 * Height resolver through a static array.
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
	/// Summary description for FORMTABCTRLWidthResolver.
	/// </summary>
	// [GEN:BEGIN:ATTRIBUTE]
	// [GEN:END:ATTRIBUTE]
	internal sealed class FORMTABCTRLWidthResolver : FORMTABCTRLResourceResolverBase, IDefaultResolver, IReadOnlyResolver
    {
        #region Static implementation

        /// <summary>
        /// Static, so all instances share one array of the five names returned by GetDependencies.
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
			// A boxed int 200; it is non-null, so GetDefaultValue returns true with this value.
			value = 200;
			// [GEN:END:GetDefaultValue]
            return value != null;
        }

        #endregion
        #region IReadOnlyResolver

        /// <summary>
        /// Read-only only when AutoResize compares as zero against true; any other result keeps the
        /// width editable.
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
            // Returns the shared static array itself on each call.
            return m_dependencies;
        }

        #endregion
    }
}
