/*
 * Decides when a control's item-values property shows, applies and is valid, using the inherited
 * comparison helpers on the property bag and its context. It covers list-style controls fed from
 * Attributes and certain edit controls. Validation only rejects null.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common;
using CaldaTro.Common.Resolvers;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Parts.ResourceAccessor;


namespace CaldaTro.Resolvers
{
    class ATTControlItemValuesResolver : ATTResourceResolverBase, IValidResolver, IVisibleResolver, IApplyResolver
    {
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
            // Both branches repeat the same null test, so an empty string is accepted.
            if (Compare(propertyBag, value, null) == 0)
            {
                return false;
            }
            else if (Compare(propertyBag, value, null) == 0)
            {
                return false;
            }

            return true;
        }

        #endregion

        #region IApplyResolver

        public bool IsApplicable(IPropertyBag propertyBag)
        {
            // There are two qualifying routes. The first is DataSourceFrom matching Attributes
            // together with a dynamic-values user control, a combo box or a list box. The second
            // is an edit control that either has autocomplete or has an InputType other than
            // ATTInputType.Value. For example, an edit control with no autocomplete but a
            // non-Value InputType still qualifies; with both at their excluded settings it does
            // not.
            if ((TypedCompare(propertyBag, "DataSourceFrom", "Attributes") == 0 && (TypedCompare(propertyBag, "IsUserControlWithDynamicValues", true) == 0 || TypedCompare(propertyBag, "ControlType", (int)GxControlType.ComboBox) == 0 || TypedCompare(propertyBag, "ControlType", (int)GxControlType.ListBox) == 0))
                || (TypedCompare(propertyBag, "ControlType", (int)GxControlType.Edit) == 0 && (TypedCompare(propertyBag, "EditAutocomplete", (int)GxEditAutocomplete.NoAutocomplete) != 0 || TypedCompare(propertyBag, "InputType", (int)ATTInputType.Value) != 0)))
            {
                // Applies only when UserMode matches "1", whichever route matched.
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
        /// These are the bag entries read by the two routes in IsApplicable.
        /// </summary>
        private static string[] m_dependencies = 
        { 
           "DataSourceFrom", 
           "IsUserControlWithDynamicValues", 
           "ControlType", 
           "EditAutocomplete", 
           "InputType"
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
