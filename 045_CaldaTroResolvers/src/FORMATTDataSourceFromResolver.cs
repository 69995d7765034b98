using System;
using System.Collections.Generic;
using Jalnora.Common.Properties;
using CaldaTro.Common;
using Jalnora.Architecture.Common.Objects;
using CaldaTro.Common.Parts.SDT;
using System.Collections;
using CaldaTro.Common.Resources;
using CaldaTro.Common.Objects;

namespace CaldaTro.Resolvers
{
	/// <summary>
	/// Resolver for where list items come from: fixed values, attributes or a data provider. Which
	/// choices are offered depends on the user-control flags and on the control type.
	/// </summary>
	internal sealed class FORMATTDataSourceFromResolver : FORMATTResourceResolverBase, IDefaultResolver, IValidResolver, IVisibleResolver, IApplyResolver, IValuesResolver
	{
	#region Resolver fields

		/// <summary>
		/// The values are FORMATTDataSourceFrom constants, not ints, and other resolvers compare
		/// DATA_SOURCE_FROM against the same constants.
		/// </summary>
		private static ValuesItem[] m_values = new ValuesItem[]
		{
			new ValuesItem(FORMATTDataSourceFrom.VALUES, Resources.FORMATTPropertyValueDataSourceFromValues),
			new ValuesItem(FORMATTDataSourceFrom.ATTRIBUTES, Resources.FORMATTPropertyValueDataSourceFromAttributes),
			new ValuesItem(FORMATTDataSourceFrom.DATA_PROVIDER, Resources.FORMATTPropertyValueDataSourceFromDataProvider)
		};

		/// <summary>
		/// The control type is keyed by FORMATTPropertyNameControlType, the same key that
		/// GetDefaultValue, IsValid and IsApplicable read.
		/// </summary>
		private static string[] m_dependencies = new string[] { StandardProperties.FormType,
																PropertyNames.IS_USER_CONTROL_WITH_FIXED_VALUES,
																PropertyNames.IS_USER_CONTROL_WITH_DYNAMIC_VALUES,
																Resources.FORMATTPropertyNameControlType };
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
			// Dynamic combo and list boxes default to Attributes and report that default. Other
			// control types get Values in the out parameter, but the method returns false.
			if ((TypedCompare(propertyBag, Resources.FORMATTPropertyNameControlType, (int)ControlType.DYNAMIC_COMBO_BOX) == 0) ||
				(TypedCompare(propertyBag, Resources.FORMATTPropertyNameControlType, (int)ControlType.DYNAMIC_LIST_BOX) == 0 ))
			{
				value = FORMATTDataSourceFrom.ATTRIBUTES;
				return true;
			}
			value = FORMATTDataSourceFrom.VALUES;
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

		#region Valid values

		/// <summary>
		/// Determines whether property value is valid.
		/// </summary>
		/// <param name="propertyBag">Property bag that requests validation</param>
		/// <param name="value">Value to be validated</param>
		/// <returns>True if the value is allowed for property; otherwise False.</returns>
		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			// Null and empty values are rejected before any option is checked.
			if (Compare(propertyBag, value, null) == 0)
			{
				return false;
			}
			if (TypedCompare(propertyBag, value, String.Empty) == 0)
			{
				return false;
			}
			// Attributes is refused when the control is neither a user control with dynamic values
			// nor a dynamic combo or list box.
			if ((TypedCompare(propertyBag, value, FORMATTDataSourceFrom.ATTRIBUTES) == 0) && 
				(TypedCompare(propertyBag, PropertyNames.IS_USER_CONTROL_WITH_DYNAMIC_VALUES, false) == 0 ) && 
				(TypedCompare(propertyBag, Resources.FORMATTPropertyNameControlType , (int)ControlType.DYNAMIC_COMBO_BOX) != 0)
				&& (TypedCompare(propertyBag, Resources.FORMATTPropertyNameControlType , (int)ControlType.DYNAMIC_LIST_BOX) != 0 ))
			{
				return false;
			}
			// Data provider follows the same rule as Attributes.
			if ((TypedCompare(propertyBag, value, FORMATTDataSourceFrom.DATA_PROVIDER) == 0) && 
				(TypedCompare(propertyBag, PropertyNames.IS_USER_CONTROL_WITH_DYNAMIC_VALUES, false) == 0 ) && 
				(TypedCompare(propertyBag, Resources.FORMATTPropertyNameControlType, (int)ControlType.DYNAMIC_COMBO_BOX) != 0 ) 
				&& (TypedCompare(propertyBag, Resources.FORMATTPropertyNameControlType , (int)ControlType.DYNAMIC_LIST_BOX) != 0 ))
			{
				return false;
			}
			// Values is refused when the fixed-values flag is false. It is also refused for
			// dynamic combo and list boxes, even with the flag set.
			if ((TypedCompare(propertyBag, value, FORMATTDataSourceFrom.VALUES) == 0) && (TypedCompare(propertyBag, PropertyNames.IS_USER_CONTROL_WITH_FIXED_VALUES, false) == 0 || 
				(TypedCompare(propertyBag, Resources.FORMATTPropertyNameControlType, (int)ControlType.DYNAMIC_COMBO_BOX) == 0 ) 
				|| (TypedCompare(propertyBag, Resources.FORMATTPropertyNameControlType , (int)ControlType.DYNAMIC_LIST_BOX) == 0 ) ))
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
			// Enabled in layout mode for either kind of user control with values, or for a dynamic
			// combo or list box.
			if (TypedCompare( propertyBag, PropertyNames.IS_USER_CONTROL_WITH_FIXED_VALUES, true ) == 0 || 
				TypedCompare( propertyBag, PropertyNames.IS_USER_CONTROL_WITH_DYNAMIC_VALUES, true) == 0 ||
				TypedCompare( propertyBag, Resources.FORMATTPropertyNameControlType, (int)ControlType.DYNAMIC_COMBO_BOX) == 0  ||
				TypedCompare( propertyBag, Resources.FORMATTPropertyNameControlType, (int)ControlType.DYNAMIC_LIST_BOX) == 0  )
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

		#region Values

		/// <summary>
		/// Gets list of valid values.
		/// </summary>
		/// <param name="propertyBag">Property bag that requests values</param>
		/// <returns>List of valid values</returns>
		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			// Only options that pass IsValid are listed. For example, a dynamic list box is
			// offered Attributes and Data provider but not Values.
			return Where(m_values, delegate(ValuesItem v) { return IsValid(propertyBag, v.Value); });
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
