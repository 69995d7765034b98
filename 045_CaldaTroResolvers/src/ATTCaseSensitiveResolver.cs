/*
 * Supplies the default, visibility and applicability of one edit-control property by comparing
 * entries in the property bag and its context through the inherited comparison helpers. The
 * property applies only to edit controls that are not user controls and whose EditAutocomplete
 * setting is something other than no autocomplete. Like its visibility rule, applicability also
 * requires the UserMode context entry to match "1".
 */
using Jalnora.Common.Properties;
using CaldaTro.Common;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
    class ATTCaseSensitiveResolver : ATTResourceResolverBase, IDefaultResolver, IVisibleResolver, IApplyResolver
    {
        #region IDefaultResolver

        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            // The bag is never read here, so every control gets false as its default.
            value = false;
            return true;
        }

        #endregion

        #region IVisibleResolver

        public bool IsVisible(IPropertyBag propertyBag)
        {
            // A zero result from the helpers counts as a match. The property is hidden unless
            // UserMode matches "1", and it is also hidden whenever FormType matches "Text".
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
        /// These are the bag entries that IsApplicable compares. UserMode comes from the context
        /// and is not listed.
        /// </summary>
        private static string[] m_dependencies = 
        { 
           "ControlType", 
           "EditAutocomplete", 
           "IsUserControl" 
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
