using Jalnora.Common.Properties;
using CaldaTro.Common;
using CaldaTro.Common.Resources;
using CaldaTro.Common.Objects;

namespace CaldaTro.Resolvers
{
	/// <summary>
	/// Resolver for the autocomplete item limit; it uses the same enabling rule as the filter
	/// operator.
	/// </summary>
	internal sealed class FORMATTMaxItemsResolver : FORMATTResourceResolverBase, IDefaultResolver, IVisibleResolver, IApplyResolver
	{
		#region Resolver fields
		private static string[] m_dependencies = new string[] { StandardProperties.FormType,
																PropertyNames.CONTROL_TYPE,
																PropertyNames.EDIT_AUTOCOMPLETE,
																PropertyNames.IS_USER_CONTROL};
		#endregion

		#region Default values

		/// <summary>
		/// Get the default value.
		/// </summary>
		/// <param name="propertyBag">Property bag that requests default value</param>
		/// <param name="value">Default value</param>
		/// <returns>True if value has a default value; otherwise, False.</returns>
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// The default of 5 is reported for every bag, including while the property is
			// disabled.
			value = 5;
			return true;
		}
		#endregion

		#region Visible values

		/// <summary>
		/// Determines whether property should be visible.
		/// </summary>
		/// <param name="propertyBag">Property bag that contains property</param>
		/// <returns>True if property should be visible in property browser, otherwise False.</returns>
		public bool IsVisible(IPropertyBag propertyBag)
		{
			if ((TypedCompareFromContext(propertyBag, PropertyNames.USER_MODE, (int)eFORMATUserMode.LAYOUT) != 0) || (TypedCompare(propertyBag, StandardProperties.FormType, FormTypes.TEXT) == 0))
			{
				return false;
			}
			// By default return true
			return true;
		}
		#endregion

		#region Apply values

		/// <summary>
		/// Determines whether property should be enabled.
		/// </summary>
		/// <param name="propertyBag">Property bag that contains property</param>
		/// <returns>True if property should be enabled, otherwise False.</returns>
		public bool IsApplicable(IPropertyBag propertyBag)
		{
			// Enabled only for a plain Edit control with autocomplete other than No, in layout
			// mode. Turning autocomplete back to No disables the limit but keeps it visible.
			if ((TypedCompare(propertyBag, PropertyNames.CONTROL_TYPE, (int)ControlType.EDIT) == 0) 
				&& TypedCompare(propertyBag, PropertyNames.EDIT_AUTOCOMPLETE, (int)EditAutocomplete.NO) != 0
				&& TypedCompareFromContext(propertyBag, PropertyNames.USER_MODE, (int)eFORMATUserMode.LAYOUT) == 0
				&& TypedCompare(propertyBag, PropertyNames.IS_USER_CONTROL, false) == 0)
			{
				return true;
			}
			return false;
		}
		#endregion

		#region Dependences

		/// <summary>
		/// Gets dependences that could change resolver class instance's behavior.
		/// </summary>		
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
		#endregion
	}
}
