/*
 * Keeps the HelpKeyword property of a tab control hidden in every case. IsVisible ignores the
 * property bag and returns false, and no dependencies are declared.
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
	/// Summary description for FORMTABCTRLHelpKeywordResolver.
	/// </summary>
	// [GEN:BEGIN:ATTRIBUTE]
	// [GEN:END:ATTRIBUTE]
	internal sealed class FORMTABCTRLHelpKeywordResolver : FORMTABCTRLResourceResolverBase, IVisibleResolver
    {
        #region Static implementation

        #endregion
        #region Constructors

        #endregion
        #region IVisibleResolver

        /// <summary>
        /// The property bag is unused, so no context value can show this property.
        /// </summary>
        public bool IsVisible (IPropertyBag propertyBag)
        { 
            bool r = false;
            // [GEN:BEGIN:IsVisible]
			r = false;
			// [GEN:END:IsVisible]
            return r;
        }

        #endregion
        #region IResolver

        /// <summary>
        /// Returns null in place of dependency names.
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
