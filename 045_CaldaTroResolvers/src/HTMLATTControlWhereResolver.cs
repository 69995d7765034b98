/*
 * Decides the visibility and applicability of this property. IsApplicable checks the context
 * UserMode before it reads any bag value.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common.Objects;
using CaldaTro.Common;

namespace CaldaTro.Resolvers
{
    internal sealed class HTMLATTControlWhereResolver: HTMLATTResourceResolverBase, IVisibleResolver, IApplyResolver 
    {
        private static string[] m_dependencies = new string[] { "AttID", "GxObjClass", "ControlType", "IsUserControlWithDynamicValues", "DataSourceFrom", "EditAutocomplete", "InputType", "IsUserControl" };
		#region IVisibleResolver Members

		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (TypedCompareFromContext(propertyBag, "UserMode", 1) != 0
				|| CompareFromContext(propertyBag, "FormType", "Text") == 0)
			{
				return false;
			}
			// After the context checks pass, the property is still hidden for a user control
			// without dynamic values. A dynamic-values user control stays visible.
			if (TypedCompare(propertyBag, "IsUserControlWithDynamicValues", false) == 0 &&
				TypedCompare(propertyBag, "IsUserControl", true) == 0)
			{
				return false;
			}
			return true;
		}

		#endregion

		#region IApplyResolver Members

		public bool IsApplicable(IPropertyBag propertyBag)
		{
			if (TypedCompareFromContext(propertyBag, "UserMode", 1) == 0)
			{
				// Reads as ((ControlType 4 or 7 or a dynamic-values user control) and
				// DataSourceFrom Attributes) or (ControlType 2 and EditAutocomplete or InputType
				// non-zero). For example, ControlType 7 with DataSourceFrom Values fails.
				if (((TypedCompare(propertyBag, "ControlType", 4) == 0) ||
					(TypedCompare(propertyBag, "ControlType", 7) == 0) ||
					TypedCompare(propertyBag, "IsUserControlWithDynamicValues", true) == 0)
					&& (TypedCompare(propertyBag, "DataSourceFrom", "Attributes") == 0)
					||(TypedCompare(propertyBag, "ControlType", 2) == 0)
					&& ((TypedCompare(propertyBag, "EditAutocomplete", 0) != 0) ||
					(TypedCompare(propertyBag, "InputType", 0) != 0)))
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
