/*
 * Lazily creates a ResourceManager for the CaldaTro.Resolvers.Resources base name, held in a
 * static field so every derived resolver shares the first one created.
 */
using Jalnora.Common.Properties;
using System.Resources;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	internal class ButtonClassThemeStyleResourceResolverBase : ResolverBase, IResourceManagerResolver
	{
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
