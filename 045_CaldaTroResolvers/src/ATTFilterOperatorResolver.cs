/*
 * Supplies the filter operator choice for autocompleting edit controls: its two choices and their
 * lookup, a default, and the visibility and applicability rules. The choices live in one static
 * table that maps 0 to "Begins with" and 1 to "Contains", and the default is 0. The property
 * applies only to edit controls with autocomplete that are not user controls, in UserMode "1".
 */
using System.Collections.Generic;
using Jalnora.Common.Properties;
using CaldaTro.Common;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
    class ATTFilterOperatorResolver : ATTResourceResolverBase, IDefaultResolver, IVisibleResolver, IApplyResolver, IValuesResolver
    {
        #region IDefaultResolver

        /// <summary>
        /// GetValues, GetValueFromName and GetNameFromValue all read this table.
        /// </summary>
        private static ValuesItem[] m_values =
        {
           new ValuesItem(0, "Begins with"),
           new ValuesItem(1, "Contains")
        };

        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            // The default of 0 is the "Begins with" entry.
            value = 0;
            return true;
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

        #region IApplyResolver

        public bool IsApplicable(IPropertyBag propertyBag)
        {
            // An edit control with no autocomplete is excluded, so the operator only applies once
            // autocomplete is switched on.
            if (TypedCompare(propertyBag, "ControlType", (int)GxControlType.Edit) == 0 &&
                TypedCompare(propertyBag, "EditAutocomplete", (int)GxEditAutocomplete.NoAutocomplete) != 0 &&
                CompareFromContext(propertyBag, "UserMode", "1") == 0 &&
                TypedCompare(propertyBag, "IsUserControl", false) == 0 )
            {
                return true;
            }

            return false;
        }

        #endregion

        #region Dependencies

        /// <summary>
        /// These are the bag entries IsApplicable compares.
        /// </summary>
        private static string[] m_dependencies = 
        { 
           "ControlType", 
           "EditAutocomplete", 
           "IsUserControl" 
        };

        #endregion

        #region IValuesResolver

        public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
        {
            // Returns the full table regardless of the bag.
            return m_values;
        }

        public object GetValueFromName(string name)
        {
            return GetValue(m_values, name);
        }

        public string GetNameFromValue(object value)
        {
            return GetName(m_values, value);
        }

        public bool GetNonExclusiveValuesSupported()
        {
            // Always false for this property.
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
