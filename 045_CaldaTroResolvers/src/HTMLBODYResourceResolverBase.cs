/*
 * Gives HTMLBODY resolvers a lazily created ResourceManager for the CaldaTro.Resolvers.Resources
 * base name, looked up in the resolver's own assembly.
 */
using CaldaTro.Common.Resolvers;
using Jalnora.Common.Properties;
using System.Resources;

namespace CaldaTro.Resolvers
{
	internal class HTMLBODYResourceResolverBase : ResolverBase, IResourceManagerResolver
	{
		// Fields...
		private static ResourceManager m_ResourceManager;

		public ResourceManager GetResourceManager()
		{
			// One static instance serves every derived resolver.
			if (m_ResourceManager == null)
			{
				m_ResourceManager = new ResourceManager("CaldaTro.Resolvers.Resources", GetType().Assembly);
			}
			return m_ResourceManager;
		}
	}
}
