/*
 * Base for MNUOPTION resolvers. It lazily creates one ResourceManager and caches it in a static
 * field shared by all subclasses.
 */
#region Namespaces
using System.Resources; // Localizacion

using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;
#endregion

namespace CaldaTro.Resolvers
{
    internal class MNUOPTIONResourceResolverBase : ResolverBase, IResourceManagerResolver
    {
        private static ResourceManager m_ResourceManager;
        
        public ResourceManager GetResourceManager()
        {
            if (m_ResourceManager == null)
            {
                // The assembly of the first caller is kept for every later call.
                m_ResourceManager = new ResourceManager("CaldaTro.Resolvers.Resources", this.GetType().Assembly);
            }
            return m_ResourceManager;
        }
    }

}
