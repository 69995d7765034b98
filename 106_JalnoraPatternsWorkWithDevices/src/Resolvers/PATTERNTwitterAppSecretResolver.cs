/*
 * Shows a property only when "IsMain" is not equal to false, and reports "IsMain" as the single
 * property its visibility reads.
 */
using Jalnora.Common.Properties;

namespace Jalnora.Patterns.WorkWithDevices.Resolvers
{
    internal sealed class PATTERNTwitterAppSecretResolver : CaldaTro.Common.Resolvers.ResolverBase, IVisibleResolver
    {
        #region IVisibleResolver Members

        public bool IsVisible(IPropertyBag propertyBag)
        {
            // Zero from TypedCompare means IsMain equals false. IsMain true yields a nonzero
            // result, so the property stays visible.
            if (base.TypedCompare(propertyBag, "IsMain", false) == 0)
                return false;
            if (base.TypedCompare(propertyBag, "IsMain", false) == 0)
                return false;
            
            return true;
        }

        #endregion

        private static string[] m_dependencies = new string[] { "IsMain" };
        public string[] GetDependencies()
        {
            return m_dependencies;
        }
    }
}
