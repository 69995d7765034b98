/*
 * Registers the resolvers for the five base CSS theme style properties, keyed by property name, in
 * the dictionaries inherited from ResolverFactoryBase. Most entries are new instances;
 * ResponsiveRuleId reuses the ThemeStyleCanRename visibility resolver, and the context resolver is
 * a plain ContextResolverBase.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	public sealed class BaseCSSClassThemeStylePropertyResolverFactory : ResolverFactoryBase
	{
		public BaseCSSClassThemeStylePropertyResolverFactory()
		{
			m_BasicResolvers.Add("ThemeStyleName", new BaseCSSClassThemeStyleThemeStyleNameResolver());
			m_CustomReadOnlyResolver.Add("ThemeStyleName", new CaldaTro.Common.Resolvers.ThemeStyleNameReadOnlyResolver());
			m_AfterSetHandlersResolver.Add("ThemeStyleName", new CaldaTro.Common.Resolvers.Handlers.ThemeStyleNameAfterSetValueHandler());
			m_CustomDefaultResolver.Add("ThemeStyleDescription", new Jalnora.Architecture.Common.Resolvers.ObjectDescriptionResolver());
			m_BasicResolvers.Add("ThemeStyleDescription", new BaseCSSClassThemeStyleThemeStyleDescriptionResolver());
			m_CustomVisibleResolver.Add("ThemeStyleCanRename", new CaldaTro.Common.Resolvers.IsDebugVisibleResolver());
			m_BasicResolvers.Add("ThemeStyleCanRename", new BaseCSSClassThemeStyleThemeStyleCanRenameResolver());
			// Reads the entry added two lines earlier, so this registration must stay after it.
			m_CustomVisibleResolver.Add("ResponsiveRuleId", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("ResponsiveRuleId", new BaseCSSClassThemeStyleResponsiveRuleIdResolver());
			m_CustomVisibleResolver.Add("ThemeStyleExternalClass", new CaldaTro.Common.Resolvers.ThemeStyleExternalClassVisibleResolver());
			m_BasicResolvers.Add("ThemeStyleExternalClass", new BaseCSSClassThemeStyleThemeStyleExternalClassResolver());
			m_ContextResolver = new ContextResolverBase();
		}
	}
}
