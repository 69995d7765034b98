/*
 * Controls the visibility, validation and applicability of an item-description property. The value
 * must be neither null nor an empty string, whatever the bag's other values are.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common.Objects;
using CaldaTro.Common;

namespace CaldaTro.Resolvers
{
    internal sealed class HTMLATTControlItemDescriptionResolver : HTMLATTResourceResolverBase, IValidResolver, IVisibleResolver, IApplyResolver
    {
        private static string[] m_dependencies = new string[] { "DataSourceFrom", "ControlType", "IsUserControlWithDynamicValues", "InputType" };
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
			// Because && binds tighter than ||, this applies for DataSourceFrom Attributes
			// together with ControlType 4, ControlType 7 or a dynamic-values user control. It also
			// applies for ControlType 2 with an InputType other than 0. Either way, UserMode must
			// then match 1. Example: ControlType 2, InputType 1 and UserMode 1 return true
			// whatever DataSourceFrom is.
			if ((TypedCompare(propertyBag, "DataSourceFrom", "Attributes") == 0) &&
				((TypedCompare(propertyBag, "ControlType", 4) == 0)
				|| (TypedCompare(propertyBag, "ControlType", 7) == 0)
				|| (TypedCompare(propertyBag, "IsUserControlWithDynamicValues", true) == 0))
				||
				(TypedCompare(propertyBag, "ControlType", 2) == 0) &&
				(TypedCompare(propertyBag, "InputType", 0) != 0))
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
