/*
 * Controls the underline-font property with the same control-type and image checks as the other
 * font resolvers. The property is also hidden when strikethrough is set. It is applicable only
 * when UserMode compares equal to Edit.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
    internal sealed class HTMLSFLCOLFontUnderlineResolver : HTMLSFLCOLResourceResolverBase, IVisibleResolver, IApplyResolver
    {
        /// <summary>
        /// FontStrikethru is included here because IsVisible reads it as well as the control type.
        /// </summary>
        private static string[] m_dependencies = new string[] { PropertyNamesGX.ControlType, PropertyNamesGX.AttType, PropertyNamesWCF.FontStrikethru };

        #region IVisibleResolver Members
        public bool IsVisible(IPropertyBag propertyBag)
        {
            // The first gate hides the property for control types outside the seven listed and for
            // recorded or external image attributes.
            if (!(TypedCompare(propertyBag, PropertyNamesGX.ControlType, ControlTypes.Combo) == 0 ||
                  TypedCompare(propertyBag, PropertyNamesGX.ControlType, ControlTypes.RadioButtons) == 0 ||
                  TypedCompare(propertyBag, PropertyNamesGX.ControlType, ControlTypes.Edit) == 0 ||
                  TypedCompare(propertyBag, PropertyNamesGX.ControlType, ControlTypes.CheckBox) == 0 ||
                  TypedCompare(propertyBag, PropertyNamesGX.ControlType, ControlTypes.DynamicCombo) == 0 ||
                  TypedCompare(propertyBag, PropertyNamesGX.ControlType, ControlTypes.ListBox) == 0 ||
                  TypedCompare(propertyBag, PropertyNamesGX.ControlType, ControlTypes.DynamicListBox) == 0) ||
                  TypedCompare(propertyBag, PropertyNamesWCF.AttType, AttTypes.ImageRecorded) == 0 ||
                  TypedCompare(propertyBag, PropertyNamesWCF.AttType, AttTypes.ImageExternal) == 0)
                return false;

            // FontStrikethru is compared with the integer 1, not with true. When it matches,
            // underline is hidden even on an eligible control. Example: an Edit control with
            // FontStrikethru equal to 1 hides underline.
            if (TypedCompare(propertyBag, PropertyNamesWCF.FontStrikethru, 1) == 0)
                return false;

            return true;
        }

        #endregion

        #region IApplyResolver Members
        public bool IsApplicable(IPropertyBag propertyBag)
        {
			// Only Edit mode makes the property applicable.
			if (TypedCompareFromContext(propertyBag, PropertyNamesWCF.UserMode, UserModes.Edit) == 0)
            {
                return true;
            }
            return false;
        }

        public string[] GetDependencies()
        {
            return m_dependencies;
		}
        #endregion
    }
}
