/*
 * Governs a line control's ForeColor. Its default is the system WindowText colour, and it applies
 * only when FormType is not "Text". It is hidden for several context AttType values and in
 * abstract layouts under UserMode 1. It pairs with FORMLINEForeColorTextResolver, which applies
 * exactly when FormType is "Text".
 */
using Jalnora.Common.Properties;
using System.Drawing;

namespace CaldaTro.Resolvers
{
    internal sealed class FORMLINEForeColorResolver : FORMLINEResourceResolverBase, IDefaultResolver, IVisibleResolver, IApplyResolver
    {
        private static string[] m_dependencies = new string[] {
"AttID", "FormType" };

        #region IDefaultResolver Members

        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            // ColorConverter parses the invariant name into a System.Drawing.Color, so this
            // default is a Color object rather than a string like the "Lime" used for
            // ForeColorText.
            value = (new ColorConverter()).ConvertFromInvariantString("WindowText");
            return true;
        }

        #endregion

        #region IVisibleResolver Members

        public bool IsVisible(IPropertyBag propertyBag)
        {
            // The checks run in order and the first match hides the property. AttType 7, 14, 93
            // and 92 hide it regardless of UserMode.
            if (0 == this.TypedCompareFromContext(propertyBag, "AttType", 7) || 0 == this.TypedCompareFromContext(propertyBag, "AttType", 14))
            {
                return false;
            }
            else if (0 == this.TypedCompareFromContext(propertyBag, "IsAbstractLayoutControl", true) && 0 == this.TypedCompareFromContext(propertyBag, "UserMode", 1))
            {
                return false;		// Forbidden in Abstract Layout
            }
            else if (0 == this.TypedCompareFromContext(propertyBag, "AttType", 93))
            {
                return false;		
            }
            else if (0 == this.TypedCompareFromContext(propertyBag, "AttType", 92))
            {
                return false;		
            }

            return true;
        }

        #endregion

        #region IApplyResolver Members

        public bool IsApplicable(IPropertyBag propertyBag)
        {
            if (0 != this.TypedCompare(propertyBag, "FormType", "Text"))
            {
                return true;
            }

            return false;
        }

        #endregion

        #region IResolver Members

        public string[] GetDependencies()
        {
            return m_dependencies;
        }

        #endregion
    }
}
