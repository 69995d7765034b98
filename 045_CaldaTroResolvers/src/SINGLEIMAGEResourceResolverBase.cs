/*
 * Base for SINGLEIMAGE resolvers that creates one static resource manager over
 * CaldaTro.Resolvers.Resources on first request, from the calling subclass's assembly. It uses the
 * same resource table as the SDTLEVEL base.
 */
using System.Resources;

using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	internal class SINGLEIMAGEResourceResolverBase : ResolverBase, IResourceManagerResolver
	{
		#region Implementation of IResourceManagerResolver

		private static ResourceManager m_ResourceManager;

		public ResourceManager GetResourceManager()
		{
			if (m_ResourceManager == null)
				m_ResourceManager = new ResourceManager("CaldaTro.Resolvers.Resources", GetType().Assembly);

			return m_ResourceManager;
		}

		#endregion Implementation of IResourceManagerResolver
	}
}
