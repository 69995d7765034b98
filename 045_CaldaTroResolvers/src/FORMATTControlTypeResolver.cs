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
	/// Resolver for the control-type property of a form attribute. It supplies the selectable
	/// control kinds, hides them outside layout mode and on text forms, and refuses Edit for
	/// enumerated attributes.
	/// </summary>
	internal sealed class FORMATTControlTypeResolver : FORMATTResourceResolverBase, IDefaultResolver, IValidResolver, IVisibleResolver, IApplyResolver, IValuesResolver
	{
	#region Resolver fields

		/// <summary>
		/// Each entry pairs a ControlType integer with its localized label. GetValueFromName and
		/// GetNameFromValue translate only through this table, so a control kind missing here has
		/// no name.
		/// </summary>
		private static ValuesItem[] m_values = new ValuesItem[]
		{
			new ValuesItem((int)ControlType.COMBO_BOX, Resources.FORMATTPropertyValueComboBox),
			new ValuesItem((int)ControlType.RADIO_BUTTON, Resources.FORMATTPropertyValueRadioButton),
			new ValuesItem((int)ControlType.EDIT, Resources.FORMATTPropertyValueEdit),
			new ValuesItem((int)ControlType.CHECK_BOX, Resources.FORMATTPropertyValueCheckBox),
			new ValuesItem((int)ControlType.DYNAMIC_COMBO_BOX, Resources.FORMATTPropertyValueDynamicComboBox),
			new ValuesItem((int)ControlType.LIST_BOX, Resources.FORMATTPropertyValueListBox),
			new ValuesItem((int)ControlType.DYNAMIC_LIST_BOX, Resources.FORMATTPropertyValueDynamicListBox),
			new ValuesItem((int)ControlType.IMAGE, Resources.FORMATTPropertyValueImage)
		};

		private static string[] m_dependencies = new string[] { StandardProperties.FormType,
																PropertyNames.ATTRIBUTE_ID,
																PropertyNames.IS_ENUMERATED,
																PropertyNames.ENUM_DEFINED_VALUES,
																PropertyNames.IS_VARIABLE };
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
			// The out value is Edit in both branches and only the return flag differs, so callers
			// must check it. A default is reported only when IS_VARIABLE is true.
			if ((TypedCompare(propertyBag, PropertyNames.IS_VARIABLE, true) == 0))
			{
                value = ControlType.EDIT;
				return true;
			}
			value = ControlType.EDIT;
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
			// Hidden unless the context is in layout mode, and hidden on text forms in every mode.
			if ((TypedCompareFromContext(propertyBag, PropertyNames.USER_MODE, (int)eFORMATUserMode.LAYOUT) != 0) || (TypedCompare(propertyBag, StandardProperties.FormType, FormTypes.TEXT) == 0))
			{
				return false;
			}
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
			// Edit is refused while IS_ENUMERATED is true in the context; every other control kind
			// passes.
			if ((TypedCompare(propertyBag, value, (int)ControlType.EDIT) == 0) && (TypedCompareFromContext(propertyBag, PropertyNames.IS_ENUMERATED, true) == 0))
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
			// Editable only in layout mode, whatever the form type.
			if (TypedCompareFromContext(propertyBag, PropertyNames.USER_MODE, (int)eFORMATUserMode.LAYOUT) == 0)
			{
				// By default return true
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
			// Filtering through IsValid keeps the offered list in line with validation: for an
			// enumerated attribute Edit drops out of the choices.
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
