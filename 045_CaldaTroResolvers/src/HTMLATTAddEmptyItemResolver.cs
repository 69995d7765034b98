/*
 * Gives this property a default of false and decides whether it is shown and whether it applies.
 * Bag values are read through TypedCompare, and context values through TypedCompareFromContext and
 * CompareFromContext. IsVisible and IsApplicable both require the context UserMode to match 1.
 * IsVisible also hides the property when FormType is "Text".
 */
using Jalnora.Common.Properties;
using CaldaTro.Common;
using CaldaTro.Common.Objects;

namespace CaldaTro.Resolvers
{
    internal sealed class HTMLATTAddEmptyItemResolver : HTMLATTResourceResolverBase, IDefaultResolver, IVisibleResolver, IApplyResolver
    {
        private static string[] m_dependencies = new string[] { "IsUserControlWithDynamicValues", "DataSourceFrom", "ControlType" };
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
			if (TypedCompareFromContext(propertyBag, "UserMode", 1) != 0
				|| CompareFromContext(propertyBag, "FormType", "Text") == 0)
			{
				return false;
			}
			return true;
		}

		#endregion

		#region IApplyResolver Members

		public bool IsApplicable(IPropertyBag propertyBag)
		{
			// Because && binds tighter than ||, this reads as: a dynamic-values user control whose
			// DataSourceFrom is Values, Attributes or DataProvider, or any ControlType among 4, 7,
			// 0, 6 and 1. For example, ControlType 6 passes even when
			// IsUserControlWithDynamicValues is false.
			if (TypedCompare(propertyBag, "IsUserControlWithDynamicValues", true) == 0 &&
				(TypedCompare(propertyBag, "DataSourceFrom", "Values") == 0 ||
				TypedCompare(propertyBag, "DataSourceFrom", "Attributes") == 0 ||
				TypedCompare(propertyBag, "DataSourceFrom", "DataProvider") == 0
				) ||
				(TypedCompare(propertyBag, "ControlType", 4) == 0 ||
				TypedCompare(propertyBag, "ControlType", 7) == 0 ||
				TypedCompare(propertyBag, "ControlType", 0) == 0 ||
				TypedCompare(propertyBag, "ControlType", 6) == 0 ||
				TypedCompare(propertyBag, "ControlType", 1) == 0))
			{
				if (TypedCompareFromContext(propertyBag, "UserMode", 1) == 0 )
				{
					return true;
				}
			}
			return false;
		}

		#endregion

        public string[] GetDependencies()
        {
            return m_dependencies;
        }
   }
}
