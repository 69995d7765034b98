/*
 * Base class for the subprocess resolvers. It adds to ResolverBase a lazily created
 * ResourceManager, which every derived class shares through one static field.
 */
using System.Resources;
using System.Reflection;
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
    internal class SubProcessResourceResolverBase : ResolverBase, IResourceManagerResolver
    {
         #region Variables
        
        /// <summary>
        /// Static in a non-generic class, so a single instance serves all subclasses.
        /// </summary>
        static System.Resources.ResourceManager m_ResourceManager;
        
        #endregion

        #region IResourceManagerResolver
        public ResourceManager GetResourceManager()
        {
            if (m_ResourceManager == null) 
            {
                // Built on the first call from the calling instance's assembly and the base name
                // CaldaTro.Resolvers.Resources, then cached; later calls from any subclass reuse
                // it.
                m_ResourceManager = new ResourceManager("CaldaTro.Resolvers.Resources", this.GetType().Assembly);
            }
            return m_ResourceManager;
        }
        #endregion
    }
}
