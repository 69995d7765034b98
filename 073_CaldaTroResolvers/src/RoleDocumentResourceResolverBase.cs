/*
 * Base class for role-document resolvers; on first request it creates one ResourceManager for the
 * CaldaTro.Resolvers.Resources set, then reuses it.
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
	internal class RoleDocumentResourceResolverBase : ResolverBase, IResourceManagerResolver
	{
		/// <summary>
		/// Static, so all resolvers deriving from this class share one manager, built from the
		/// assembly of whichever resolver's runtime type calls first; it is separate from the
		/// caches in the other resolver base classes.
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
