/*
 * Gives each resolver derived from it a ResourceManager over the "CaldaTro.Resolvers.Resources"
 * resources.
 */
using System.Resources;
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
    class FORMWNDResourceResolverBase : ResolverBase, IResourceManagerResolver
    {
        #region IResourceManagerResolver Members

        /// <summary>
        /// Static, so one instance is shared by all subclasses. It is built lazily from the
        /// assembly of the first caller's runtime type, and later calls reuse it.
        /// </summary>
        static ResourceManager m_ResourceManager;
        public ResourceManager GetResourceManager()
        {
            if (m_ResourceManager == null)
            {
                m_ResourceManager = new ResourceManager("CaldaTro.Resolvers.Resources", GetType().Assembly);
            }

            return m_ResourceManager;
        }
        #endregion

    }
}
