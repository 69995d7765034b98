using System;
using System.Collections.Generic;
using Jalnora.Common.Properties;
using CaldaTro.Common;
using CaldaTro.Common.Resources;

namespace CaldaTro.Resolvers
{
	/// <summary>
	/// Resolver for the autocomplete filter operator, Starts with or Contains. It shares its
	/// enabling rule with the item limit.
	/// </summary>
	internal sealed class FORMATTFilterOperatorResolver : FORMATTResourceResolverBase, IDefaultResolver, IVisibleResolver, IApplyResolver, IValuesResolver
	{
		#region Resolver fields
		private static ValuesItem[] m_values = new ValuesItem[]
		{
			new ValuesItem((int)FilterOperator.STARTS_WITH, (String)Resources.FORMATTPropertyValueFilterOperatorStartsWith),
			new ValuesItem((int)FilterOperator.CONTAINS, (String)Resources.FORMATTPropertyValueFilterOperatorContains)
		};

		/// <summary>
		/// EDIT_AUTOCOMPLETE is listed because the operator is enabled only while autocomplete is
		/// on.
		/// </summary>
		private static string[] m_dependencies = new string[] { StandardProperties.FormType,
																PropertyNames.CONTROL_TYPE,
																PropertyNames.EDIT_AUTOCOMPLETE,
																PropertyNames.IS_USER_CONTROL,
																PropertyNames.IS_ATTRIBUTE_A_VARIABLE };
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
			// Starts with is the out value in both branches; a default is reported only when the
			// attribute is a variable.
			if ((TypedCompare(propertyBag, PropertyNames.IS_ATTRIBUTE_A_VARIABLE, true) == 0))
			{
                value = FilterOperator.STARTS_WITH;
				return true;
			}
			value = FilterOperator.STARTS_WITH;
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
			// Visible in layout mode on non-text forms even when autocomplete is off; IsApplicable
			// then keeps it disabled.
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
			// mode. Unlike the input type, a formula attribute does not disable it.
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

		#region Values

		/// <summary>
		/// Gets list of valid values.
		/// </summary>
		/// <param name="propertyBag">Property bag that requests values</param>
		/// <returns>List of valid values</returns>
		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			// Both operators are offered for every bag.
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
