/*
 * KB resolver that adds no behaviour to its base; GetDependencies returns null.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common.Objects;

namespace CaldaTro.Resolvers
{
	internal sealed class KBTranslateToLanguageIdResolver : KBResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}

	}
}
