/*
 * Hides the external stored procedures property for iSeries native access and keeps it visible
 * otherwise. ACCESS_TECHNO is declared as its dependency because its visibility depends on that
 * property's value.
 */
using System.Resources;

using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
    internal sealed class DS_ORACLECS_RPCPGMLResolver : DS_ORACLEResourceResolverBase, IVisibleResolver, IResolver
    {
        #region Private Members

        private static string[] m_dependencies = { "ACCESS_TECHNO" };

        #endregion

        #region IVisibleResolver Members

        public bool IsVisible(IPropertyBag propertyBag)
        {
            // Only an exact match on the stored value "AS/400 Native" hides the property. Every
            // other value keeps it visible.
            if (TypedCompare(propertyBag, "ACCESS_TECHNO", "AS/400 Native") == 0)
            {
                return false;
            }

            return true;
        }

        #endregion

        #region ISupportDependency Members

        public string[] GetDependencies()
        {
            return m_dependencies;
        }

        #endregion
    }
}
