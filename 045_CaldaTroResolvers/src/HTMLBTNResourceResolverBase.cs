/*
 * Gives HTMLBTN resolvers a lazily created ResourceManager for the CaldaTro.Resolvers.Resources
 * base name.
 */
using CaldaTro.Common.Resolvers;
using Jalnora.Common.Properties;
using System.Resources;

namespace CaldaTro.Resolvers
{
	internal class HTMLBTNResourceResolverBase : ResolverBase, IResourceManagerResolver
	{
		// Fields...
		private static ResourceManager m_ResourceManager;

		public ResourceManager GetResourceManager()
		{
			// Shared by all subclasses, and separate from the HTMLBODY base's static field.
			if (m_ResourceManager == null)
			{
				m_ResourceManager = new ResourceManager("CaldaTro.Resolvers.Resources", GetType().Assembly);
			}
			return m_ResourceManager;
		}
	}
}
