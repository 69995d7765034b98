/*
 * Resolver for LOC. It adds only GetDependencies, which returns null, and inherits the rest.
 */
using Jalnora.Architecture.Common.Objects;
using CaldaTro.Common.Objects;
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	internal sealed class DVI_MYSQLLOCResolver : DVI_MYSQLResourceResolverBase
	{
		#region IResolver Members

		public string[] GetDependencies()
		{
			return null;
		}

		#endregion
	}
}
