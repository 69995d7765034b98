using System;
using System.Collections.Generic;
using Jalnora.Common.Properties;
using CaldaTro.Common;
using CaldaTro.Common.Resources;
using CaldaTro.Common.Objects;

namespace CaldaTro.Resolvers
{
	/// <summary>
	/// Resolver for an edit control's autocomplete mode: No, On request or Incremental. Any mode
	/// other than No enables the filter operator, item limit, item values and sort-description
	/// settings.
	/// </summary>
	internal sealed class FORMATTEditAutocompleteResolver : FORMATTResourceResolverBase, IDefaultResolver, IVisibleResolver, IApplyResolver, IValuesResolver
	{
		#region Resolver fields
		private static ValuesItem[] m_values = new ValuesItem[]
		{
			new ValuesItem((int)EditAutocomplete.NO, (String)Resources.FORMATTPropertyValueEditAutocompleteNo),
			new ValuesItem((int)EditAutocomplete.ON_REQUEST, (String)Resources.FORMATTPropertyValueEditAutocompleteOnRequest),
			new ValuesItem((int)EditAutocomplete.INCREMENTAL, (String)Resources.FORMATTPropertyValueEditAutocompleteIncremental)
		};

		private static string[] m_dependencies = new string[] { StandardProperties.FormType,
																PropertyNames.ATTRIBUTE_ID,
																PropertyNames.INPUT_TYPE,
																PropertyNames.CONTROL_ITEM_DESCRIPTION,
																PropertyNames.CONTROL_TYPE,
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
			// No is the default for every bag, and the default is always reported.
			value = EditAutocomplete.NO;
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
			// Same enabling rule as the input type: an Edit control that is not a formula and not
			// a user control, in layout mode.
			if ((TypedCompare(propertyBag, PropertyNames.CONTROL_TYPE, (int)ControlType.EDIT) == 0)              
                && (TypedCompareFromContext(propertyBag, PropertyNames.ATTRIBUTE_IS_A_FORMULA, true) != 0 )
                && TypedCompareFromContext(propertyBag, PropertyNames.USER_MODE, (int)eFORMATUserMode.LAYOUT) == 0
				&& TypedCompare(propertyBag, PropertyNames.IS_USER_CONTROL, false) == 0 )
			{
				return true;
			}
			return false;
		}
		#endregion

		#region Values

		/// <summary>
		/// Gets list of valid values.
		/// </summary>
		/// <param name="propertyBag">Property bag that requests values</param>
		/// <returns>List of valid values</returns>
		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			// The list is the same for every bag; nothing here narrows it.
			return m_values;
		}

		/// <summary>
		/// Gets value corresponding to the given name.
		/// </summary>
		/// <param name="name">Name of the value to get</param>
		/// <returns>Corresponding value</returns>
		public object GetValueFromName(string name)
		{
			return GetValue(m_values, name);
		}

		/// <summary>
		/// Gets name correspoding to the given value.
		/// </summary>
		/// <param name="value">Value to get name for</param>
		/// <returns>Corresponding name</returns>
		public string GetNameFromValue(object value)
		{
			return GetName(m_values, value);
		}

		/// <summary>
		/// Determines whether a property can have multiple discontinuous values.
		/// </summary>
		/// <returns></returns>
		public bool GetNonExclusiveValuesSupported()
		{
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
