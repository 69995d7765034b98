/*
 * Gives every resolver of this table style a resource manager for "CaldaTro.Resolvers.Resources",
 * created on first request and kept in a static field shared by all subclasses.
 */
using System.Resources;
using CaldaTro.Common.Resolvers;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal class TableSDClassThemeStyleResourceResolverBase : ResolverBase, IResourceManagerResolver
	{
		private static ResourceManager m_ResourceManager;

       #region IResourceManagerResolver Members

		public ResourceManager GetResourceManager()
		{
			if (m_ResourceManager == null)
			{
				m_ResourceManager = new ResourceManager("CaldaTro.Resolvers.Resources", this.GetType().Assembly);
			}

			return m_ResourceManager;
		}

       #endregion
  }
}
