/*
 * Base class for the VFP resolvers. It creates a ResourceManager over the
 * CaldaTro.Resolvers.Resources resources on first request and keeps it in a static field, so every
 * instance of every subclass reuses that one object.
 */
using System.Resources;

using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	//--------------------------------------------------------------------------------
	internal class VFPResourceResolverBase : ResolverBase, IResourceManagerResolver
	{
		private static ResourceManager m_ResourceManager;

		public ResourceManager GetResourceManager()
		{
			if (m_ResourceManager == null)
				m_ResourceManager = new ResourceManager("CaldaTro.Resolvers.Resources", GetType().Assembly);
			return m_ResourceManager;
		}
	}
}
