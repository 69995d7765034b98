/*
 * Declares a resolver that adds no default, list, visibility or validity rule and reports no
 * dependencies.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	internal sealed class JAVASPC_WARNINGS_AS_ERRORSResolver : JAVAResourceResolverBase
	{
        public string[] GetDependencies()
        {
            return null;
        }
	}
}
