/*
 * Base class for the FORMSFC resolvers that hands each of them a ResourceManager over
 * "CaldaTro.Resolvers.Resources", created lazily in one static instance.
 */
using System.Resources;
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	/// Basic IResourceManagerResolver implementation
	class FORMSFCResourceResolverBase : ResolverBase, IResourceManagerResolver
	{
		#region Fields

		/// <summary>
		/// A single static field shared by every subclass, not one per type.
		/// </summary>
		static ResourceManager m_ResourceManager;

		#endregion

		#region IResourceManagerResolver member

		public ResourceManager GetResourceManager()
		{
			if (m_ResourceManager == null)
			{
				// Created on the first call from the assembly of the calling instance's runtime
				// type; later calls reuse it whatever the subclass.
				m_ResourceManager = new ResourceManager
					("CaldaTro.Resolvers.Resources", this.GetType().Assembly);
			}
			return m_ResourceManager;
		}

		#endregion

	}
}
