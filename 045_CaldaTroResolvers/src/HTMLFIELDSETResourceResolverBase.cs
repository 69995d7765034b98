/*
 * Base for the HTMLFIELDSET resolvers. It adds a ResourceManager over the
 * "CaldaTro.Resolvers.Resources" base name, taken from the assembly of the runtime type.
 */
using System.Resources;
using Jalnora.Common.Properties;
using Jalnora.Common.Resources;
using CaldaTro.Common.Resolvers;
using CaldaTro.Common;

namespace CaldaTro.Resolvers
{
    internal class HTMLFIELDSETResourceResolverBase : ResolverBase, IResourceManagerResolver
    {
        #region IResourceManagerResolver Members

        /// <summary>
        /// Static, so once created, one manager is shared by all subclasses.
        /// </summary>
        private static ResourceManager m_ResourceManager;
        public ResourceManager GetResourceManager()
        {
            // Created on the first call and cached; later calls return the same instance.
            if (m_ResourceManager == null)
            {
                // GetType() gives the runtime subclass type, and its assembly is the one searched
                // for resources.
                m_ResourceManager = new ResourceManager("CaldaTro.Resolvers.Resources", base.GetType().Assembly);
            }
            return m_ResourceManager;
        }

        #endregion
    }
}
