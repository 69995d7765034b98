/*
 * Decides when a control's values property is read-only, visible and applicable, by comparing bag
 * and context entries through the inherited helpers. The property is read-only for enumerated
 * controls. It is hidden for user controls without fixed values and for fixed-values user controls
 * whose data does not come from Values. Applicability comes either from the control type or from
 * being a user control.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common;
using CaldaTro.Common.Resolvers;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Parts.ResourceAccessor;


namespace CaldaTro.Resolvers
{
    class ATTControlValuesResolver : ATTResourceResolverBase, IReadOnlyResolver, IVisibleResolver, IApplyResolver
    {
        #region IReadOnlyResolver

        public bool IsReadOnly(IPropertyBag propertyBag)
        {
            // The value becomes read-only only when IsEnumerated matches true; a missing or false
            // entry leaves it editable.
            if (TypedCompare(propertyBag, "IsEnumerated", true) == 0) 
            {
                return true;
            }
             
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

            // A user control whose fixed-values flag matches false is hidden.
            if (TypedCompare(propertyBag, "IsUserControlWithFixedValues", false) == 0 && TypedCompare(propertyBag, "IsUserControl", true) == 0)
            {
                return false;
            }

			// A fixed-values user control shows the property only when DataSourceFrom is Values.
			// For example, one fed from Attributes is hidden.
			if (TypedCompare(propertyBag, "IsUserControlWithFixedValues", true) == 0 && TypedCompare(propertyBag, "DataSourceFrom", "Values") != 0)
            {
                return false;
            }

            return true;
        }

        #endregion

        #region IApplyResolver

        public bool IsApplicable(IPropertyBag propertyBag)
        {
            // Since && binds tighter than ||, any control whose IsUserControl matches true
            // qualifies even outside UserMode "1". The other route needs the control type to be a
            // combo, the literal 6 or a radio box, UserMode "1", and an AttType other than 7.
            if ((TypedCompare(propertyBag, "ControlType", (int)GxControlType.Combo) == 0 || TypedCompare(propertyBag, "ControlType", 6) == 0 || TypedCompare(propertyBag, "ControlType", (int)GxControlType.RadioBox) == 0)
                && CompareFromContext(propertyBag, "UserMode", "1") == 0 && TypedCompare(propertyBag, "AttType", 7) != 0
                || TypedCompare(propertyBag, "IsUserControl", true) == 0 )
            {
                return true;
            }

            return false;
        }

        #endregion

        #region Dependencies

        /// <summary>
        /// These are the entries read by IsReadOnly, IsVisible and IsApplicable.
        /// </summary>
        private static string[] m_dependencies = 
        {
           "ControlType",
           "AttType",
           "IsUserControl",
           "IsUserControlWithFixedValues",
           "DataSourceFrom",
           "IsEnumerated"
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
