/*
 * Hands out one ResourceManager over CaldaTro.Resolvers.Resources. It is created on first request
 * and then kept in a static field shared by every instance and subclass.
 */
using CaldaTro.Common.Resolvers;
using Jalnora.Common.Properties;
using System.Resources;
using System.Reflection;

namespace CaldaTro.Resolvers
{
	internal class KBVersionWFPropertiesResourceResolverBase : ResolverBase, IResourceManagerResolver
	{
		public ResourceManager GetResourceManager ()
		{
			if (m_ResourceManager == null)
			{
				m_ResourceManager = new ResourceManager("CaldaTro.Resolvers.Resources", GetType().Assembly);
			}
			return m_ResourceManager;
		}

		private static ResourceManager m_ResourceManager;
	}
}
