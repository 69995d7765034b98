/*
 * Resolver for SCHEMA. It only adds GetDependencies, which returns null, and takes everything else
 * from its base class.
 */
using Jalnora.Architecture.Common.Objects;
using CaldaTro.Common.Objects;
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	internal sealed class DVI_POSTGRESQLSCHEMAResolver : DVI_POSTGRESQLResourceResolverBase
	{
		#region IResolver Members

		public string[] GetDependencies()
		{
			return null;
		}

		#endregion
	}
}
