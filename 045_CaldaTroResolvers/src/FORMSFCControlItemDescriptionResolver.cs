/*
 * Handles an item description property for list-like and edit controls. It is visible only when
 * UserMode is 1 and FormType is not "Text". It rejects null values. Applicability is decided from
 * the data source, control type and input type.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class FORMSFCControlItemDescriptionResolver : FORMSFCResourceResolverBase, IValidResolver, IVisibleResolver, IApplyResolver
	{
		private static string[] m_dependencies = { "FormType", "DataSourceFrom", "ControlType", "IsUserControlWithDynamicValues", "InputType" };

        #region IVisibleResolver Members

        public bool IsVisible(IPropertyBag propertyBag)
        {
			if ((TypedCompareFromContext(propertyBag, "UserMode", 1) != 0) || (TypedCompare(propertyBag, "FormType", "Text") == 0))
				return false;
			return true;
		}

		#endregion

		#region IValidResolver Members

		public bool IsValid(IPropertyBag propertyBag, object value)
		{
            // Only null is invalid; any other value passes, including an empty string.
            if (Compare(propertyBag, value, null) == 0)
				return false;
            if (Compare(propertyBag, value, null) == 0)
				return false;
			return true;
		}

		#endregion

		#region IApplyResolver Members

		public bool IsApplicable(IPropertyBag propertyBag)
		{
			// Applies when the source is Attributes and the control is type 4, 7 or a
			// dynamic-values user control, or when ControlType is 2 with an InputType other than
			// 0. Either branch still needs UserMode 1. For example, ControlType 2, InputType 1 and
			// UserMode 1 give true whatever DataSourceFrom holds.
			if (((TypedCompare(propertyBag, "DataSourceFrom", "Attributes") == 0) && ((TypedCompare(propertyBag, "ControlType", 4) == 0) || (TypedCompare(propertyBag, "ControlType", 7) == 0) || (TypedCompare(propertyBag, "IsUserControlWithDynamicValues", true) == 0)))
				|| ((TypedCompare(propertyBag, "ControlType", 2) == 0 ) && (TypedCompare(propertyBag, "InputType", 0) != 0)))
					if (TypedCompareFromContext(propertyBag, "UserMode", 1) == 0)
						return true;
			return false;
		}

		#endregion

		#region IResolver Members

		public string[] GetDependencies()
		{
			return m_dependencies;
		}

		#endregion
	}
}
