/*
 * Decides where a list control takes its choices from: fixed "Values", "Attributes" or a
 * "DataProvider". IsValid links each source to the control. The two dynamic sources need a
 * DynamicCombo, a DynamicListBox or a user control with dynamic values. "Values" needs a user
 * control with fixed values on a control that is not dynamic. GetValues runs the three entries
 * through IsValid, and the default follows the control type. The property is visible and
 * applicable only in Test mode; visibility also excludes the Text form type.
 */
using System.Collections.Generic;
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	internal sealed class HTMLSFLCOLDataSourceFromResolver : HTMLSFLCOLResourceResolverBase, IDefaultResolver, IValidResolver, IVisibleResolver, IApplyResolver, IValuesResolver
    {
        /// <summary>
        /// Stored values are the strings other resolvers compare DataSourceFrom against, such as
        /// "DataProvider". The display name differs from the value only for "Data Provider".
        /// </summary>
        private static ValuesItem[] m_values = new ValuesItem[]
            {
                new ValuesItem("Values", "Values"), 
				new ValuesItem("Attributes", "Attributes"),
                new ValuesItem("DataProvider", "Data Provider")
            };
        /// <summary>
        /// The three bag properties that GetDefaultValue, IsValid and IsApplicable read.
        /// </summary>
        private static string[] m_dependencies = new string[] { PropertyNamesWCF.IsUserControlWithFixedValues, PropertyNamesWCF.IsUserControlWithDynamicValues, PropertyNamesGX.ControlType };

        #region IDefaultResolver Members

        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            // DynamicCombo and DynamicListBox default to "Attributes" and the method returns true.
            // Every other control gets "Values" with a false return.
            if (TypedCompare(propertyBag, PropertyNamesGX.ControlType, ControlTypes.DynamicCombo) == 0 || TypedCompare(propertyBag, PropertyNamesGX.ControlType, ControlTypes.DynamicListBox) == 0)
            {
                value = "Attributes";
                return true;
            }

            value = "Values";
            return false;
        }
        #endregion		
        #region IVisibleResolver Members
        public bool IsVisible(IPropertyBag propertyBag)
        {
            if (TypedCompareFromContext(propertyBag, PropertyNamesWCF.UserMode, UserModes.Test) != 0 ||
			    CompareFromContext(propertyBag, PropertyNamesWCF.FormType, FormTypes.Text) == 0)
                return false;
            return true;
        }
        #endregion

		#region IValidResolver Members
		public bool IsValid(IPropertyBag propertyBag, object value)
		{

			// Null and empty values are rejected before any of the named sources are tested.
			if (Compare(propertyBag, value, null) == 0) { return false; }
			if (TypedCompare(propertyBag, value, "") == 0) { return false; }
			// "Attributes" is refused only when IsUserControlWithDynamicValues equals false and
			// the control is neither DynamicCombo nor DynamicListBox. Example: a plain Combo with
			// the flag false is rejected; a DynamicCombo is accepted whatever the flag holds.
			if (TypedCompare(propertyBag, value, "Attributes") == 0 && TypedCompare(propertyBag, PropertyNamesWCF.IsUserControlWithDynamicValues, false) == 0 &&
				TypedCompare(propertyBag, PropertyNamesGX.ControlType, ControlTypes.DynamicCombo) != 0 && TypedCompare(propertyBag, PropertyNamesGX.ControlType, ControlTypes.DynamicListBox) != 0)
			{ return false; }
			// "DataProvider" follows exactly the same rule as "Attributes".
			if (TypedCompare(propertyBag, value, "DataProvider") == 0 && TypedCompare(propertyBag, PropertyNamesWCF.IsUserControlWithDynamicValues, false) == 0 &&
				TypedCompare(propertyBag, PropertyNamesGX.ControlType, ControlTypes.DynamicCombo) != 0 && TypedCompare(propertyBag, PropertyNamesGX.ControlType, ControlTypes.DynamicListBox) != 0)
			{ return false; }
			// "Values" is refused when IsUserControlWithFixedValues equals false or the control is
			// dynamic. A DynamicListBox can therefore never use Values, which matches its
			// "Attributes" default. Strings not named here fall through and are accepted.
			if (TypedCompare(propertyBag, value, "Values") == 0)
                if (TypedCompare(propertyBag, PropertyNamesWCF.IsUserControlWithFixedValues, false) == 0 ||
                    TypedCompare(propertyBag, PropertyNamesGX.ControlType, ControlTypes.DynamicCombo) == 0 || TypedCompare(propertyBag, PropertyNamesGX.ControlType, ControlTypes.DynamicListBox) == 0) 
                { return false; }
			return true;
		}
		#endregion
		#region IApplyResolver Members
		public bool IsApplicable(IPropertyBag propertyBag)
		{
			// Any one of the four conditions is enough, but Test mode is always required. Example:
			// an Edit control with both user-control flags false is not applicable, even in Test
			// mode.
			if ((TypedCompare(propertyBag, PropertyNamesWCF.IsUserControlWithFixedValues, true) == 0 || 
				TypedCompare(propertyBag, PropertyNamesWCF.IsUserControlWithDynamicValues, true) == 0 || 
				TypedCompare(propertyBag, PropertyNamesGX.ControlType, ControlTypes.DynamicCombo) == 0 || 
				TypedCompare(propertyBag, PropertyNamesGX.ControlType, ControlTypes.DynamicListBox) == 0) && 
				TypedCompareFromContext(propertyBag, PropertyNamesWCF.UserMode, UserModes.Test) == 0)
            {
                return true;
            }
            return false;
        }
		#endregion

		#region IValuesResolver Members
		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			// Example: a plain Combo with IsUserControlWithFixedValues true and
			// IsUserControlWithDynamicValues false is offered only "Values". A DynamicCombo is
			// offered "Attributes" and "DataProvider".
			return Where(m_values, delegate(ValuesItem v) { return IsValid(propertyBag, v.Value); });
		}

		public object GetValueFromName(string name)
		{
			return GetValue(m_values, name);
		}

		public string GetNameFromValue(object value)
		{
			return GetName(m_values, value);
		}

		/// <summary>
		/// False: the source is a single choice, not a combination.
		/// </summary>
		public bool GetNonExclusiveValuesSupported()
		{
			return false;
		}
		#endregion


		public string[] GetDependencies()
        {
            return m_dependencies;
        }
    }
}
