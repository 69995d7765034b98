/*
 * Gives a line control's LineWidth a default of 1 and makes it applicable only when FormType does
 * not compare equal to "Text". FormType is therefore its one declared dependency.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
    internal sealed class FORMLINELineWidthResolver : FORMLINEResourceResolverBase, IDefaultResolver, IApplyResolver
    {
        private static string[] m_dependencies = new string[] {
"FormType" };

        #region IDefaultResolver Members

        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            value = 1;
            return true;
        }

        #endregion

        #region IApplyResolver Members

        public bool IsApplicable(IPropertyBag propertyBag)
        {
            // With FormType "Text" the comparison yields zero, so the property is not applicable.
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
