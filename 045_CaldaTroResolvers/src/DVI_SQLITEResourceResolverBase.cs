/*
 * Gives DVI_SQLITE resolvers one ResourceManager for CaldaTro.Resolvers.Resources, created on the
 * first call from the runtime type's assembly and cached in a static field.
 */
using System.Resources;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal class DVI_SQLITEResourceResolverBase : CaldaTro.Common.Resolvers.ResolverBase, IResourceManagerResolver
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
