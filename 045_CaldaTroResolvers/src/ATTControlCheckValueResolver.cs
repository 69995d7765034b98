/*
 * Handles visibility, validation and applicability for one property of check box controls, each
 * worked out by comparing property bag or context entries through the inherited helpers. The
 * property applies to check boxes that are not user controls, and shows under the shared rule that
 * UserMode matches "1" and FormType does not match "Text". Validation rejects a missing value only
 * for check boxes that are not enumerated.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common;
using CaldaTro.Common.Resolvers;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Parts.ResourceAccessor;


namespace CaldaTro.Resolvers
{
    class ATTControlCheckValueResolver : ATTResourceResolverBase, IValidResolver, IVisibleResolver, IApplyResolver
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
            // Example: an empty string on a check box whose IsEnumerated entry is not true fails.
            // The same empty string on an enumerated check box, or on any other control type,
            // passes.
            if (TypedCompare(propertyBag, value, "") == 0 && TypedCompare(propertyBag, "ControlType", (int)GxControlType.CheckBox) == 0 && TypedCompare(propertyBag, "IsEnumerated", true) != 0)
            {
                return false;
            }
            else if (Compare(propertyBag, value, null) == 0 && TypedCompare(propertyBag, "ControlType", (int)GxControlType.CheckBox) == 0 && TypedCompare(propertyBag, "IsEnumerated", true) != 0)
            {
                return false;
            }
            // Any other value is accepted, including a null or empty one on an enumerated check
            // box.
            return true;
        }

        #endregion

        #region IApplyResolver

        public bool IsApplicable(IPropertyBag propertyBag)
        {
            // A check box qualifies only when its IsUserControl entry matches false. The UserMode
            // context is not consulted here.
            if (TypedCompare(propertyBag, "ControlType", (int)GxControlType.CheckBox) == 0 && TypedCompare(propertyBag, "IsUserControl", false) == 0)
            {
                TypedCompare(propertyBag, "ControlType", (int)GxControlType.CheckBox);
                return true;
            }
            return false;
        }

        #endregion

        #region Dependencies

        /// <summary>
        /// These are the bag entries whose values the validity and applicability tests depend on.
        /// </summary>
        private static string[] m_dependencies = 
        { 
           "IDEnumDefinedValues", 
           "ControlType", 
           "IsUserControl",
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
