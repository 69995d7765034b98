using CaldaTro.Common.Resolvers;
using Jalnora.Common.Properties;
using System.Resources;
using CaldaTro.Common.Objects;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.UI.Framework.Helpers;

namespace CaldaTro.Resolvers
{
	/// <summary>
	/// Base for the MySQL resolvers, providing their localized resources.
	/// </summary>
	internal class DVI_MYSQLResourceResolverBase : ResolverBase, IResourceManagerResolver
	{
		#region IResourceManagerResolver Members

		/// <summary>
		/// Static, so one manager is shared by every MySQL resolver.
		/// </summary>
		private static ResourceManager m_ResourceManager;

		/// <summary>
		/// Built on the first call from "CaldaTro.Resolvers.Resources" in the concrete
		/// type's assembly, then reused.
		/// </summary>
		public ResourceManager GetResourceManager()
		{
			if (m_ResourceManager == null)
				m_ResourceManager = new ResourceManager("CaldaTro.Resolvers.Resources", GetType().Assembly);

			return m_ResourceManager;
		}

		#endregion
	}
}
