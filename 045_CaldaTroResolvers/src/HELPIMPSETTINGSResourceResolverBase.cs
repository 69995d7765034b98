/*
 * Base for HELPIMPSETTINGS resolvers that supplies one ResourceManager for
 * CaldaTro.Resolvers.Resources, created on first request and shared by every subclass instance
 * through a static field.
 */
using System.Resources;

namespace CaldaTro.Resolvers
{
	internal class HELPIMPSETTINGSResourceResolverBase : CaldaTro.Common.Resolvers.ResolverBase, Jalnora.Common.Properties.IResourceManagerResolver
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
