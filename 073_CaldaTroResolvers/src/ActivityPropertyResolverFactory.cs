/*
 * Builds the Activity resolver table from four named resolvers and a plain context resolver.
 */
namespace CaldaTro.Resolvers
{
	using Jalnora.Common.Resources;
	using CaldaTro.Common.Resolvers;

	public sealed class ActivityPropertyResolverFactory : ResolverFactoryBase
	{
		public ActivityPropertyResolverFactory()
		{
			// ResolversTrigger is registered here like any other property, though its resolver
			// only hides it.
			m_BasicResolvers.Add("ResolversTrigger", new ActivityResolversTriggerResolver());
			m_BasicResolvers.Add("PWFPrcId", new ActivityPWFPrcIdResolver());
			m_BasicResolvers.Add("PWFTaskName", new ActivityPWFTaskNameResolver());
			m_BasicResolvers.Add("PWFTaskDsc", new ActivityPWFTaskDscResolver());

			m_ContextResolver = new ContextResolverBase();
		}
	}
}
