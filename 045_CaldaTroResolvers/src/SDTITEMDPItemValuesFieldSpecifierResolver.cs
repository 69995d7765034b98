/*
 * Applies an item property to data-provider sourced items. DataSourceFrom must be "DataProvider",
 * the item must be ControlType 4, ControlType 7 or a dynamic-values user control, and the context
 * UserMode must be 1. Values that are null or the empty string are invalid, and visibility uses
 * the shared rule of context UserMode 1 and FormType not "Text".
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class SDTITEMDPItemValuesFieldSpecifierResolver: SDTITEMResourceResolverBase, IVisibleResolver, IApplyResolver, IValidResolver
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
				
        	if (base.TypedCompare(propertyBag, value, string.Empty) == 0)
				return false;
				
			return true;
		}
        
        #endregion
        
        #region IApplyResolver Members
		
		public bool IsApplicable(IPropertyBag propertyBag)
        {
			// Example: DataSourceFrom "DataProvider" with ControlType 7 in UserMode 1 returns
			// true. The same item with DataSourceFrom "Attributes" returns false before the
			// control kind is read.
			if (base.TypedCompare(propertyBag, "DataSourceFrom", "DataProvider") == 0)
			{
				if (
						base.TypedCompare(propertyBag, "IsUserControlWithDynamicValues", true) == 0 ||
						base.TypedCompare(propertyBag, "ControlType", 4) == 0 || 
						base.TypedCompare(propertyBag, "ControlType", 7) == 0
				   )
				{
					if (base.TypedCompareFromContext(propertyBag, "UserMode", 1) == 0)
						return true;
				}
			}
				
			return false;
		}

		static string[] m_dependencies = new string[]
        {
			"DataSourceFrom",
			"IsUserControlWithDynamicValues",
			"ControlType",
		};

		public string[] GetDependencies()
        {
			return m_dependencies;
		}
		
        #endregion
	}
}
