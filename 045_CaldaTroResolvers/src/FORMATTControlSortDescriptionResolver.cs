using Jalnora.Common.Properties;
using CaldaTro.Common;
using Jalnora.Architecture.Common.Objects;
using CaldaTro.Common.Parts.SDT;
using CaldaTro.Common.Resources;
using CaldaTro.Common.Objects;

namespace CaldaTro.Resolvers
{
	/// <summary>
	/// Resolver for the sort-description flag. It is enabled for user controls with values, for
	/// dynamic combo and list boxes, and for autocomplete edit controls.
	/// </summary>
	internal sealed class FORMATTControlSortDescriptionResolver : FORMATTResourceResolverBase, IDefaultResolver, IVisibleResolver, IApplyResolver
	{
		#region Resolver fields

		private static string[] m_dependencies = new string[] { StandardProperties.FormType,
																PropertyNames.IS_USER_CONTROL_WITH_FIXED_VALUES,
																PropertyNames.IS_USER_CONTROL_WITH_DYNAMIC_VALUES,
																PropertyNames.DATA_SOURCE_FROM,
																Resources.FORMATTPropertyNameControlType,
																PropertyNames.EDIT_AUTOCOMPLETE,
																PropertyNames.IS_ATTRIBUTE_A_VARIABLE };
		#endregion

		#region Default values

		/// <summary>
		/// Obtains default value.
		/// </summary>
		/// <param name="propertyBag">Property bag that requests default value</param>
		/// <param name="value">Default value</param>
		/// <returns>True if value resolver can return default value; false otherwise</returns>
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// The out value is true in both branches; a default is reported only when the
			// attribute is a variable.
			if ((TypedCompare(propertyBag, PropertyNames.IS_ATTRIBUTE_A_VARIABLE, true) == 0))
			{
				value = true;
				return true;
			}
			value = true;
			return false;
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
			// && binds tighter than ||, so this reads as (a user control with fixed or dynamic
			// values and any of the three data sources) or a dynamic combo box, or a dynamic list
			// box, or (Edit with autocomplete other than No). Layout mode is then required in
			// every case.
			if ((TypedCompare(propertyBag, PropertyNames.IS_USER_CONTROL_WITH_FIXED_VALUES, true) == 0 ||
				TypedCompare(propertyBag, PropertyNames.IS_USER_CONTROL_WITH_DYNAMIC_VALUES, true) == 0) 
				&& (TypedCompare(propertyBag, PropertyNames.DATA_SOURCE_FROM, FORMATTDataSourceFrom.VALUES) == 0 ||
				TypedCompare(propertyBag, PropertyNames.DATA_SOURCE_FROM, FORMATTDataSourceFrom.ATTRIBUTES) == 0 ||
				TypedCompare(propertyBag, PropertyNames.DATA_SOURCE_FROM, FORMATTDataSourceFrom.DATA_PROVIDER) == 0) 
              || TypedCompare(propertyBag, Resources.FORMATTPropertyNameControlType, (int)ControlType.DYNAMIC_COMBO_BOX) == 0 ||
				 TypedCompare(propertyBag, Resources.FORMATTPropertyNameControlType, (int)ControlType.DYNAMIC_LIST_BOX) == 0 ||
				 TypedCompare(propertyBag, Resources.FORMATTPropertyNameControlType, (int)ControlType.EDIT) == 0 &&
				 TypedCompare(propertyBag, PropertyNames.EDIT_AUTOCOMPLETE, (int)EditAutocomplete.NO) != 0 )
			{
				if (TypedCompareFromContext(propertyBag, PropertyNames.USER_MODE, (int)eFORMATUserMode.LAYOUT) == 0)
				{
					// By default return true
					return true;
				}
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
