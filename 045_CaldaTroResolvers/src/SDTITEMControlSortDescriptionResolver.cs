/*
 * Gives an item boolean property a default of true, shows it under the shared design rule, and
 * makes it applicable with context UserMode 1 to two groups of items. The first group is user
 * controls flagged with fixed or dynamic values whose DataSourceFrom is "Values", "Attributes" or
 * "DataProvider". The second group is any ControlType 4 or 7 item, or a ControlType 2 item with a
 * non-zero EditAutocomplete.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class SDTITEMControlSortDescriptionResolver: SDTITEMResourceResolverBase, IDefaultResolver, IVisibleResolver, IApplyResolver
	{
        #region IDefaultResolver Members
		
        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
			value = true;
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
			// The second group ignores DataSourceFrom entirely, so a ControlType 4 item qualifies
			// whatever its source. A ControlType 2 item with EditAutocomplete 0 can qualify only
			// through the first group.
			if (
				(
					(
						(base.TypedCompare(propertyBag, "IsUserControlWithFixedValues", true) == 0) ||
						(base.TypedCompare(propertyBag, "IsUserControlWithDynamicValues", true) == 0)
					)
					&& 
					(
						(base.TypedCompare(propertyBag, "DataSourceFrom", "Values") == 0) ||
						(base.TypedCompare(propertyBag, "DataSourceFrom", "Attributes") == 0) ||
						(base.TypedCompare(propertyBag, "DataSourceFrom", "DataProvider") == 0)
					)
				) 
				|| 
				(	//Lista Desplegable or RadioButtonHorizontal or combobox
					(base.TypedCompare(propertyBag, "ControlType", 4) == 0) || 
					(base.TypedCompare(propertyBag, "ControlType", 7) == 0) || 
					(
						base.TypedCompare(propertyBag, "ControlType", 2) == 0 &&
						base.TypedCompare(propertyBag, "EditAutocomplete", 0) != 0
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
			"IsUserControlWithFixedValues",
			"IsUserControlWithDynamicValues",
			"DataSourceFrom",
			"ControlType",
			"EditAutocomplete"
		};

		public string[] GetDependencies()
        {
			return m_dependencies;
		}
        #endregion
	}
}
