/*
 * Resolver for the update-enabled flag; it supplies no default and reports no dependencies by
 * returning null.
 */
using CaldaTro.Common.Resolvers;
using Jalnora.Common.Resources;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class RoleDocumentPWFDocUpdateEnabledResolver : RoleDocumentResourceResolverBase
	{
		#region IDependencyResolver Members

		public string[] GetDependencies()
		{
			return null;
		}

		#endregion
	}
}
