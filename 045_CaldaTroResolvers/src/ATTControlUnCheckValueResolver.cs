/*
 * Validates and gates the unchecked value of ControlType 3 controls. Visibility depends only on
 * context; applicability depends on ControlType and IsUserControl.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class ATTControlUnCheckValueResolver : ATTResourceResolverBase,
														   IValidResolver, IVisibleResolver,
														   IApplyResolver
	{
		private static string[] m_dependencies = new string[] { "IDEnumDefinedValues", "ControlType", "IsUserControl", "IsEnumerated" };

		#region IVisibleResolver Members
		public bool IsVisible(IPropertyBag propertyBag)
		{
			// Restricted only to Web Forms
			if (CompareFromContext(propertyBag, "UserMode", "1") != 0 ||
			    CompareFromContext(propertyBag, "FormType", "Text") == 0)
					return false;

			return true;
		}
		#endregion

		#region IValidResolver Members
		/// <summary>
		/// Refuses an empty string or null only for ControlType 3 items that are not enumerated.
		/// Enumerated items, and other control types, accept any value.
		/// </summary>
		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			if (TypedCompare(propertyBag, value, "") == 0 &&
				TypedCompare(propertyBag, "ControlType", 3) == 0 &&
				TypedCompare(propertyBag, "IsEnumerated", true) != 0)
				return false;

			if (Compare(propertyBag, value, null) == 0 &&
				TypedCompare(propertyBag, "ControlType", 3) == 0 &&
				TypedCompare(propertyBag, "IsEnumerated", true) != 0)
				return false;

			return true;
		}
		#endregion

		#region IApplyResolver Members
		public bool IsApplicable(IPropertyBag propertyBag)
		{
			// The inner if is the only statement of this one, so the method returns true just for
			// ControlType 3 items that are not user controls.
			if (TypedCompare(propertyBag, "ControlType", 3) == 0 &&
				TypedCompare(propertyBag, "IsUserControl", false) == 0)
			if (TypedCompare(propertyBag, "ControlType", 3) == 0)
				return true;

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
