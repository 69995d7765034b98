/*
 * Base for the layout resolvers that lazily creates one ResourceManager for the
 * CaldaTro.Resolvers.Resources base name and returns it on later calls. Because the field is
 * static, all subclasses share it, and its assembly comes from the first caller's type.
 */
using System.Resources;
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;


namespace CaldaTro.Resolvers
{
	internal class RPT_LAYOUTResourceResolverBase : ResolverBase, IResourceManagerResolver
	{
		private static System.Resources.ResourceManager m_ResourceManager;

		public System.Resources.ResourceManager GetResourceManager()
		{
			if (m_ResourceManager == null)
			{
				m_ResourceManager = new System.Resources.ResourceManager("CaldaTro.Resolvers.Resources", this.GetType().Assembly);
			}
			return m_ResourceManager;
		}
	}
}
