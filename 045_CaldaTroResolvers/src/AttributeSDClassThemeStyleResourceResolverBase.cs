/*
 * Lazily builds one ResourceManager for the CaldaTro.Resolvers.Resources base name, kept in a
 * static field shared by every resolver derived from this class.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;
using System.Resources;


namespace CaldaTro.Resolvers
{
    internal class AttributeSDClassThemeStyleResourceResolverBase : ResolverBase, IResourceManagerResolver
    {
        private static ResourceManager m_ResourceManager;
        public ResourceManager GetResourceManager()
        {
            if (m_ResourceManager == null)
                m_ResourceManager = new ResourceManager("CaldaTro.Resolvers.Resources", GetType().Assembly);
            return m_ResourceManager;
        }
    }
}
