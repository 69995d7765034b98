/*
 * Base class for these resolvers that hands out a ResourceManager over the
 * "CaldaTro.Resolvers.Resources" resources.
 */
using System.Resources;

using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
    internal class DS_ORACLEResourceResolverBase : Common.Resolvers.ResolverBase, IResourceManagerResolver
    {
        #region Members

        private static ResourceManager m_ResourceManager;

        #endregion

        #region Methods

        public ResourceManager GetResourceManager()
        {
            // The manager is created lazily on the first call from the assembly of the calling
            // resolver's type. It is then cached in the static field, so every subclass shares one
            // instance.
            if (m_ResourceManager == null)
            {
                m_ResourceManager = new ResourceManager("CaldaTro.Resolvers.Resources", this.GetType().Assembly);
            }

            return m_ResourceManager;
        }

        #endregion
    }
}
