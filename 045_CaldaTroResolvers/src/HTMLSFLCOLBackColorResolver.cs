/*
 * Decides when the back-color property is shown and when it applies. It reads the attribute type,
 * the Fill flag, the UserMode and the FormType. Visibility is refused for recorded or external
 * image attributes, rich text, multimedia and Test mode. Applicability is refused only for the
 * Text form type.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
    internal sealed class HTMLSFLCOLBackColorResolver : HTMLSFLCOLResourceResolverBase, IVisibleResolver, IApplyResolver
    {
        /// <summary>
        /// Static array returned unchanged by GetDependencies, so every instance and caller shares
        /// the same object.
        /// </summary>
        private static string[] m_dependencies = new string[] { PropertyNamesWCF.AttID, PropertyNamesWCF.AttType, PropertyNamesRT.Fill };

        #region IVisibleResolver Members
        public bool IsVisible(IPropertyBag propertyBag)
        {
			// Image attribute types are ruled out first, whatever the mode or Fill value.
			if (TypedCompare(propertyBag, PropertyNamesWCF.AttType, AttTypes.ImageRecorded) == 0 ||
				TypedCompare(propertyBag, PropertyNamesWCF.AttType, AttTypes.ImageExternal) == 0)
                return false;
			if (TypedCompare(propertyBag, PropertyNamesRT.Fill, false) == 0 && TypedCompareFromContext(propertyBag, PropertyNamesWCF.UserMode, UserModes.Test) == 0)
                return false;
			if (TypedCompareFromContext(propertyBag, PropertyNamesWCF.UserMode, UserModes.Test) == 0)
                return false;
			if (TypedCompare(propertyBag, PropertyNamesWCF.AttType, AttTypes.RichText) == 0)
				return false;
			if (TypedCompare(propertyBag, PropertyNamesWCF.AttType, AttTypes.Multimedia) == 0)
				return false;
            return true;
        }

        #endregion

        #region IApplyResolver Members
        public bool IsApplicable(IPropertyBag propertyBag)
        {
			// Only a FormType equal to Text blocks applicability; any other form type leaves the
			// property applicable.
			if (CompareFromContext(propertyBag, PropertyNamesWCF.FormType, FormTypes.Text) == 0)
            {
                return false;
            }
            return true;
        }

        public string[] GetDependencies()
        {
            return m_dependencies;
		}
        #endregion
    }
}
