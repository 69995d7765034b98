/*
 * Resolver for the ActivityDocument property PWFDocCreateRequired; beyond its resource base it
 * only declares dependencies, returning null instead of a list.
 */
namespace CaldaTro.Resolvers
{
	using System.Resources;

	using Jalnora.Common.Properties;
	using CaldaTro.Common.Resolvers;

	// <Id resolver="ActivityDocumentPWFDocCreateRequiredResolver" class="ActivityDocument" property="PWFDocCreateRequired" />
	internal sealed class ActivityDocumentPWFDocCreateRequiredResolver : ActivityDocumentResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}






	}
}
