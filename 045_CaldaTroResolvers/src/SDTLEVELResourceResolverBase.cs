/*
 * Shared base for SDTLEVEL resolvers that hands out one static resource manager for the
 * CaldaTro.Resolvers.Resources table, created on first request from the calling subclass's
 * assembly.
 */
using System.Resources;

using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	internal class SDTLEVELResourceResolverBase : ResolverBase, IResourceManagerResolver
	{
		#region Implementation of IResourceManagerResolver

		private static ResourceManager m_ResourceManager;

		public ResourceManager GetResourceManager()
		{
			if (m_ResourceManager == null)
				m_ResourceManager = new ResourceManager("CaldaTro.Resolvers.Resources", GetType().Assembly);

			return m_ResourceManager;
		}

		#endregion Implementation of IResourceManagerResolver
	}
}
