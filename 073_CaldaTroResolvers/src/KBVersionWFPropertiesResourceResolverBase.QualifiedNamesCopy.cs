/*
 * Creates one ResourceManager for the base name CaldaTro.Resolvers.Resources on first use and
 * shares it, through a static field, with every derived resolver.
 */
using System.Resources;

namespace CaldaTro.Resolvers
{
	internal class KBVersionWFPropertiesResourceResolverBase : CaldaTro.Common.Resolvers.ResolverBase, Jalnora.Common.Properties.IResourceManagerResolver
	{
		private static ResourceManager m_ResourceManager;
		public ResourceManager GetResourceManager()
		{
			if (m_ResourceManager==null)
			{
				m_ResourceManager=new ResourceManager("CaldaTro.Resolvers.Resources",this.GetType().Assembly);
			}
			return m_ResourceManager;
		}
	}
}
