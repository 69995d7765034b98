/*
 * Controls the font-size property. It is visible only for the seven listed list and entry control
 * types, and not when the attribute is a recorded or external image. It is applicable only when
 * UserMode compares equal to Edit.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
    internal sealed class HTMLSFLCOLFontSizeResolver : HTMLSFLCOLResourceResolverBase, IVisibleResolver, IApplyResolver
    {
		/// <summary>
		/// Shared static array returned by GetDependencies.
		/// </summary>
		private static string[] m_dependencies = new string[] { PropertyNamesGX.ControlType, PropertyNamesGX.AttType };

        #region IVisibleResolver Members
        public bool IsVisible(IPropertyBag propertyBag)
        {
            // Any control type outside the seven in the inner group hides the property, as does an
            // image attribute type. Example: a DynamicListBox holding text is shown.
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
