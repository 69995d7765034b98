/*
 * Base for the DS_SQLCE resolvers. It creates one ResourceManager for
 * "CaldaTro.Resolvers.Resources" on first request and keeps it in a static field.
 */
using Jalnora.Common.Properties;
using System.Resources;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	internal class DS_SQLCEResourceResolverBase : ResolverBase, IResourceManagerResolver
	{
		static ResourceManager s_resourceManager = null;

		#region IResourceManagerResolver Members

		public ResourceManager GetResourceManager()
		{
			if (s_resourceManager == null)
			{
				// The assembly comes from the runtime type of the first caller. Because the field
				// is static, that assembly then serves every subclass.
				s_resourceManager = new ResourceManager("CaldaTro.Resolvers.Resources", this.GetType().Assembly);
			}

			return s_resourceManager;
		}

		#endregion
	}
}
