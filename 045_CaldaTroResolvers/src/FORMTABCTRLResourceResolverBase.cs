/*
 * Serves as the common base for the tab-control resolvers, giving each a ResourceManager for the
 * CaldaTro.Resolvers.Resources resources.
 */
using System.Windows.Forms;
using System.Resources;
using Jalnora.Common.Language;
using Jalnora.Common.Helpers;
using Jalnora.Common.StringFormat;
using Jalnora.Common.Properties;
using Jalnora.Common.Diagnostics;
using CaldaTro.Common.Resolvers;
using CaldaTro.Common;

// [GEN:BEGIN:USING]
// [GEN:END:USING]

namespace CaldaTro.Resolvers
{
	/// <summary>
	/// Summary description for FORMTABCTRLResourceResolverBase.
	/// </summary>
	// [GEN:BEGIN:ATTRIBUTE]
	// [GEN:END:ATTRIBUTE]
	internal class FORMTABCTRLResourceResolverBase : ResolverBase, IResourceManagerResolver
    {
        /// <summary>
        /// Static, so once created, one manager is shared by every subclass instance.
        /// </summary>
        private static ResourceManager m_ResourceManager;

        public ResourceManager GetResourceManager()
        {
            // Created on the first call from the assembly of the runtime type; later calls return
            // the existing manager.
            if (m_ResourceManager == null)
                m_ResourceManager = new ResourceManager("CaldaTro.Resolvers.Resources", GetType().Assembly);

            return m_ResourceManager;
        }
    }
}
