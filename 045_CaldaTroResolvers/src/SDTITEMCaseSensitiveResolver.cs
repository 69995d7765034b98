/*
 * Answers default, visibility and applicability questions for one boolean item property through
 * the base class's TypedCompare helpers, where a zero result counts as a match. The default is
 * false. It is shown only in a context with UserMode 1 and a FormType other than "Text". It
 * applies only to items that are ControlType 2, are not user controls and have an EditAutocomplete
 * other than 0.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class SDTITEMCaseSensitiveResolver: SDTITEMResourceResolverBase, IDefaultResolver, IVisibleResolver, IApplyResolver
	{
        #region IDefaultResolver Members
		
        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
			value = false;
			return true;
		}
		
        #endregion

        #region IVisibleResolver Members
		
        public bool IsVisible(IPropertyBag propertyBag)
		{
			if (base.TypedCompareFromContext(propertyBag, "UserMode", 1) != 0 ||
			     base.TypedCompareFromContext(propertyBag, "FormType", "Text") == 0)
				return false;
				
			return true;
		}
		
        #endregion

        #region IApplyResolver Members
		
		public bool IsApplicable(IPropertyBag propertyBag)
        {
			if (
				base.TypedCompare(propertyBag, "ControlType", 2) == 0 &&
				base.TypedCompare(propertyBag, "EditAutocomplete", 0) != 0 && 
				base.TypedCompareFromContext(propertyBag, "UserMode", 1) == 0 &&
			    base.TypedCompare(propertyBag, "IsUserControl", false) == 0
				)
			    return true;
			    
			return false;
        }
        #endregion
        
        #region 
        
        /// <summary>
        /// Item properties that IsApplicable reads; UserMode is taken from the context and is not
        /// listed.
        /// </summary>
        static string[] m_dependencies = new string[]
        {
			"ControlType",
			"EditAutocomplete",
			"IsUserControl"
		};

		public string[] GetDependencies()
        {
			return m_dependencies;
		}

		#endregion		
	}
}
