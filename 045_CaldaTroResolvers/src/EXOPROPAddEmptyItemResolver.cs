/*
 * Describes the boolean property GAMEXOProperties.AddEmptyItem. It defaults to false and is shown
 * only when UserMode is 1 and FormType is not "Text". It applies to some control setups. Each
 * answer is worked out afresh from the property bag through the base class comparers.
 */
using Jalnora.Common;
using Jalnora.Common.Properties;
using Jalnora.Common.Collections;
using CaldaTro.Common;

namespace CaldaTro.Resolvers
{
	[GxResolver("GAMEXOProperties.AddEmptyItem", typeof(bool))]
	internal sealed class EXOPROPAddEmptyItemResolver : EXOPROPResourceResolverBase, IDefaultResolver, IVisibleResolver, IApplyResolver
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
			// A TypedCompare result of zero counts as a match, so any UserMode other than 1 hides
			// the property.
			if (TypedCompare(propertyBag, "UserMode", 1) != 0 ||
				TypedCompareFromContext(propertyBag, "FormType", "Text") == 0)
				return false;
			else
				return true;
		}

		#endregion

		public bool IsApplicable(IPropertyBag propertyBag)
		{

            
            // && binds tighter than ||, so this reads as (a dynamic-values user control with
            // DataSourceFrom Values, Attributes or DataProvider) or ControlType 4, 7, 0, 6 or 1;
            // ControlType 6 with UserMode 0 still returns false.
            if (TypedCompare(propertyBag, "IsUserControlWithDynamicValues", true) == 0  && 
                (TypedCompare(propertyBag, "DataSourceFrom", "Values") == 0 || TypedCompare(propertyBag, "DataSourceFrom", "Attributes") == 0 || TypedCompare(propertyBag, "DataSourceFrom", "DataProvider") == 0)
                || (TypedCompare(propertyBag, "ControlType", 4) == 0 || TypedCompare(propertyBag, "ControlType", 7) == 0 ||
                TypedCompare(propertyBag, "ControlType", 0) == 0 || TypedCompare(propertyBag, "ControlType", 6) == 0
                || TypedCompare(propertyBag, "ControlType", 1) == 0))
                if (TypedCompare(propertyBag, "UserMode", 1) == 0)
                    return true;
          
			return false;
		}

		private static string[] m_dependencies = new string[] 
		{
			"UserMode",
            "IsUserControlWithDynamicValues", 
			"DataSourceFrom",
			"ControlType"
		};
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}
}
