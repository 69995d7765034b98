/*
 * Adds only a GetDependencies that returns null to the base resolver, so no other property is
 * named as an input.
 */
using System.Resources;

using Jalnora.Common.Properties;
using Jalnora.Common.Classes;
using Jalnora.Common.Diagnostics;
using Jalnora.Architecture.Common.Objects;

using CaldaTro.Common.Resolvers;
using Jalnora.Architecture.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	internal sealed class TRNFolderResolver : TRNResourceResolverBase
	{
		public string[] GetDependencies() { return null; }

	}
}
