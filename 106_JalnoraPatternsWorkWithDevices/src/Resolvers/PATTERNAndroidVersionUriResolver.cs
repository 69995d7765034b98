/*
 * Shows a property only when the bag's "IsMain" value is not equal to false. GetDependencies names
 * "IsMain" as the sole input to that decision.
 */
using Jalnora.Common.Properties;

namespace Jalnora.Patterns.WorkWithDevices.Resolvers
{
    internal sealed class PATTERNAndroidVersionUriResolver : CaldaTro.Common.Resolvers.ResolverBase, IVisibleResolver
    {

        #region IVisibleResolver Members

        public bool IsVisible(IPropertyBag propertyBag)
        {
            // With IsMain at its false default, this branch is taken and the property stays
            // hidden.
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
