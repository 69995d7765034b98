/*
 * Handles the item-values property. It is visible under context UserMode 1 when FormType is not
 * "Text", and it is valid only for a value that is neither null nor empty.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common.Objects;
using CaldaTro.Common;

namespace CaldaTro.Resolvers
{
    internal sealed class HTMLATTControlItemValuesResolver : HTMLATTResourceResolverBase, IValidResolver, IVisibleResolver, IApplyResolver
    {
        private static string[] m_dependencies = new string[] { "DataSourceFrom", "IsUserControlWithDynamicValues", "ControlType", "EditAutocomplete", "InputType" };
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

		#region IValidResolver Members

		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			if (Compare(propertyBag, value, null) == 0)
				return false;

			if (TypedCompare(propertyBag, value, string.Empty) == 0)
				return false;

			return true;
		}

		#endregion

		#region IApplyResolver Members

		public bool IsApplicable(IPropertyBag propertyBag)
		{
			// Since && binds tighter than ||, this reads as (DataSourceFrom Attributes and a
			// dynamic-values user control or ControlType 4 or 7) or (ControlType 2 and
			// EditAutocomplete or InputType other than 0). For example, ControlType 2 with
			// EditAutocomplete 1 and InputType 0 qualifies, and UserMode 1 is then still required.
			if (TypedCompare(propertyBag, "DataSourceFrom", "Attributes") == 0
				&& (TypedCompare(propertyBag, "IsUserControlWithDynamicValues", true) == 0
					|| TypedCompare(propertyBag, "ControlType", 4) == 0
					|| TypedCompare(propertyBag, "ControlType", 7) == 0)
				|| TypedCompare(propertyBag, "ControlType", 2) == 0
				&& (TypedCompare(propertyBag, "EditAutocomplete", 0) != 0
				|| TypedCompare(propertyBag, "InputType", 0) != 0))
			{
				if (TypedCompareFromContext(propertyBag, "UserMode", 1) == 0)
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
