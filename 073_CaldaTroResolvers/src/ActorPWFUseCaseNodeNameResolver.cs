/*
 * Resolver for the Actor property PWFUseCaseNodeName; beyond its resource base it only returns
 * null for dependencies.
 */
namespace CaldaTro.Resolvers
{
	using System.Resources;

	using Jalnora.Common.Properties;
	using CaldaTro.Common.Resolvers;

	// <Id resolver="ActorPWFUseCaseNodeNameResolver" class="Actor" property="PWFUseCaseNodeName" />
	internal sealed class ActorPWFUseCaseNodeNameResolver : ActorResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}


	}
}
