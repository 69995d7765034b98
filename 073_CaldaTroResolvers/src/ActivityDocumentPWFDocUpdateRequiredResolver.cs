/*
 * Resolver for the ActivityDocument property PWFDocUpdateRequired; beyond its resource base it
 * only declares dependencies, returning null instead of a list.
 */
namespace CaldaTro.Resolvers
{
	using System.Resources;

	using Jalnora.Common.Properties;
	using CaldaTro.Common.Resolvers;

	// <Id resolver="ActivityDocumentPWFDocUpdateRequiredResolver" class="ActivityDocument" property="PWFDocUpdateRequired" />
	internal sealed class ActivityDocumentPWFDocUpdateRequiredResolver : ActivityDocumentResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}






	}
}
