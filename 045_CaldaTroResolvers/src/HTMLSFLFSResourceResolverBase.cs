/*
 * Base class for these resolvers that adds one lazily created ResourceManager for
 * "CaldaTro.Resolvers.Resources".
 */
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;
using System.Resources;

namespace CaldaTro.Resolvers
{
    internal class HTMLSFLFSResourceResolverBase : ResolverBase, IResourceManagerResolver
    {
        /// <summary>
        /// This field is static in a non-generic class, so one instance is shared by every derived
        /// resolver. The assembly of the first caller's runtime type is the one bound.
        /// </summary>
        private static ResourceManager m_ResourceManager;
        public ResourceManager GetResourceManager()
        {
            if (m_ResourceManager == null)
                m_ResourceManager = new ResourceManager("CaldaTro.Resolvers.Resources", this.GetType().Assembly);
            return m_ResourceManager;
        }
    }
}
