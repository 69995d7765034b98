/*
 * Decides when the IdPageCount property of a tab control applies. It applies only when UserMode
 * compares as zero against 0, and no dependencies are declared.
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
	/// Summary description for FORMTABCTRLIdPageCountResolver.
	/// </summary>
	// [GEN:BEGIN:ATTRIBUTE]
	// [GEN:END:ATTRIBUTE]
	internal sealed class FORMTABCTRLIdPageCountResolver : FORMTABCTRLResourceResolverBase, IApplyResolver
    {
        #region Static implementation

        #endregion
        #region Constructors

        #endregion
        #region IApplyResolver

        /// <summary>
        /// r is set only on a zero compare result for UserMode against 0; every other case returns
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
        /// Returns null rather than an empty array, leaving callers with no names from this
        /// resolver.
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
