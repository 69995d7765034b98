/*
 * Resolver for the create-enabled flag; it supplies no default and reports no dependencies by
 * returning null.
 */
using CaldaTro.Common.Resolvers;
using Jalnora.Common.Resources;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class RoleDocumentPWFDocCreateEnabledResolver : RoleDocumentResourceResolverBase
	{
		#region IDependencyResolver Members

		public string[] GetDependencies()
		{
			return null;
		}

		#endregion
	}
}
