/*
 * Base for the LNG resolvers that supplies a single ResourceManager over the
 * CaldaTro.Resolvers.Resources resources.
 */
using System.Resources;
using Jalnora.Common.Properties;
using CaldaTro.Common;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	internal class LNGResourceResolverBase : ResolverBase, IResourceManagerResolver
	{
		/// <summary>
		/// This field is separate from the KBINFO base's field but is shared by every LNG resolver
		/// subclass. The first GetResourceManager call creates it, using the calling subclass's
		/// assembly.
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
