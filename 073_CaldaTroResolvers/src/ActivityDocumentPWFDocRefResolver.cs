/*
 * Resolver for the ActivityDocument property PWFDocRef; beyond its resource base it only declares
 * dependencies, returning null instead of a list.
 */
namespace CaldaTro.Resolvers
{
	using System.Resources;

	using Jalnora.Common.Properties;
	using CaldaTro.Common.Resolvers;

	// <Id resolver="ActivityDocumentPWFDocRefResolver" class="ActivityDocument" property="PWFDocRef" />
	internal sealed class ActivityDocumentPWFDocRefResolver : ActivityDocumentResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}
}
