/*
 * Handles the values field specifier for controls filled from a data provider: when it shows, when
 * it applies and which values pass. The inherited helpers do the comparisons, with zero meaning a
 * match. The property applies when DataSourceFrom is DataProvider and the control is a
 * dynamic-values user control, a combo box or a list box, in UserMode "1".
 */
using Jalnora.Common.Properties;
using CaldaTro.Common;
using CaldaTro.Common.Resolvers;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Parts.ResourceAccessor;


namespace CaldaTro.Resolvers
{
    class ATTDPItemValuesFieldSpecifierResolver : ATTResourceResolverBase, IValidResolver, IVisibleResolver, IApplyResolver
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
            // Null is rejected first, then the empty string.
            if (Compare(propertyBag, value, null) == 0)
            {
                return false;
            }
            else if (TypedCompare(propertyBag, value, "") == 0)
            {
                return false;
            }
            // Any other value passes; no check is made that it names an existing field.
            return true;
        }

        #endregion

        #region IApplyResolver

        public bool IsApplicable(IPropertyBag propertyBag)
        {
            // DataSourceFrom must match DataProvider, and at least one of the three control tests
            // must hold. For example, a combo box fed from Values fails.
            if ( TypedCompare(propertyBag, "DataSourceFrom", "DataProvider") == 0 &&
                (TypedCompare(propertyBag, "IsUserControlWithDynamicValues", true) == 0 || TypedCompare(propertyBag, "ControlType", (int)GxControlType.ComboBox) == 0 || TypedCompare(propertyBag, "ControlType", (int)GxControlType.ListBox) == 0))
            {
                // Even a matching control is not applicable outside UserMode "1".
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
        /// These are the bag entries compared in IsApplicable.
        /// </summary>
        private static string[] m_dependencies = 
        { 
           "DataSourceFrom", 
           "IsUserControlWithDynamicValues", 
           "ControlType"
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
