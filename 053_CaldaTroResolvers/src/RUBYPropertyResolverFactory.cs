using CaldaTro.Common.Resolvers;
using CaldaTro.Common.Resolvers.Handlers;

namespace CaldaTro.Resolvers
{
	/// <summary>
	/// The RUBY settings have no resolvers of their own: each answers from its definition in
	/// RUBYDefinitionLoader. The factory adds only the shared default, validation and after-set rules
	/// that the other generators' factories give the same settings, and the context resolver.
	/// </summary>
	public sealed class RUBYPropertyResolverFactory : ResolverFactoryBase
	{
		public RUBYPropertyResolverFactory()
		{
			m_AfterSetHandlersResolver.Add("CS_REORG", new DeployToCloudSettingAfterSetHandler());
			m_CustomDefaultResolver.Add("AutomaticPrompts", new AutomaticPromptsDefaultResolver());
			m_CustomDefaultResolver.Add("STD_FUNC", new StandardFunctionsForEnvironmentDefaultResolver());
			m_CustomDefaultResolver.Add("SPC_WARNINGS_DISABLED", new DisabledWarningsDefaultResolver());

			m_ContextResolver = new ContextResolverBase();
		}
	}
}
