/*
 * Lazily creates a resource manager shared by the resolvers derived from this class, and returns
 * the same one on later calls.
 */
using System;
using System.Resources;
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	[CLSCompliant(false)]
	internal class QueryObjectPropertiesObjectResourceResolverBase : ResolverBase , IResourceManagerResolver
	{
		/// <summary>
		/// Static, so every query object resolver uses this one manager.
		/// </summary>
		private static ResourceManager m_ResourceManager;

		#region IResourceManagerResolver Members

		public ResourceManager GetResourceManager()
		{
			if (m_ResourceManager == null)
				m_ResourceManager = new ResourceManager("CaldaTro.Resolvers.Resources", GetType().Assembly);
			return m_ResourceManager;
		}

		#endregion
	}
}
