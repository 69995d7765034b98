/*
 * Gives every resolver one shared static ResourceManager for the "CaldaTro.Resolvers.Resources"
 * base name. It is created on the first GetResourceManager call from the assembly of the calling
 * instance's type and reused after that.
 */
using System.Resources;
using CaldaTro.Common.Resolvers;
using Jalnora.Common.Properties;
using Jalnora.Common.Properties.Types;
using CaldaTro.Common.Types;

namespace CaldaTro.Resolvers
{
	internal class WKPResourceResolverBase : ResolverBase, IResourceManagerResolver
	{
		private static ResourceManager m_ResourceManager;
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
