/*
 * Adds only a null dependency list to the shared resource base.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class RPT_LINERPT_INTERNAL_NAMEResolver : RPT_LINEResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}
}
