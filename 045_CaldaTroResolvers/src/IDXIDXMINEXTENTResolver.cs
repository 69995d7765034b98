/*
 * Resolver registered under IDXMINEXTENT; it adds nothing to the IDX base class and reports no
 * dependencies by returning null.
 */
using Jalnora.Common.Properties;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Description;
using CaldaTro.Common.Resolvers;
using CaldaTro.Common.Objects;

namespace CaldaTro.Resolvers
{
	internal sealed class IDXIDXMINEXTENTResolver : IDXResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}

	}
}
