/*
 * Declares no default, value list or dependencies of its own, so the setting gets only what its
 * base class supplies.
 */
using CaldaTro.Common.Resolvers;
using CaldaTro.Common;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class CSHARPCFSPC_WARNINGS_AS_ERRORSResolver : CSHARPCFResourceResolverBase
	{
        public string[] GetDependencies()
        {
            return null;
        }
	}
}
