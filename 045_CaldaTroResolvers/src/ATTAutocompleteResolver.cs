/*
 * Handles the autocomplete flag through checks that read EditAutocomplete and IsPassword. The
 * default, visibility and validity checks each treat a non-zero EditAutocomplete, or a password,
 * as excluding the flag. IsApplicable instead uses the context ReadOnly value and ControlType 2.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class ATTAutocompleteResolver : ATTResourceResolverBase,
													 IDefaultResolver,
													 IVisibleResolver, IValidResolver,
													 IApplyResolver
	{
		private static string[] m_dependencies = new string[] { "EditAutocomplete", "IsPassword", "AttType", "ControlType" };

		#region IDefaultResolver Members
		/// <summary>
		/// Yields true only for non-password items with EditAutocomplete 0 and AttType 4, 6, 12, 5
		/// or 13. Otherwise it sets false and returns false, so no default is reported.
		/// </summary>
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			if ((TypedCompare(propertyBag, "EditAutocomplete", 0) == 0)
			    &&
			    TypedCompare(propertyBag, "IsPassword", true) != 0)
			{
				if ((TypedCompare(propertyBag, "AttType", 4) == 0)
				    ||
				    (TypedCompare(propertyBag, "AttType", 6) == 0)
				    ||
				    (TypedCompare(propertyBag, "AttType", 12) == 0)
				    ||
				    (TypedCompare(propertyBag, "AttType", 5) == 0)
				    ||
				    (TypedCompare(propertyBag, "AttType", 13) == 0))
				{
					value = true;
					return true;
				}
			}

			value = false;
			return false;
		}
		#endregion

		#region IVisibleResolver Members
		public bool IsVisible(IPropertyBag propertyBag)
		{
			// Visible only if not password
			if ((TypedCompare(propertyBag, "EditAutocomplete", 0) != 0)
			    ||
			    TypedCompare(propertyBag, "IsPassword", true) == 0)
				return false;

			return true;
		}
		#endregion

		#region IValidResolver Members
		/// <summary>
		/// Rejects only a true value, and only under the same conditions that hide the setting. Any
		/// other value is accepted; for example, false with IsPassword true is valid.
		/// </summary>
		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			// IsPassword and ReadOnly is not posible
			if (TypedCompare(propertyBag, value, true) == 0 &&
			    (TypedCompare(propertyBag, "EditAutocomplete", 0) != 0
			     ||
			     TypedCompare(propertyBag, "IsPassword", true) == 0))
				return false;

			return true;
		}
		#endregion

		#region IApplyResolver Members
		public bool IsApplicable(IPropertyBag propertyBag)
		{
			if (CompareFromContext(propertyBag, "ReadOnly", "-1") != 0 &&
			    TypedCompare(propertyBag, "ControlType", 2) == 0)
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
