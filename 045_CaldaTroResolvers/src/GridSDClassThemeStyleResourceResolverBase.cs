/*
 * Lazily builds one ResourceManager for "CaldaTro.Resolvers.Resources". The static field sits on
 * the base, so all subclasses share whichever instance the first call creates.
 */
using Jalnora.Common.Properties;
using System.Resources;

namespace CaldaTro.Resolvers
{
	internal class GridSDClassThemeStyleResourceResolverBase : CaldaTro.Common.Resolvers.ResolverBase, IResourceManagerResolver
	{
		static ResourceManager m_ResourceManager;

		public ResourceManager GetResourceManager()
		{
			if (m_ResourceManager == null)
			{
				m_ResourceManager = new ResourceManager("CaldaTro.Resolvers.Resources", GetType().Assembly);
			}
			return m_ResourceManager;
		}
	}
}
