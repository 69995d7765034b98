/*
 * Registers the resolvers for the four Theme properties, keyed by property name, and a base
 * context resolver. ThemeDefinitionLoader looks these up through SetResolvers using the same
 * names.
 */
using Jalnora.Common.Properties;

using CaldaTro.Common.Resolvers;
using Jalnora.Architecture.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	public sealed class ThemePropertyResolverFactory : ResolverFactoryBase
	{
		public ThemePropertyResolverFactory()
		{
			m_BasicResolvers.Add("Name"                 , new ThemeNameResolver());

			// Description has a custom default resolver alongside its basic resolver, and
			// ThemeTemplateName has a custom visibility resolver alongside its basic resolver.
			m_CustomDefaultResolver.Add("Description" , new ObjectDescriptionResolver());
			m_BasicResolvers.Add("Description"                 , new ThemeDescriptionResolver());

			m_CustomVisibleResolver.Add("ThemeTemplateName", new IsDebugVisibleResolver());
			m_BasicResolvers.Add("ThemeTemplateName"                 , new ThemeThemeTemplateNameResolver());
			m_BasicResolvers.Add("ThemeType"                   , new ThemeThemeTypeResolver());


			m_ContextResolver = new ContextResolverBase();
		}
	}
}
