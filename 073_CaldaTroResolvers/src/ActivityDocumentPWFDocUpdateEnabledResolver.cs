/*
 * Resolver for the ActivityDocument property PWFDocUpdateEnabled; beyond its resource base it only
 * declares dependencies, returning null instead of a list.
 */
namespace CaldaTro.Resolvers
{
	using System.Resources;

	using Jalnora.Common.Properties;
	using CaldaTro.Common.Resolvers;

	// <Id resolver="ActivityDocumentPWFDocUpdateEnabledResolver" class="ActivityDocument" property="PWFDocUpdateEnabled" />
	internal sealed class ActivityDocumentPWFDocUpdateEnabledResolver : ActivityDocumentResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}






	}
}
