/*
 * Resolver for the ActivityDocument property PWFDocDeleteRequired; beyond its resource base it
 * only declares dependencies, returning null instead of a list.
 */
namespace CaldaTro.Resolvers
{
	using System.Resources;

	using Jalnora.Common.Properties;
	using CaldaTro.Common.Resolvers;

	// <Id resolver="ActivityDocumentPWFDocDeleteRequiredResolver" class="ActivityDocument" property="PWFDocDeleteRequired" />
	internal sealed class ActivityDocumentPWFDocDeleteRequiredResolver : ActivityDocumentResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}






	}
}
