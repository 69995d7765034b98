using CaldaTro.Common.Resolvers;
using Jalnora.Common.Properties;
using System.Resources;
using CaldaTro.Common.Objects;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.UI.Framework.Helpers;

namespace CaldaTro.Resolvers
{
	/// <summary>
	/// Shared base for the Informix resolvers, supplying a resource manager for localized text.
	/// </summary>
	internal class DVI_INFORMIXResourceResolverBase : ResolverBase, IResourceManagerResolver
	{
		#region IResourceManagerResolver Members

		/// <summary>
		/// Static, so every Informix resolver reuses one manager once it is created.
		/// </summary>
		private static ResourceManager m_ResourceManager;

		/// <summary>
		/// Creates the manager on the first call and returns the same one after that. It reads
		/// "CaldaTro.Resolvers.Resources" from the assembly of the concrete resolver type.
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
