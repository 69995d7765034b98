/*
 * Base for Activity resolvers that lazily creates one ResourceManager over the
 * CaldaTro.Resolvers.Resources resource set and keeps it in a static field shared by all its
 * subclasses.
 */
namespace CaldaTro.Resolvers
{
	using System.Reflection;
	using System.Resources;

	using Jalnora.Common.Properties;
	using CaldaTro.Common.Resolvers;

	internal class ActivityResourceResolverBase : ResolverBase, IResourceManagerResolver
	{
		#region IResourceManagerResolver Members

		private static ResourceManager m_ResourceManager = null;
		public ResourceManager GetResourceManager()
		{
			if (m_ResourceManager == null)
			{
				// GetType() yields the runtime subclass, so the resources are read from that
				// subclass's assembly.
				m_ResourceManager = new ResourceManager("CaldaTro.Resolvers.Resources", base.GetType().Assembly);
			}
			return m_ResourceManager;
		}

		#endregion
	}
}
