/*
 * Gives each table-cell resolver one resource manager for looking up resource strings, held in a
 * static field.
 */
using System.Resources;
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
    internal class HTMLTBLCELLResourceResolverBase : ResolverBase, IResourceManagerResolver
	{
		#region IResourceManagerResolver Members
		public ResourceManager GetResourceManager()
		{
			// The manager is built on the first call from the calling instance's assembly, then
			// reused by every derived resolver.
			if (m_ResourceManager == null)
				m_ResourceManager = new ResourceManager("CaldaTro.Resolvers.Resources", this.GetType().Assembly);

			return m_ResourceManager;
		}
		private static ResourceManager m_ResourceManager;
		#endregion
	}
}
