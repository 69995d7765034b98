/*
 * Builds the Actor resolver table with the use-case node name and description resolvers and a
 * plain context resolver.
 */
namespace CaldaTro.Resolvers
{
	using Jalnora.Common.Resources;
	using CaldaTro.Common.Resolvers;

	public sealed class ActorPropertyResolverFactory : ResolverFactoryBase
	{
		public ActorPropertyResolverFactory()
		{
			m_BasicResolvers.Add("PWFUseCaseNodeName", new ActorPWFUseCaseNodeNameResolver());
			m_BasicResolvers.Add("PWFUseCaseNodeDesc", new ActorPWFUseCaseNodeDescResolver());

			m_ContextResolver = new ContextResolverBase();
		}
	}
}
