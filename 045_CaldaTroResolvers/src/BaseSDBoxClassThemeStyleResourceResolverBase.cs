/*
 * Shared base for the SD box theme style resolvers that gives them a ResourceManager. The manager
 * is created lazily and held in a static field.
 */
using System.Resources;
using System.Reflection;
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	internal class BaseSDBoxClassThemeStyleResourceResolverBase : ResolverBase, IResourceManagerResolver
	{
		private static ResourceManager m_ResourceManager;
		public ResourceManager GetResourceManager()
		{
			// Built on first call from the calling subclass's assembly and then reused by every
			// subclass.
			if (m_ResourceManager == null)
			{
				m_ResourceManager = new ResourceManager("CaldaTro.Resolvers.Resources", GetType().Assembly);
			}
			return m_ResourceManager;
		}
	}
}
