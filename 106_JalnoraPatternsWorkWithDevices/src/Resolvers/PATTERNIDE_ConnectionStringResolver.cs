/*
 * Makes a property read-only at all times and ties both its visibility and its applicability to
 * "IsMain". For IsMain true it is visible and applicable. For IsMain false it is hidden and not
 * applicable.
 */
using Jalnora.Common.Properties;

namespace Jalnora.Patterns.WorkWithDevices.Resolvers
{
    internal sealed class PATTERNIDE_ConnectionStringResolver : CaldaTro.Common.Resolvers.ResolverBase, IReadOnlyResolver, IVisibleResolver, IApplyResolver
    {
        #region IReadOnlyResolver Members

        public bool IsReadOnly(IPropertyBag propertyBag)
        {
            // Always read-only, whatever the bag holds.
            return true;
        }

        #endregion

        #region IVisibleResolver Members

        public bool IsVisible(IPropertyBag propertyBag)
        {
            // Visibility compares IsMain to false. Applicability below compares it to true.
            if (base.TypedCompare(propertyBag, "IsMain", false) == 0)
                return false;
            return true;
        }

        #endregion

        #region IApplyResolver Members

        public bool IsApplicable(IPropertyBag propertyBag)
        {
            // Applicable only when IsMain compares equal to true. Any other result, including
            // false, returns false.
            if (base.TypedCompare(propertyBag, "IsMain", true) == 0)
                return true;
            return false;
        }
        #endregion        

        private static string[] m_dependencies = new string[] { "IsMain" };
        public string[] GetDependencies()
        {
            return m_dependencies;
        }
    }
}
