/*
 * Resolver for the Actor property PWFUseCaseNodeDesc; beyond its resource base it only returns
 * null for dependencies.
 */
namespace CaldaTro.Resolvers
{
	using System.Resources;

	using Jalnora.Common.Properties;
	using CaldaTro.Common.Resolvers;

	// <Id resolver="ActorPWFUseCaseNodeDescResolver" class="Actor" property="PWFUseCaseNodeDesc" />
	internal sealed class ActorPWFUseCaseNodeDescResolver : ActorResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}


	}
}
