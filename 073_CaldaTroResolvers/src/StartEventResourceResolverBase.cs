/*
 * Base class for start-event resolvers that lazily creates one ResourceManager for the
 * CaldaTro.Resolvers.Resources set and reuses it for every later request.
 */
using System.Resources;
using System.Reflection;
using CaldaTro.Common.Resolvers;
using Jalnora.Common.Resources;
using Jalnora.Common.Framework;
using Jalnora.Common.Properties;
using Jalnora.Architecture.Common.Framework;
using Jalnora.Architecture.Common.Objects;

namespace CaldaTro.Resolvers
{
	internal class StartEventResourceResolverBase : ResolverBase, IResourceManagerResolver
	{
		/// <summary>
		/// Static, so all derived start-event resolvers share it; it is built on the first call
		/// from the calling resolver type's assembly and kept apart from the other bases' caches.
		/// </summary>
		private static ResourceManager m_ResourceManager = null;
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
