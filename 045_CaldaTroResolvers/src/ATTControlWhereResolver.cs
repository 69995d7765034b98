/*
 * Decides when the Where setting is shown and when it applies. It is hidden outside Web Forms and
 * for user controls without dynamic values. It applies only in UserMode "1", to list-type or
 * dynamic-value controls fed from "Attributes" or to ControlType 2 with autocomplete or input
 * settings.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class ATTControlWhereResolver : ATTResourceResolverBase,
													IVisibleResolver,
													IApplyResolver
	{
		private static string[] m_dependencies = new string[] { "AttID", "ControlType", "IsUserControlWithDynamicValues", "DataSourceFrom", "EditAutocomplete", "InputType", "IsUserControl" };

		#region IVisibleResolver Members
		public bool IsVisible(IPropertyBag propertyBag)
		{
			// Restricted only to Web Forms
			if (CompareFromContext(propertyBag, "UserMode", "1") != 0 ||
			    CompareFromContext(propertyBag, "FormType", "Text") == 0)
					return false;

			// A user control is hidden unless it has dynamic values. Controls that are not user
			// controls pass this test regardless.
			if ((TypedCompare(propertyBag, "IsUserControlWithDynamicValues", false) == 0) &&
				(TypedCompare(propertyBag, "IsUserControl", true) == 0))
				return false;

			return true;
		}
		#endregion

		#region IApplyResolver Members
		public bool IsApplicable(IPropertyBag propertyBag)
		{
			// WhereFrom property only apply for UserMode = WebStandard
			if (CompareFromContext(propertyBag, "UserMode", "1") == 0)
			{
				// Apply only for ComboBox or RadioButton
				if (((TypedCompare(propertyBag, "ControlType", 4) == 0)
					||
					(TypedCompare(propertyBag, "ControlType", 7) == 0)
					||
					(TypedCompare(propertyBag, "IsUserControlWithDynamicValues", true) == 0))
					&&
					(TypedCompare(propertyBag, "DataSourceFrom", "Attributes") == 0)
					||
					// Apply only for AutoComplete = OnEdit
					((TypedCompare(propertyBag, "ControlType", 2) == 0)
					 &&
					 ((TypedCompare(propertyBag, "EditAutocomplete", 0) != 0)
					  ||
					  (TypedCompare(propertyBag, "InputType", 0) != 0))))
					return true;
			}

			return false;
		}
		#endregion

		#region IDependencies Members
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
		#endregion

	}
}
