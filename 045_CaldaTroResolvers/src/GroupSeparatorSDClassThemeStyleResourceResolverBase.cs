using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	/// <summary>
	/// This base class gives each resolver access to the assembly's
	/// "CaldaTro.Resolvers.Resources" table.
	/// </summary>
	internal class GroupSeparatorSDClassThemeStyleResourceResolverBase : CaldaTro.Common.Resolvers.ResolverBase, Jalnora.Common.Properties.IResourceManagerResolver
	{
		private static System.Resources.ResourceManager m_ResourceManager;
		public System.Resources.ResourceManager GetResourceManager()
		{
			// The manager is created lazily with no lock. Threads that race here may each build an
			// instance, and the last assignment wins.
			if(m_ResourceManager == null)
				m_ResourceManager = new System.Resources.ResourceManager("CaldaTro.Resolvers.Resources", this.GetType().Assembly);
			return m_ResourceManager;
		}
	}
}
