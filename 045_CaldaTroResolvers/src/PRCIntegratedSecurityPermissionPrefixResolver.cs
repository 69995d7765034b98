/*
 * Declares a resolver with no default, values, visibility or read-only rules, and no dependencies.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common.Objects;
using Jalnora.Architecture.Common.Objects;

namespace CaldaTro.Resolvers
{
    internal sealed class PRCIntegratedSecurityPermissionPrefixResolver : PRCResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}
}
