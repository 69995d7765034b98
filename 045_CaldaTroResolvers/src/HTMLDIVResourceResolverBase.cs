/*
 * Base for HTMLDIV resolvers. GetResourceManager creates a ResourceManager for the Resources base
 * name on its first call and caches it in a static field that every subclass shares.
 */
namespace CaldaTro.Resolvers
{
	using System.Reflection;
	using System.Resources;

	using Jalnora.Common.Properties;
	using CaldaTro.Common.Resolvers;

	internal class HTMLDIVResourceResolverBase : ResolverBase,
		IResourceManagerResolver 
	{
		static ResourceManager m_ResourceManager = null;

		public ResourceManager GetResourceManager()
		{
			if (m_ResourceManager==null) 
			{
				m_ResourceManager = new ResourceManager(@"CaldaTro.Resolvers.Resources", GetType().Assembly);
			}
			return m_ResourceManager;
		}
	}
}
