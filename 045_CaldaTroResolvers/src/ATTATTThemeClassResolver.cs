/*
 * Adds no rules beyond its resource-manager base and declares no dependencies.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common;

namespace CaldaTro.Resolvers
{
	sealed internal class ATTATTThemeClassResolver : ATTResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}
}
