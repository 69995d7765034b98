/*
 * Resolver for the initial-value property; it provides no default and reports no dependencies,
 * returning null.
 */
using CaldaTro.Common.Resolvers;
using Jalnora.Common.Resources;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class RelevantDataPWFAttInitValueResolver : RelevantDataResourceResolverBase
	{
		#region IDependencyResolver Members

		public string[] GetDependencies()
		{
			return null;
		}

		#endregion
	}
}
