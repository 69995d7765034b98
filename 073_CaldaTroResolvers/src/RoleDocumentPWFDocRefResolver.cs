/*
 * Resolver for the document reference; on top of its resource-backed base class it only returns
 * null dependencies.
 */
using CaldaTro.Common.Resolvers;
using Jalnora.Common.Resources;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class RoleDocumentPWFDocRefResolver : RoleDocumentResourceResolverBase
	{
		#region IDependencyResolver Members

		public string[] GetDependencies()
		{
			return null;
		}

		#endregion
	}
}
