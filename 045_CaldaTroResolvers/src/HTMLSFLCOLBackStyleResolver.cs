/*
 * Controls the back-style property. It defaults to true, is shown only for list and entry control
 * types that are not image attributes, and applies only when UserMode compares equal to Edit. Each
 * of the three checks reads the property bag on its own and does not depend on the others.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	internal sealed class HTMLSFLCOLBackStyleResolver : HTMLSFLCOLResourceResolverBase, IDefaultResolver, IVisibleResolver, IApplyResolver
    {
        /// <summary>
        /// Shared static array handed out by GetDependencies; it names the two properties that
        /// IsVisible reads from the bag.
        /// </summary>
        private static string[] m_dependencies = new string[] { PropertyNamesGX.ControlType, PropertyNamesWCF.AttType };
		
        #region IDefaultResolver Members

        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            // The default is the boolean true, and the method returns true, whatever the bag
            // holds.
            value = true;
            return true;
        }

		#endregion

        #region IVisibleResolver Members
        public bool IsVisible(IPropertyBag propertyBag)
        {
            // The negated group accepts Combo, RadioButtons, Edit, CheckBox, DynamicCombo, ListBox
            // and DynamicListBox. Any other control type hides the property, and so does an
            // ImageRecorded or ImageExternal attribute type. Example: a CheckBox whose AttType is
            // ImageExternal is hidden, while a CheckBox with any other attribute type is shown.
            if (!(TypedCompare(propertyBag, PropertyNamesGX.ControlType, ControlTypes.Combo) == 0 ||
				  TypedCompare(propertyBag, PropertyNamesGX.ControlType, ControlTypes.RadioButtons) == 0 ||
				  TypedCompare(propertyBag, PropertyNamesGX.ControlType, ControlTypes.Edit) == 0 ||
				  TypedCompare(propertyBag, PropertyNamesGX.ControlType, ControlTypes.CheckBox) == 0 ||
				  TypedCompare(propertyBag, PropertyNamesGX.ControlType, ControlTypes.Combo) == 0 ||
				  TypedCompare(propertyBag, PropertyNamesGX.ControlType, ControlTypes.DynamicCombo) == 0 ||
				  TypedCompare(propertyBag, PropertyNamesGX.ControlType, ControlTypes.ListBox) == 0 ||
				  TypedCompare(propertyBag, PropertyNamesGX.ControlType, ControlTypes.DynamicListBox) == 0 ||
				  TypedCompare(propertyBag, PropertyNamesGX.ControlType, ControlTypes.Combo) == 0 ||
				  TypedCompare(propertyBag, PropertyNamesGX.ControlType, ControlTypes.Edit) == 0 ||
				  TypedCompare(propertyBag, PropertyNamesGX.ControlType, ControlTypes.CheckBox) == 0 ||
				  TypedCompare(propertyBag, PropertyNamesGX.ControlType, ControlTypes.DynamicCombo) == 0) ||
				  TypedCompare(propertyBag, PropertyNamesWCF.AttType, AttTypes.ImageRecorded) == 0 ||
				  TypedCompare(propertyBag, PropertyNamesWCF.AttType, AttTypes.ImageExternal) == 0)
                return false;
            return true;
        }

        #endregion

        #region IApplyResolver Members
        public bool IsApplicable(IPropertyBag propertyBag)
        {
			// Only Edit mode makes the property applicable; Test or any other UserMode returns
			// false.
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
