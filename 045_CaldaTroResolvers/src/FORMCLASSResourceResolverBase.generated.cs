/*
 * Gives every FORMCLASS resolver a ResourceManager for the CaldaTro.Resolvers.Resources resources.
 * The manager is created on the first request from the assembly of the calling resolver's type,
 * and then that one static instance is reused.
 */
using CaldaTro.Common.Resolvers;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
    internal class FORMCLASSResourceResolverBase : ResolverBase, IResourceManagerResolver
    {
        private static System.Resources.ResourceManager m_ResourceManager;
        public System.Resources.ResourceManager GetResourceManager()
        {
            if (m_ResourceManager == null)
            {
                m_ResourceManager = new System.Resources.ResourceManager("CaldaTro.Resolvers.Resources", this.GetType().Assembly);
            }
            return m_ResourceManager;
        }
    }
}
