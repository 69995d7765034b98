/*
 * Describes a boolean property whose default, visibility and validity all hinge on
 * EditAutocomplete being 0 and IsPassword not being true. Applicability depends on ReadOnly and
 * ControlType instead.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class HTMLATTAutocompleteResolver : HTMLATTResourceResolverBase, IDefaultResolver, IValidResolver, IVisibleResolver, IApplyResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// Yields true only when EditAutocomplete is 0, IsPassword is not true, and AttType is
			// 4, 6, 12, 5 or 13. Otherwise value is false and the method returns false, so a
			// password field never gets a true default.
			if (TypedCompare(propertyBag, "EditAutocomplete", 0) == 0 && TypedCompare(propertyBag, "IsPassword", true) != 0)
			{
				if (TypedCompare(propertyBag, "AttType", 4) == 0 || 
				    TypedCompare(propertyBag, "AttType", 6) == 0 || 
				    TypedCompare(propertyBag, "AttType", 12) == 0 || 
				    TypedCompare(propertyBag, "AttType", 5) == 0 || 
				    TypedCompare(propertyBag, "AttType", 13) == 0)
				{
					value = true;

					return true;
				}
			}

			value = false;

			return false;
		}

		public bool IsVisible(IPropertyBag propertyBag)
		{
			// This is the negation of the outer test in GetDefaultValue, so the property shows
			// whenever that test holds, whatever the AttType.
			if (TypedCompare(propertyBag, "EditAutocomplete", 0) != 0 || TypedCompare(propertyBag, "IsPassword", true) == 0)
			{
				return false;
			}

			return true;
		}

		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			// Only a value equal to true is checked; any other value is valid. True is rejected
			// under exactly the conditions that hide the property.
			if (TypedCompare(propertyBag, value, true) == 0)
			{
				if (TypedCompare(propertyBag, "EditAutocomplete", 0) != 0 || TypedCompare(propertyBag, "IsPassword", true) == 0)
				{
					return false;
				}
			}

			return true;
		}

		public bool IsApplicable(IPropertyBag propertyBag)
		{
			// Applies to ControlType 2 unless ReadOnly is true.
			if (TypedCompare(propertyBag, "ReadOnly", true) != 0 && TypedCompare(propertyBag, "ControlType", 2) == 0)
			{
				return true;
			}

			return false;
		}

		public string[] GetDependencies()
		{
			return m_dependencies;
		}

		private static string[] m_dependencies = new string[] {
			"EditAutocomplete",
			"IsPassword",
			"AttType",
			"ReadOnly",
			"ControlType"
		};
	}
}
