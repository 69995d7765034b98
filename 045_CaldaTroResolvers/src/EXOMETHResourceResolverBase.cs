/*
 * Base for the EXOMETH resolvers, supplying a ResourceManager over CaldaTro.Resolvers.Resources;
 * the static field is created on the first request and then shared by every derived resolver.
 */
using System.Resources;
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
    internal class EXOMETHResourceResolverBase : ResolverBase, IResourceManagerResolver
    {
        private static System.Resources.ResourceManager m_ResourceManager;

        public ResourceManager GetResourceManager()
        {
            if (m_ResourceManager == null)
                m_ResourceManager = new ResourceManager("CaldaTro.Resolvers.Resources", GetType().Assembly);
            return m_ResourceManager;
        }

    }
}
