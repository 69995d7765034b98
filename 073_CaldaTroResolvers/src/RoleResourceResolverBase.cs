/*
 * Base class for role resolvers that lazily creates one ResourceManager for the
 * CaldaTro.Resolvers.Resources set and hands back the same one on later calls.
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
	internal class RoleResourceResolverBase : ResolverBase, IResourceManagerResolver
	{
		/// <summary>
		/// Static, so it is shared by every role resolver and is created on the first
		/// GetResourceManager call from the runtime type's assembly.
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
