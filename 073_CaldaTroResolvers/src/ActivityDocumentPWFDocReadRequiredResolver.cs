/*
 * Resolver for the ActivityDocument property PWFDocReadRequired; beyond its resource base it only
 * declares dependencies, returning null instead of a list.
 */
namespace CaldaTro.Resolvers
{
	using System.Resources;

	using Jalnora.Common.Properties;
	using CaldaTro.Common.Resolvers;

	// <Id resolver="ActivityDocumentPWFDocReadRequiredResolver" class="ActivityDocument" property="PWFDocReadRequired" />
	internal sealed class ActivityDocumentPWFDocReadRequiredResolver : ActivityDocumentResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}






	}
}
