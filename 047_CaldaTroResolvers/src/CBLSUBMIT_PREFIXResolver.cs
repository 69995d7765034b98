/*
 * Declares a resolver that only reports dependencies, returning null rather than an empty array.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	internal sealed class CBLSUBMIT_PREFIXResolver : CaldaTro.Resolvers.CBLResourceResolverBase
	{
		#region IResolver Members

		public string[] GetDependencies()
		{
			return null;
		}

		#endregion
	}
}
