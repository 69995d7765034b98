/*
 * Controls when the title property of check boxes and radio boxes shows and applies, using the
 * inherited comparison helpers on the bag and its context. Visibility adds one rule to the shared
 * UserMode and FormType check: user controls never show it.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common;
using CaldaTro.Common.Resolvers;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Parts.ResourceAccessor;


namespace CaldaTro.Resolvers
{
    class ATTControlTitleResolver : ATTResourceResolverBase, IVisibleResolver, IApplyResolver
    {
        #region IVisibleResolver

        public bool IsVisible(IPropertyBag propertyBag)
        {
            if (CompareFromContext(propertyBag, "UserMode", "1") != 0 || CompareFromContext(propertyBag, "FormType", "Text") == 0)
            {
                return false;
            }

            // This runs after the shared check, so a user control is hidden even in UserMode "1"
            // on a non-Text form.
            if (TypedCompare(propertyBag, "IsUserControl", true) == 0)
            {
                return false;
            }
            return true;
        }

        #endregion

        #region IApplyResolver

        public bool IsApplicable(IPropertyBag propertyBag)
        {
            // Either control type qualifies. IsUserControl is not considered here, only in
            // IsVisible.
            if (TypedCompare(propertyBag, "ControlType", (int)GxControlType.CheckBox) == 0 || TypedCompare(propertyBag, "ControlType", (int)GxControlType.RadioBox) == 0)
            {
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
        /// IsUserControl is listed because IsVisible reads it.
        /// </summary>
        private static string[] m_dependencies = 
        { 
           "ControlType", 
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
