/*
 * Controls when the FontSize property of a tab control is shown and when it applies. It stays
 * visible unless ControlType compares as zero against 11, and it applies only when UserMode
 * compares as zero against 0. Each method reads one context value through TypedCompareFromContext.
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
	/// Summary description for FORMTABCTRLFontSizeResolver.
	/// </summary>
	// [GEN:BEGIN:ATTRIBUTE]
	// [GEN:END:ATTRIBUTE]
	internal sealed class FORMTABCTRLFontSizeResolver : FORMTABCTRLResourceResolverBase, IVisibleResolver, IApplyResolver
    {
        #region Static implementation

        #endregion
        #region Constructors

        #endregion
        #region IVisibleResolver

        /// <summary>
        /// Starts false; any ControlType compare other than zero against 11 shows the property.
        /// </summary>
        public bool IsVisible (IPropertyBag propertyBag)
        { 
            bool r = false;
            // [GEN:BEGIN:IsVisible]
			if (TypedCompareFromContext(propertyBag, "ControlType", 11) != 0)
				r = true;
			// [GEN:END:IsVisible]
            return r;
        }

        #endregion
        #region IApplyResolver

        /// <summary>
        /// Applicable only when UserMode compares as zero against 0; every other result leaves r
        /// false.
        /// </summary>
        public bool IsApplicable (IPropertyBag propertyBag)
        { 
            bool r = false;
            // [GEN:BEGIN:IsApplicable]
			if (TypedCompareFromContext(propertyBag, "UserMode", 0) == 0)
				r = true;
            // [GEN:END:IsApplicable]
            return r;
        }

        #endregion
        #region IResolver

        /// <summary>
        /// Returns null: no dependency names are reported.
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
