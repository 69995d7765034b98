/*
 * Hides a property whenever "IsMain" compares equal to false and shows it otherwise. It lists
 * "IsMain" as the only property its visibility reads.
 */
using Jalnora.Common.Properties;

namespace Jalnora.Patterns.WorkWithDevices.Resolvers
{
    internal sealed class PATTERNAndroidAppWelcomeImageLandscapeResolver : CaldaTro.Common.Resolvers.ResolverBase, IVisibleResolver
    {
        #region IVisibleResolver Members

        public bool IsVisible(IPropertyBag propertyBag)
        {
            // With IsMain at its default of false this returns false, so the property is hidden
            // until IsMain is set.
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
