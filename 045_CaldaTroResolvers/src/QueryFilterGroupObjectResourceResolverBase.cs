/*
 * Gives resolvers derived from this class a resource manager that is created on first request and
 * reused afterwards.
 */
using System;
using System.Resources;
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	[CLSCompliant(false)]
	internal class QueryFilterGroupObjectResourceResolverBase : ResolverBase , IResourceManagerResolver
	{
		private static ResourceManager m_ResourceManager;

		#region IResourceManagerResolver Members

		public ResourceManager GetResourceManager()
		{
			// The manager is built only on the first call. GetType() returns the runtime subclass,
			// and that subclass's assembly supplies the resources.
			if (m_ResourceManager == null)
				m_ResourceManager = new ResourceManager("CaldaTro.Resolvers.Resources", GetType().Assembly);
			return m_ResourceManager;
		}

		#endregion
	}
}
