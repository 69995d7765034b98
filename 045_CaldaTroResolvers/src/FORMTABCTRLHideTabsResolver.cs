/*
 * Supplies false as the default for the HideTabs property of a tab control and declares no
 * dependencies.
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
	/// Summary description for FORMTABCTRLHideTabsResolver.
	/// </summary>
	// [GEN:BEGIN:ATTRIBUTE]
	// [GEN:END:ATTRIBUTE]
	internal sealed class FORMTABCTRLHideTabsResolver : FORMTABCTRLResourceResolverBase, IDefaultResolver
    {
        #region Static implementation

        #endregion
        #region Constructors

        #endregion
        #region IDefaultResolver

        /// <summary>
        /// Returns whether value ends up non-null, not r. The boxed false assigned below is
        /// non-null, so the result is true and value is false.
        /// </summary>
        public bool GetDefaultValue (IPropertyBag propertyBag, out object value)
        { 
            bool r = false;
            // Starts null so that the method reports no default unless a value is assigned.
            value = null;
            // [GEN:BEGIN:GetDefaultValue]
            r = true;
			value = false;
			// [GEN:END:GetDefaultValue]
            return value != null;
        }

        #endregion
        #region IResolver

        /// <summary>
        /// Returns null, so this resolver contributes no dependency names.
        /// </summary>
        public string[] GetDependencies ()
        { 
            // [GEN:BEGIN:GetDependencies]
			return null;
			// [GEN:END:GetDependencies]
        }

        #endregion
    }
}
