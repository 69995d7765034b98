/*
 * Gives every HTMLSFLCOL resolver one shared ResourceManager for the CaldaTro.Resolvers.Resources
 * resources. It is created on the first request and loaded from the assembly of the resolver that
 * asks.
 */
using System.Resources;

using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
    #region HTMLSFLCOLResourceResolverBase

    internal class HTMLSFLCOLResourceResolverBase : ResolverBase, IResourceManagerResolver
    {
        #region IResourceManagerResolver Members

        // Return the resource manager used by the resolvers
        public ResourceManager GetResourceManager()
        {
            // The field is static, so the first caller's GetType().Assembly decides the resource
            // source for all resolvers. Later calls reuse that instance.
            if (m_ResourceManager == null)
                m_ResourceManager = new ResourceManager("CaldaTro.Resolvers.Resources", GetType().Assembly);
            return m_ResourceManager;
        }

        #endregion

        #region Private Fields

        private static ResourceManager m_ResourceManager;

        #endregion
    }

    #endregion
}
