/*
 * Adds nothing to the Class property beyond the shared resource base and reports no dependencies.
 */
using CaldaTro.Common.Objects;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	internal sealed class HTMLATTClassResolver : HTMLATTResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}				
	}
}
