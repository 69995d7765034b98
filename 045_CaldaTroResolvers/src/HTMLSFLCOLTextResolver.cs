/*
 * Gives the text property the default string "Text". It applies the property only to Combo and
 * DynamicCombo controls in Edit mode.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
    internal sealed class HTMLSFLCOLTextResolver : HTMLSFLCOLResourceResolverBase, IDefaultResolver, IApplyResolver
    {
        private static string[] m_dependencies = new string[] { PropertyNamesGX.ControlType };
        #region IDefaultResolver Members
        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            // The default is "Text" and the method returns true, whatever the bag holds.
            value = "Text";
            return true;
        }

        #endregion
        #region IApplyResolver Members
        public bool IsApplicable(IPropertyBag propertyBag)
        {
			// ListBox and DynamicListBox do not qualify, even in Edit mode.
			if (TypedCompare(propertyBag, PropertyNamesGX.ControlType, ControlTypes.Combo) == 0 ||
				TypedCompare(propertyBag, PropertyNamesGX.ControlType, ControlTypes.DynamicCombo) == 0)
			{
				if (TypedCompareFromContext(propertyBag, PropertyNamesWCF.UserMode, UserModes.Edit) == 0)
				{
					return true;
				}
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
