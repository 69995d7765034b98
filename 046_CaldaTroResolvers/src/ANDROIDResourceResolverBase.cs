/*
 * Gives the Android resolvers one lazily created ResourceManager for the
 * "CaldaTro.Resolvers.Resources" resources, looked up in the assembly of the calling resolver's
 * type.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;
using System.Resources;

namespace CaldaTro.Resolvers
{
    internal class ANDROIDResourceResolverBase : ResolverBase, IResourceManagerResolver
    {
        /// <summary>
        /// The field is static and shared by every subclass: the first call creates it, and each
        /// later call returns that same instance.
        /// </summary>
        private static ResourceManager m_ResourceManager;
        public ResourceManager GetResourceManager()
        {
            if (m_ResourceManager == null)
            {
                m_ResourceManager = new ResourceManager("CaldaTro.Resolvers.Resources", this.GetType().Assembly);
            }
            return m_ResourceManager;
        }
    }
}
