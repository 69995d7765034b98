/*
 * Base for IDX resolvers that lazily creates one ResourceManager for CaldaTro.Resolvers.Resources;
 * its static field is separate from HELPIMPSETTINGSResourceResolverBase's, so each base holds its
 * own instance.
 */
using System.Resources;

namespace CaldaTro.Resolvers
{
	internal class IDXResourceResolverBase : CaldaTro.Common.Resolvers.ResolverBase, Jalnora.Common.Properties.IResourceManagerResolver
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
