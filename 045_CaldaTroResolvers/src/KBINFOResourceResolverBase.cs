/*
 * Base for the KBINFO resolvers that supplies a single ResourceManager over the
 * CaldaTro.Resolvers.Resources resources.
 */
using System.Resources;
using Jalnora.Common.Properties;
using CaldaTro.Common;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	internal class KBINFOResourceResolverBase : ResolverBase, IResourceManagerResolver
	{
		/// <summary>
		/// Static, so all KBINFO resolver subclasses share one manager. The first
		/// GetResourceManager call creates it, using the calling subclass's assembly.
		/// </summary>
		private static ResourceManager m_ResourceManager;
		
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
