/*
 * Adds nothing to the base resolver except a GetDependencies that returns null, so no other
 * property is declared as an input.
 */
using System.Resources;

using Jalnora.Common.Properties;
using Jalnora.Common.Classes;
using Jalnora.Common.Diagnostics;
using Jalnora.Architecture.Common.Objects;

using CaldaTro.Common.Resolvers;
using Jalnora.Architecture.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	internal sealed class TRNIntegratedSecurityPermissionPrefixResolver : TRNResourceResolverBase
	{
		public string[] GetDependencies() { return null; }

	}
}
