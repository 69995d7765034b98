/*
 * Resolver for SCHEMA. Its one member, GetDependencies, returns null, and it inherits the rest.
 */
using Jalnora.Architecture.Common.Objects;
using CaldaTro.Common.Objects;
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	internal sealed class DVI_ORACLESCHEMAResolver : DVI_ORACLEResourceResolverBase
	{
		#region IResolver Members

		public string[] GetDependencies()
		{
			return null;
		}

		#endregion
	}
}
