/*
 * Describes a text property that defaults to the string "GX_EmptyItemText" and is shown only in
 * context UserMode 1 outside Text forms.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class HTMLATTEmptyItemTextResolver : HTMLATTResourceResolverBase, IDefaultResolver, IVisibleResolver, IApplyResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "GX_EmptyItemText";

			return true;
		}

		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (TypedCompareFromContext(propertyBag, "UserMode", 1) != 0 || 
			    CompareFromContext(propertyBag, "FormType", "Text") == 0)
			{
				return false;
			}

			return true;
		}

		public bool IsApplicable(IPropertyBag propertyBag)
		{
			// The first group admits user controls with dynamic values or ControlType 4, 7, 0, 6
			// or 1, and any one match is enough.
			if (TypedCompare(propertyBag, "IsUserControlWithDynamicValues", true) == 0 || 
			    TypedCompare(propertyBag, "ControlType", 4) == 0 || 
			    TypedCompare(propertyBag, "ControlType", 7) == 0 || 
			    TypedCompare(propertyBag, "ControlType", 0) == 0 || 
			    TypedCompare(propertyBag, "ControlType", 6) == 0 || 
			    TypedCompare(propertyBag, "ControlType", 1) == 0)
			{
				// After that, AddEmptyItem must be true and the context UserMode must be 1, so a
				// matching control without an empty item still gets false.
				if (TypedCompare(propertyBag, "AddEmptyItem", true) == 0 && TypedCompareFromContext(propertyBag, "UserMode", 1) == 0)
					return true;
			}

			return false;
		}

		public string[] GetDependencies()
		{
			return m_dependencies;
		}

		private static string[] m_dependencies = new string[] {
			"IsUserControlWithDynamicValues",
			"ControlType",
			"AddEmptyItem"
		};
	}
}
