/*
 * Resolver for the data-change event list property; it adds only a null dependency list to its
 * resource-backed base class.
 */
using CaldaTro.Common.Resolvers;
using Jalnora.Common.Resources;
using Jalnora.Common.Properties;
using CaldaTro.Common.Objects;

namespace CaldaTro.Resolvers
{
	internal sealed class RelevantDataPWFOnDataChangeResolver : RelevantDataResourceResolverBase
	{
		#region IDependencyResolver Members

		public string[] GetDependencies()
		{
			return null;
		}

		#endregion
	}
}
