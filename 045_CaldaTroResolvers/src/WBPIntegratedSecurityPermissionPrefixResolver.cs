/*
 * Gives a property the shared resource lookup, declares no dependencies and adds no rules.
 */
using System.Drawing.Design;

using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class WBPIntegratedSecurityPermissionPrefixResolver : WBPResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}
}
