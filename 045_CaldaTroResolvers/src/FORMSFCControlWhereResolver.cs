/*
 * Decides visibility and applicability of a where-condition property for list and edit controls.
 * It is hidden when UserMode is not 1, when FormType is "Text", or for a user control without
 * dynamic values. Applicability needs UserMode 1 and either a list control drawing on attributes
 * or an edit control with autocomplete or an input type.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class FORMSFCControlWhereResolver : FORMSFCResourceResolverBase, IVisibleResolver, IApplyResolver
	{
		private static string[] m_dependencies ={ "FormType", "AttID", "ControlType", "IsUserControlWithDynamicValues", "DataSourceFrom", "EditAutocomplete", "InputType", "IsUserControl" };

        #region IVisibleResolver Members

        public bool IsVisible(IPropertyBag propertyBag)
        {
            if ((TypedCompareFromContext(propertyBag, "UserMode", 1) != 0) || (TypedCompare(propertyBag, "FormType", "Text") == 0))
				return false;
			// A user control with dynamic values stays visible, as does any control that is not a
			// user control.
			if ((TypedCompare(propertyBag, "IsUserControlWithDynamicValues", false) == 0) && (TypedCompare(propertyBag, "IsUserControl", true) == 0))
				return false;
            return true;
        }

        #endregion

		#region IApplyResolver Members

		public bool IsApplicable(IPropertyBag propertyBag)
		{
			// UserMode is checked first, then (ControlType 4, 7 or dynamic-values user control,
			// with an Attributes source) or (ControlType 2 with EditAutocomplete or InputType
			// nonzero). For example, ControlType 4 with a Values source fails.
			if (TypedCompareFromContext(propertyBag, "UserMode", 1) == 0)
				if (((TypedCompare(propertyBag, "ControlType", 4) == 0) || (TypedCompare(propertyBag, "ControlType", 7) == 0) || (TypedCompare(propertyBag, "IsUserControlWithDynamicValues", true) == 0)) && (TypedCompare(propertyBag, "DataSourceFrom", "Attributes") == 0)
					|| ((TypedCompare(propertyBag, "ControlType", 2) == 0) && ((TypedCompare(propertyBag, "EditAutocomplete", 0) != 0) || (TypedCompare(propertyBag, "InputType", 0) != 0))))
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
