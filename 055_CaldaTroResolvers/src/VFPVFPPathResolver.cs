/*
 * Declares a resolver that adds to VFPResourceResolverBase only a GetDependencies returning null.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;
using static CaldaTro.Common.Properties;

using CaldaTro.Resolvers;

namespace CaldaTro.Resolvers
{
	internal sealed class VFPVFPPathResolver : VFPResourceResolverBase
	{
		#region IResolver
		public string[] GetDependencies()
		{
			return null;
		}
		#endregion
	}
}
