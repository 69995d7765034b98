/*
 * Governs a line control's ForeColorText property, with the string "Lime" as its default. It
 * applies only when FormType compares equal to "Text". This is the exact opposite of
 * FORMLINEForeColorResolver's test, so for any given bag exactly one of the two properties is
 * applicable.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
    internal sealed class FORMLINEForeColorTextResolver : FORMLINEResourceResolverBase, IDefaultResolver, IApplyResolver
    {
        private static string[] m_dependencies = new string[] {
"FormType" };

        #region IDefaultResolver Members

        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            value = "Lime";
            return true;
        }

        #endregion

        #region IApplyResolver Members

        public bool IsApplicable(IPropertyBag propertyBag)
        {
            if (0 == this.TypedCompare(propertyBag, "FormType", "Text"))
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
