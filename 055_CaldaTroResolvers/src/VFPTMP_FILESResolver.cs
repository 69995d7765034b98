/*
 * Declares a resolver whose only member returns null from GetDependencies, adding nothing else to
 * VFPResourceResolverBase.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;
using static CaldaTro.Common.Properties;

using CaldaTro.Resolvers;

namespace CaldaTro.Resolvers
{
	internal sealed class VFPTMP_FILESResolver : VFPResourceResolverBase
	{
		#region IResolver
		public string[] GetDependencies()
		{
			return null;
		}
		#endregion
	}
}
