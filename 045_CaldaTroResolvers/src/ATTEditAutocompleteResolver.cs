/*
 * Supplies the autocomplete setting for edit-style controls: its three choices and their lookup, a
 * default, and the visibility and applicability rules. All of these come from a single static
 * table and the inherited comparison helpers on the bag and its context. The table maps 0, 1 and 2
 * to No, OnRequest and Incremental, and the default is 0.
 */
using System.Collections.Generic;
using Jalnora.Common.Properties;
using CaldaTro.Common;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
    class ATTEditAutocompleteResolver : ATTResourceResolverBase, IDefaultResolver, IVisibleResolver, IApplyResolver, IValuesResolver
    {
        #region IDefaultResolver

        /// <summary>
        /// GetValues and both lookups read this same table.
        /// </summary>
        private static ValuesItem[] m_values =
        {
           new ValuesItem(0, "No"),
           new ValuesItem(1, "OnRequest"),
           new ValuesItem(2, "Incremental"),
        };

        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            // The default of 0 is the No entry.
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
            // ControlType must match the literal 2. idATTISFORMULA must not match true, so a
            // missing or false entry passes. UserMode must be "1", and the control must not be a
            // user control.
            if (TypedCompare(propertyBag, "ControlType", 2) == 0 &&
                TypedCompare(propertyBag, "idATTISFORMULA", true) != 0 &&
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
        /// IsApplicable compares ControlType, idATTISFORMULA and IsUserControl among these entries.
        /// </summary>
        private static string[] m_dependencies = 
        { 
           "AttID", 
           "InputType", 
           "ControlItemDescription", 
           "ControlType", 
           "idATTISFORMULA", 
           "IsUserControl" 
        };

        #endregion

        #region IValuesResolver

        public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
        {
            // The whole table is returned for every bag.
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
