/*
 * Shared base for the span resolvers that lazily creates one ResourceManager for the
 * CaldaTro.Resolvers.Resources base name.
 */
using System.Resources;

using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;
using Jalnora.Architecture.Common.Objects;
using CaldaTro.Common;

namespace CaldaTro.Resolvers
{
	internal class HTMLSPANResourceResolverBase : ResolverBase, IResourceManagerResolver
	{
		/// <summary>
		/// Static, so every derived resolver shares the instance that the first call creates from
		/// its own assembly.
		/// </summary>
		private static ResourceManager m_ResourceManager = null;
		public ResourceManager GetResourceManager()
		{
			if (m_ResourceManager == null)
			{
				m_ResourceManager = new ResourceManager("CaldaTro.Resolvers.Resources", this.GetType().Assembly);
			}
			return m_ResourceManager;
		}
	}
}
