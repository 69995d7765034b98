/*
 * Adds no default, visibility rule or value list; it only inherits resource lookup and declares no
 * dependencies.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	internal sealed class CSHARPCSHARP_COMPILER_FLAGSResolver : CSHARPResourceResolverBase
	{
		#region IResolver Members

		public string[] GetDependencies()
		{
			return null;
		}
		#endregion
	}
}
