/*
 * Base class for the FORMTBL resolvers that lazily creates a ResourceManager for
 * "CaldaTro.Resolvers.Resources".
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
    using ResourceManager = System.Resources.ResourceManager;
    using CaldaTro.Common.Resolvers;

    internal class FORMTBLResourceResolverBase : ResolverBase, IResourceManagerResolver
    {
        /// <summary>
        /// Static, so one manager is shared by every derived resolver.
        /// </summary>
        private static ResourceManager m_ResourceManager;

        public ResourceManager GetResourceManager()
        {
            if (m_ResourceManager == null)
            {
                // Built from the assembly of the first caller's runtime type, and later calls
                // reuse it.
                m_ResourceManager = new ResourceManager("CaldaTro.Resolvers.Resources", this.GetType().Assembly);
            }

            return m_ResourceManager;
        }
    }
}
