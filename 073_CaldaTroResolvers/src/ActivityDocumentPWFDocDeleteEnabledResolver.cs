/*
 * Resolver for the ActivityDocument property PWFDocDeleteEnabled; beyond its resource base it only
 * declares dependencies, returning null instead of a list.
 */
namespace CaldaTro.Resolvers
{
	using System.Resources;

	using Jalnora.Common.Properties;
	using CaldaTro.Common.Resolvers;

	// <Id resolver="ActivityDocumentPWFDocDeleteEnabledResolver" class="ActivityDocument" property="PWFDocDeleteEnabled" />
	internal sealed class ActivityDocumentPWFDocDeleteEnabledResolver : ActivityDocumentResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}






	}
}
