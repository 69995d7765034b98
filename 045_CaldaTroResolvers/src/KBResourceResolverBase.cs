/*
 * Common base for KB resolvers that hands out one lazily created ResourceManager for
 * CaldaTro.Resolvers.Resources.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;
using System.Security.Permissions;
using System.Resources;
using System.Reflection;

namespace CaldaTro.Resolvers
{
	internal class KBResourceResolverBase : ResolverBase, IResourceManagerResolver
	{

		/// <summary>
		/// Separate from the IMAGE base's static field, so each base builds its own manager for the
		/// same resource set name, shared by all of its subclasses.
		/// </summary>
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
