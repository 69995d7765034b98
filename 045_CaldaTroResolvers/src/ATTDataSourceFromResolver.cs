/*
 * Supplies the DataSourceFrom property, which chooses among Values, Attributes and DataProvider.
 * It gives a default based on the control type, validates each choice against the control, and
 * offers only the choices that pass that validation. GetValues runs IsValid on every table entry,
 * so the list a control sees and the values it may hold follow the same rules. The property
 * applies to user controls with fixed or dynamic values and to combo and list boxes, in UserMode
 * "1".
 */
using System.Collections.Generic;
using Jalnora.Common.Properties;
using CaldaTro.Common;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
    class ATTDataSourceFromResolver : ATTResourceResolverBase, IDefaultResolver, IValidResolver, IVisibleResolver, IApplyResolver, IValuesResolver
    {
        #region IDefaultResolver

        /// <summary>
        /// Values are the strings that other resolvers compare DataSourceFrom against. The names
        /// are the display texts, and DataProvider shows as "Data Provider".
        /// </summary>
        private static ValuesItem[] m_values =
        {
           new ValuesItem("Values", "Values"),
           new ValuesItem("Attributes", "Attributes"),
           new ValuesItem("DataProvider", "Data Provider"),
        };

        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            // For combo and list boxes the default is Attributes, and the method returns true.
            if (TypedCompare(propertyBag, "ControlType", (int)GxControlType.ComboBox) == 0 ||
                TypedCompare(propertyBag, "ControlType", (int)GxControlType.ListBox) == 0)
            {
                value = "Attributes";
                return true;
            }

            // For other controls, value is still set to "Values", but the method returns false.
            value = "Values";
            return false;
        }

        #endregion

        #region IVisibleResolver

        public bool IsVisible(IPropertyBag propertyBag)
        {
            if (CompareFromContext(propertyBag, "UserMode", "1") != 0 || CompareFromContext(propertyBag, "FormType", "Text") == 0)
            {
                return false;
            }
            return true;
        }

        #endregion

        #region IValidResolver

        public bool IsValid(IPropertyBag propertyBag, object value)
        {
            // Null and empty values are always rejected, whatever the control.
            if (Compare(propertyBag, value, null) == 0)
            {
                return false;
            }
            else if (TypedCompare(propertyBag, value, "") == 0)
            {
                return false;
            }
            else if (TypedCompare(propertyBag, value, "Attributes") == 0)
            {
               // Attributes is rejected only when the dynamic-values flag matches false and the
               // control is neither a combo box nor a list box. For example, a combo box passes,
               // and so does a user control whose dynamic-values flag is true.
               if (TypedCompare(propertyBag, "IsUserControlWithDynamicValues", false) == 0 && TypedCompare(propertyBag, "ControlType", (int)GxControlType.ComboBox) != 0 && TypedCompare(propertyBag, "ControlType", (int)GxControlType.ListBox) != 0)
                  return false;
            } else if (TypedCompare(propertyBag, value, "DataProvider") == 0)
            {
               // DataProvider follows the same rule as Attributes.
               if (TypedCompare(propertyBag, "IsUserControlWithDynamicValues", false) == 0 && TypedCompare(propertyBag, "ControlType", (int)GxControlType.ComboBox) != 0 && TypedCompare(propertyBag, "ControlType", (int)GxControlType.ListBox) != 0)
                  return false;
            } else if (TypedCompare(propertyBag, value, "Values") == 0)
            {
               // Values is rejected when the fixed-values flag matches false, and always for combo
               // and list boxes. For example, a combo box can only choose Attributes or
               // DataProvider, while a fixed-values user control that is neither box can choose
               // Values.
               if (TypedCompare(propertyBag, "IsUserControlWithFixedValues", false) == 0 || TypedCompare(propertyBag, "ControlType", (int)GxControlType.ComboBox) == 0 || TypedCompare(propertyBag, "ControlType", (int)GxControlType.ListBox) == 0)
                  return false;
            }

            // A value matching none of the three names falls through and is accepted.
            return true;
        }

        #endregion

        #region IApplyResolver

        public bool IsApplicable(IPropertyBag propertyBag)
        {
            // Any one of the four tests is enough, but UserMode "1" is still required below.
            if (TypedCompare(propertyBag, "IsUserControlWithFixedValues", true) == 0 ||
                TypedCompare(propertyBag, "IsUserControlWithDynamicValues", true) == 0 ||                
                TypedCompare(propertyBag, "ControlType", (int)GxControlType.ComboBox) == 0 ||
                TypedCompare(propertyBag, "ControlType", (int)GxControlType.ListBox) == 0)
            {
                if (CompareFromContext(propertyBag, "UserMode", "1") == 0)
                {
                    return true;
                }
            }

            return false;
        }

        #endregion

        #region Dependencies

        /// <summary>
        /// These are the entries read by GetDefaultValue, IsValid and IsApplicable.
        /// </summary>
        private static string[] m_dependencies = 
        { 
           "IsUserControlWithFixedValues", 
           "IsUserControlWithDynamicValues",
           "ControlType"
        };

        #endregion

        #region IValuesResolver

        public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
        {
            // Filtering by IsValid makes the offered list depend on the bag. For example, a combo
            // box gets Attributes and Data Provider but not Values.
            return ResolverBase.Where(m_values, v => IsValid(propertyBag, v.Value));
        }

        public object GetValueFromName(string name)
        {
            // Lookups use the full table, so a name is converted even if IsValid would reject it
            // for the current control.
            return GetValue(m_values, name);
        }

        public string GetNameFromValue(object value)
        {
            return GetName(m_values, value);
        }

        public bool GetNonExclusiveValuesSupported()
        {
            return false;
        }

        #endregion

        #region IDependentResolver Members

        public string[] GetDependencies()
        {
            return m_dependencies;
        }

        #endregion
    }
}
