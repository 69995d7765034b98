/*
 * Gives every FORMRECT resolver a ResourceManager for the "CaldaTro.Resolvers.Resources"
 * resources. It is created on the first GetResourceManager call and reused afterwards.
 */
using System.Resources;
using Jalnora.Common.Helpers;
using Jalnora.Common.Helpers.Strings;
using Jalnora.Common.Helpers.Resources;
using Jalnora.Common.Properties ;
using Jalnora.Common;
using Jalnora.Common.Collections;
using Jalnora.Common.Framework.Commands;
using CaldaTro.Common;
using CaldaTro.Common.Exceptions;
using Jalnora.Common.Services; 
using CaldaTro.Common.Services;
using CaldaTro.Common.Core;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
     internal  class FORMRECTResourceResolverBase : ResolverBase, IResourceManagerResolver
    {    
        /// <summary>
        /// Static, so one manager is shared by instances of all derived resolver classes.
        /// </summary>
        private static ResourceManager m_ResourceManager;

		#region IResourceManagerResolver Members
        public ResourceManager GetResourceManager()
        {
            if (m_ResourceManager == null)
            {
                // Resources are looked up in the assembly of whichever concrete type makes the
                // first call.
                m_ResourceManager = new System.Resources.ResourceManager(
                    "CaldaTro.Resolvers.Resources", 
                    this.GetType().Assembly);
            }
            return m_ResourceManager;
        }
		#endregion
    }
}
