/*
 * Base for HTMLDATAREA resolvers. GetResourceManager creates a ResourceManager for the Resources
 * base name on its first call and keeps it in a static field that all subclasses share.
 */
namespace CaldaTro.Resolvers
{
	using System.Resources;

	using Jalnora.Common.Properties;
	using CaldaTro.Common.Resolvers;

	internal class HTMLDATAREAResourceResolverBase : ResolverBase,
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
