/*
 * Handles an item property that is rejected when null and applies only in a context with UserMode
 * 1. Qualifying items are either sourced from "Attributes" and are ControlType 4, ControlType 7 or
 * flagged IsUserControlWithDynamicValues, or are ControlType 2 with a non-zero EditAutocomplete or
 * InputType. It is visible under the shared rule of context UserMode 1 and FormType not "Text".
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class SDTITEMControlItemValuesResolver: SDTITEMResourceResolverBase, IVisibleResolver, IApplyResolver, IValidResolver
	{
        #region IVisibleResolver Members
		
        public bool IsVisible(IPropertyBag propertyBag)
		{
			if (base.TypedCompareFromContext(propertyBag, "UserMode", 1) != 0 ||
			     base.TypedCompareFromContext(propertyBag, "FormType", "Text") == 0)
				return false;
			
			return true;
		}
		
        #endregion

        #region IValidResolver Members
		
		public bool IsValid(IPropertyBag propertyBag, object value)
        {
        	if (base.Compare(propertyBag, value, null) == 0)
				return false;
				
			return true;
		}
        
        #endregion
        
        #region IApplyResolver Members
		
		public bool IsApplicable(IPropertyBag propertyBag)
        {
			// Unlike the InputType-only test in SDTITEMControlItemDescriptionResolver, a
			// ControlType 2 item qualifies here when either EditAutocomplete or InputType is
			// non-zero. For example, EditAutocomplete 1 with InputType 0 passes.
			if (
				(	(base.TypedCompare(propertyBag, "DataSourceFrom", "Attributes") == 0) && 
					(
						base.TypedCompare(propertyBag, "IsUserControlWithDynamicValues", true) == 0 || 
						base.TypedCompare(propertyBag, "ControlType", 4) == 0 || 
						base.TypedCompare(propertyBag, "ControlType", 7) == 0
					)
				)
				|| 
				(
					base.TypedCompare(propertyBag, "ControlType", 2) == 0 && 
					(
						base.TypedCompare(propertyBag, "EditAutocomplete", 0) != 0 || 
						base.TypedCompare(propertyBag, "InputType", 0) != 0
					)
				)
			   )
			{
				if (base.TypedCompareFromContext(propertyBag, "UserMode", 1) == 0)
					return true;
			}
				
			return false;
		}

		static string[] m_dependencies = new string[]
        {
			"DataSourceFrom",
			"IsUserControlWithDynamicValues",
			"ControlType",
			"EditAutocomplete",
			"InputType"
		};

		public string[] GetDependencies()
        {
			return m_dependencies;
		}
		
        #endregion
	}
}
