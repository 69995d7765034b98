/*
 * Registers resolvers for the dashboard SD theme-style class in dictionaries inherited from
 * ResolverFactoryBase, keyed by property name. One property can have basic, read-only, after-set,
 * default and visibility resolvers. All of this happens once, in the constructor, which ends by
 * setting a plain ContextResolverBase as the context resolver.
 */
using CaldaTro.Common.Resolvers;
using Jalnora.Common.Properties;
using Jalnora.Architecture.Common.Resolvers;
using CaldaTro.Common.Resolvers.Handlers;


namespace CaldaTro.Resolvers
{
	public sealed class DashboardSDClassThemeStylePropertyResolverFactory : ResolverFactoryBase
	{
		public DashboardSDClassThemeStylePropertyResolverFactory()
		{
			m_BasicResolvers.Add(@"ThemeStyleName", new DashboardSDClassThemeStyleThemeStyleNameResolver());
			m_CustomReadOnlyResolver.Add(@"ThemeStyleName", new ThemeStyleNameReadOnlyResolver());
			m_AfterSetHandlersResolver.Add(@"ThemeStyleName", new ThemeStyleNameAfterSetValueHandler());
			m_CustomDefaultResolver.Add(@"ThemeStyleDescription", new ObjectDescriptionResolver());
			m_BasicResolvers.Add(@"ThemeStyleDescription", new DashboardSDClassThemeStyleThemeStyleDescriptionResolver());
			m_CustomVisibleResolver.Add(@"ThemeStyleCanRename", new IsDebugVisibleResolver());
			m_BasicResolvers.Add(@"ThemeStyleCanRename", new DashboardSDClassThemeStyleThemeStyleCanRenameResolver());
			// Reuses the IsDebugVisibleResolver instance registered for ThemeStyleCanRename, so
			// this lookup has to stay after that Add.
			m_CustomVisibleResolver.Add(@"ResponsiveRuleId", m_CustomVisibleResolver[@"ThemeStyleCanRename"]);
			m_BasicResolvers.Add(@"ResponsiveRuleId", new DashboardSDClassThemeStyleResponsiveRuleIdResolver());
			m_BasicResolvers.Add(@"ThemeGridClassReference", new DashboardSDClassThemeStyleThemeGridClassReferenceResolver());
			m_BasicResolvers.Add(@"ThemeTabClassReference", new DashboardSDClassThemeStyleThemeTabClassReferenceResolver());
			m_ContextResolver = new ContextResolverBase();
		}
	}
}
