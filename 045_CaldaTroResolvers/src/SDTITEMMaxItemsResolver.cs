/*
 * Gives an item numeric property a default of 5 and shows it under the shared design rule. It
 * applies only with context UserMode 1, to ControlType 2 items that are not user controls and have
 * a non-zero EditAutocomplete.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class SDTITEMMaxItemsResolver: SDTITEMResourceResolverBase, IDefaultResolver, IVisibleResolver, IApplyResolver
	{
        #region IDefaultResolver Members
		
        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
			value = 5;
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
			// All four conditions are joined with &&, so evaluation stops at the first one that
			// fails. For example, ControlType 1 returns false without reading EditAutocomplete.
			if (
				base.TypedCompare(propertyBag, "ControlType", 2) == 0 &&
				base.TypedCompare(propertyBag, "EditAutocomplete", 0) != 0 && 
				base.TypedCompareFromContext(propertyBag, "UserMode", 1) == 0 &&
			    base.TypedCompare(propertyBag, "IsUserControl", false) == 0
				)
		    {
			    return true;
			}
			    
			return false;
        }
        #endregion
        
        #region 
        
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
