/*
 * Supplies the input type setting, a choice between 0 for Values and 1 for Descriptions. It
 * provides the list of choices and their lookup, a default of 0, and the visibility and
 * applicability rules. Applicability requires ControlType to match the literal 2, idATTISFORMULA
 * not to match true, UserMode "1", and a control that is not a user control. The other resolvers'
 * item-description and item-values rules depend on this value.
 */
using System.Collections.Generic;
using Jalnora.Common.Properties;
using CaldaTro.Common;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
    class ATTInputTypeResolver : ATTResourceResolverBase, IDefaultResolver, IVisibleResolver, IApplyResolver, IValuesResolver
    {
        #region IDefaultResolver

        /// <summary>
        /// GetValues and both lookups read this table.
        /// </summary>
        private static ValuesItem[] m_values =
        {
           new ValuesItem(0, "Values"),
           new ValuesItem(1, "Descriptions")
        };

        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            // The default of 0 is the Values entry.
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
            // All four tests must hold. An idATTISFORMULA entry that is missing or false still
            // passes.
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
        /// IsApplicable compares ControlType, idATTISFORMULA and IsUserControl among these.
        /// </summary>
        private static string[] m_dependencies = 
        { 
           "AttID", 
           "ControlType", 
           "idATTISFORMULA", 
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
