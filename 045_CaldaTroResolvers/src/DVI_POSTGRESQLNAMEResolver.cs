/*
 * Resolver for NAME. It only adds GetDependencies, which returns null, and takes everything else
 * from its base class.
 */
using Jalnora.Architecture.Common.Objects;
using CaldaTro.Common.Objects;
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	internal sealed class DVI_POSTGRESQLNAMEResolver : DVI_POSTGRESQLResourceResolverBase
	{
		#region IResolver Members

		public string[] GetDependencies()
		{
			return null;
		}

		#endregion
	}
}
