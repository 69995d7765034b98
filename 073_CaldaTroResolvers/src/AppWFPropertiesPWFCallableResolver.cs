/*
 * Resolver for the AppWFProperties property PWFCallable; beyond its resource base it only returns
 * null for dependencies.
 */
namespace CaldaTro.Resolvers
{
	using System.Resources;

	using Jalnora.Common.Properties;
	using CaldaTro.Common.Resolvers;

	// <Id resolver="AppWFPropertiesPWFCallableResolver" class="AppWFProperties" property="PWFCallable" />
	internal sealed class AppWFPropertiesPWFCallableResolver : AppWFPropertiesResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}






	}
}
