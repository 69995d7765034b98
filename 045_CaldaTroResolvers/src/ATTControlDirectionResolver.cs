/*
 * Supplies a two-choice property for radio box controls: the list of choices, lookup between names
 * and values, a default, and the visibility and applicability rules. Every lookup and GetValues
 * read the same static table, which maps 0 to Horizontal and 1 to Vertical. The property applies
 * only to radio boxes that are not user controls, and only when the UserMode context entry matches
 * "1".
 */
using System.Collections.Generic;
using Jalnora.Common.Properties;
using CaldaTro.Common;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
    class ATTControlDirectionResolver : ATTResourceResolverBase, IDefaultResolver, IVisibleResolver, IApplyResolver, IValuesResolver
    {
        #region IDefaultResolver

        /// <summary>
        /// GetValues, GetValueFromName and GetNameFromValue all share this table, so an entry added
        /// here becomes both selectable and convertible in each direction.
        /// </summary>
        private static ValuesItem[] m_values =
        {
           new ValuesItem(0, "Horizontal"),
           new ValuesItem(1, "Vertical")
        };

        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            // A default of 1 matches the Vertical entry in the table.
            value = 1;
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
            // All three tests must hold. A radio box that is a user control, or one outside
            // UserMode "1", is not applicable.
            if (TypedCompare(propertyBag, "ControlType", (int)GxControlType.RadioBox) == 0 &&
                CompareFromContext(propertyBag, "UserMode", "1") == 0 &&
                TypedCompare(propertyBag, "IsUserControl", false) == 0 )
            {
                return true;
            }

            return false;
        }

        #endregion

        #region Dependencies

        private static string[] m_dependencies = 
        { 
           "ControlType", 
           "IsUserControl" 
        };

        #endregion

        #region IValuesResolver

        public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
        {
            // Returns the whole table without consulting the bag, so the same two choices are
            // offered for every control.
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

        /// <summary>
        /// Always false for this property.
        /// </summary>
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
