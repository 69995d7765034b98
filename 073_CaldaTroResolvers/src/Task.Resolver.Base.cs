/*
 * Supplies the task resolvers with one resource manager for the "CaldaTro.Resolvers.Resources"
 * resources. The manager is built on the first request and then reused.
 */
using Jalnora.Common.Diagnostics;
using System.Resources;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	internal class TaskResourceResolverBase : ResolverBase,  Jalnora.Common.Properties.IResourceManagerResolver
	{
		/// <summary>
		/// This field is static, so all derived resolvers share one instance. It is created by
		/// whichever resolver first calls GetResourceManager, from that resolver's assembly.
		/// </summary>
		static private ResourceManager m_ResourceManager = null;
		public ResourceManager GetResourceManager()
		{
			if (m_ResourceManager == null)
			{
				m_ResourceManager = new ResourceManager("CaldaTro.Resolvers.Resources", this.GetType().Assembly);
			}

			return m_ResourceManager;
		}
	}

}
