/*
 * Resolver for NAME. Its only member, GetDependencies, returns null, and all other behaviour comes
 * from the base class.
 */
using Jalnora.Architecture.Common.Objects;
using CaldaTro.Common.Objects;
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	internal sealed class DVI_INFORMIXNAMEResolver : DVI_INFORMIXResourceResolverBase
	{
		#region IResolver Members

		public string[] GetDependencies()
		{
			return null;
		}

		#endregion
	}
}
