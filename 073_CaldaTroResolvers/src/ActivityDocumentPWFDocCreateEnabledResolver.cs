/*
 * Resolver for the ActivityDocument property PWFDocCreateEnabled; beyond its resource base it only
 * declares dependencies, returning null instead of a list.
 */
namespace CaldaTro.Resolvers
{
	using System.Resources;

	using Jalnora.Common.Properties;
	using CaldaTro.Common.Resolvers;

	// <Id resolver="ActivityDocumentPWFDocCreateEnabledResolver" class="ActivityDocument" property="PWFDocCreateEnabled" />
	internal sealed class ActivityDocumentPWFDocCreateEnabledResolver : ActivityDocumentResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}
}
