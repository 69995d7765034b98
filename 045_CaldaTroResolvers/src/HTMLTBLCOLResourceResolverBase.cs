/*
 * Lazily creates one ResourceManager for CaldaTro.Resolvers.Resources from the runtime type's
 * assembly, held in a static field shared by every subclass.
 */
namespace CaldaTro.Resolvers
{
	using System.Resources;

	using Jalnora.Common.Properties;
	using CaldaTro.Common.Resolvers;

	internal class HTMLTBLCOLResourceResolverBase : ResolverBase, IResourceManagerResolver
	{
		private static System.Resources.ResourceManager m_ResourceManager;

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
