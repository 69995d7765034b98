/*
 * Defaults the visible property of a tab control to true and decides when that property applies.
 * It applies when UserMode compares as zero against 0. It also applies when idIsSDControl compares
 * as zero against true and UserMode compares as zero against 1.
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
	/// Summary description for FORMTABCTRLvisibleResolver.
	/// </summary>
	// [GEN:BEGIN:ATTRIBUTE]
	// [GEN:END:ATTRIBUTE]
	internal sealed class FORMTABCTRLvisibleResolver : FORMTABCTRLResourceResolverBase, IDefaultResolver, IApplyResolver
    {
        #region Static implementation

        #endregion
        #region Constructors

        #endregion
        #region IDefaultResolver

        /// <summary>
        /// The boxed true is non-null, so the method returns true and value is true.
        /// </summary>
        public bool GetDefaultValue (IPropertyBag propertyBag, out object value)
        { 
            bool r = false;
            value = null;
            // [GEN:BEGIN:GetDefaultValue]
            r = true;
			value = true;
			// [GEN:END:GetDefaultValue]
            return value != null;
        }

        #endregion
        #region IApplyResolver

        /// <summary>
        /// Example: with UserMode matching 1 and idIsSDControl matching true, the second branch
        /// applies. With UserMode matching 1 and idIsSDControl not matching true, both branches
        /// fail and r stays false.
        /// </summary>
        public bool IsApplicable (IPropertyBag propertyBag)
        { 
            bool r = false;
            // [GEN:BEGIN:IsApplicable]
			if (
			  TypedCompareFromContext(propertyBag, "UserMode", 0) == 0
			  ||(
			      TypedCompareFromContext(propertyBag, "idIsSDControl", true) == 0
			      && TypedCompareFromContext(propertyBag, "UserMode", 1) == 0
			    )
			  )
				r = true;
            // [GEN:END:IsApplicable]
            return r;
        }

        #endregion
        #region IResolver

        /// <summary>
        /// Returns null, so no dependency names are declared.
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
