/*
 * Supplies the default, visibility and applicability of a sort-by-description property for
 * value-list controls. The inherited helpers compare bag and context entries, with zero meaning a
 * match. The default is true. The property applies to user controls with fixed or dynamic values
 * that have a recognised DataSourceFrom, and to combo boxes, list boxes and autocompleting edit
 * controls, always within UserMode "1".
 */
using Jalnora.Common.Properties;
using CaldaTro.Common;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
    class ATTControlSortDescriptionResolver : ATTResourceResolverBase, IDefaultResolver, IVisibleResolver, IApplyResolver
    {
        #region IDefaultResolver

        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            // The bag is not read, so every control defaults to true.
            value = true;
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
            // Because && binds tighter than ||, the test reads as (user control with fixed or
            // dynamic values AND DataSourceFrom is Values, Attributes or DataProvider) OR (combo
            // box, list box, or edit with autocomplete). For example, a list box qualifies
            // whatever its DataSourceFrom, while a fixed-values user control whose DataSourceFrom
            // matches none of the three names does not.
            if ((TypedCompare(propertyBag, "IsUserControlWithFixedValues", true) == 0 ||
                TypedCompare(propertyBag, "IsUserControlWithDynamicValues", true) == 0) &&
                ( TypedCompare(propertyBag, "DataSourceFrom", "Values") == 0 ||
                  TypedCompare(propertyBag, "DataSourceFrom", "Attributes") == 0 ||
                  TypedCompare(propertyBag, "DataSourceFrom", "DataProvider") == 0 ) ||
              (
                  TypedCompare(propertyBag, "ControlType", (int)GxControlType.ComboBox) == 0 ||
                  TypedCompare(propertyBag, "ControlType", (int)GxControlType.ListBox) == 0 ||
                  (TypedCompare(propertyBag, "ControlType", (int)GxControlType.Edit) == 0 &&
                  TypedCompare(propertyBag, "EditAutocomplete", (int)GxEditAutocomplete.NoAutocomplete) != 0)
              ))
            {
                // UserMode "1" is required on top of whichever group matched.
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
        /// These five entries cover everything IsApplicable compares in the bag.
        /// </summary>
        private static string[] m_dependencies = 
        { 
           "IsUserControlWithFixedValues", 
           "IsUserControlWithDynamicValues", 
           "DataSourceFrom",
           "ControlType", 
           "EditAutocomplete" 
        };

        #endregion

        #region IDependentResolver Members

        public string[] GetDependencies()
        {
            return m_dependencies;
        }

        #endregion
    }
}
