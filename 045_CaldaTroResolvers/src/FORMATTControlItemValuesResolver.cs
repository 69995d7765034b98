using Jalnora.Common.Properties;
using CaldaTro.Common;
using Jalnora.Architecture.Common.Objects;
using CaldaTro.Common.Parts.SDT;
using CaldaTro.Common.Resources;
using CaldaTro.Common.Objects;

namespace CaldaTro.Resolvers
{
	/// <summary>
	/// Resolver for the field that supplies item values, used for attribute-sourced dynamic
	/// controls and for autocomplete edit controls.
	/// </summary>
	internal sealed class FORMATTControlItemValuesResolver : FORMATTResourceResolverBase, IValidResolver, IVisibleResolver, IApplyResolver
	{
		#region Resolver fields
		private static string[] m_dependencies = new string[] { StandardProperties.FormType,
																PropertyNames.DATA_SOURCE_FROM,
																PropertyNames.IS_USER_CONTROL_WITH_DYNAMIC_VALUES,
																Resources.FORMATTPropertyNameControlType,
																PropertyNames.EDIT_AUTOCOMPLETE,
																PropertyNames.INPUT_TYPE};
		#endregion

		#region Visible values

		/// <summary>
		/// Determines whether property should be visible.
		/// </summary>
		/// <param name="propertyBag">Property bag that contains property</param>
		/// <returns>True if property should be visible in property browser, otherwise False.</returns>
		public bool IsVisible(IPropertyBag propertyBag)
		{
			// Visible in layout mode on non-text forms, whatever the data source.
			if ((TypedCompareFromContext(propertyBag, PropertyNames.USER_MODE, (int)eFORMATUserMode.LAYOUT) != 0) || (TypedCompare(propertyBag, StandardProperties.FormType, FormTypes.TEXT) == 0))
			{
				return false;
			}
			// By default return true
			return true;
		}
		#endregion

		#region Valid values

		/// <summary>
		/// Determines whether property value is valid.
		/// </summary>
		/// <param name="propertyBag">Property bag that requests validation</param>
		/// <param name="value">Value to be validated</param>
		/// <returns>True if the value is allowed for property; otherwise False.</returns>
		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			// Null is rejected; empty strings pass, unlike the data provider field specifiers.
			if (Compare(propertyBag, value, null) == 0)
			{
				return false;
			}
			if( Compare(propertyBag, value, null) == 0 )
			{
				return false;
			}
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
			// Reads as (source is Attributes and the control has dynamic values) or (Edit control
			// with autocomplete other than No, or input type other than Values). Either branch
			// still needs layout mode.
			if ( TypedCompare(propertyBag, PropertyNames.DATA_SOURCE_FROM, FORMATTDataSourceFrom.ATTRIBUTES) == 0 &&
				(TypedCompare(propertyBag, PropertyNames.IS_USER_CONTROL_WITH_DYNAMIC_VALUES, true) == 0 ||
				TypedCompare (propertyBag, Resources.FORMATTPropertyNameControlType, (int)ControlType.DYNAMIC_COMBO_BOX) == 0 
				|| TypedCompare( propertyBag, Resources.FORMATTPropertyNameControlType, (int)ControlType.DYNAMIC_LIST_BOX) == 0) 
				|| (TypedCompare(propertyBag, Resources.FORMATTPropertyNameControlType, (int)ControlType.EDIT) == 0  && 
				(TypedCompare(propertyBag, PropertyNames.EDIT_AUTOCOMPLETE, (int)EditAutocomplete.NO) != 0 || 
				TypedCompare(propertyBag, PropertyNames.INPUT_TYPE, (int)InputTypes.VALUES) != 0 )))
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
