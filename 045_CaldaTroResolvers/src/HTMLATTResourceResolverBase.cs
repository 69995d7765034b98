/*
 * Gives every HTMLATT resolver one lazily created ResourceManager over the Resources base name,
 * loaded from the resolver's runtime assembly.
 */
using System.Resources;
using CaldaTro.Common.Resolvers;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal class HTMLATTResourceResolverBase : ResolverBase, IResourceManagerResolver
	{
		/// <summary>
		/// This static field is separate from the one in the context base, so each resolver family
		/// creates its own manager for the same resource name.
		/// </summary>
		private static ResourceManager m_ResourceManager;
		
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
