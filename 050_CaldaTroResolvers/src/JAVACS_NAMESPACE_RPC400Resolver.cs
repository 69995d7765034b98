/*
 * Adds nothing to the base resolver's resource manager except a GetDependencies that returns null.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common;
using CaldaTro.Common.Resolvers;
using CaldaTro.Common.Objects;

namespace CaldaTro.Resolvers
{
	internal sealed class JAVACS_NAMESPACE_RPC400Resolver : JAVAResourceResolverBase
	{
		#region IResolver Members

		public string[] GetDependencies()
		{
			return null;
		}

		#endregion

	}
}
