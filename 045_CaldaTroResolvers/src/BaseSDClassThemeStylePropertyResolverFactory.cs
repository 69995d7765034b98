/*
 * Fills the resolver tables for the class theme style. The constructor adds entries, keyed by
 * property name, to dictionaries inherited from ResolverFactoryBase. ThemeStyleName gets validity,
 * read-only and after-set handlers. ThemeStyleDescription gets a custom default and a basic
 * resolver. ThemeStyleCanRename and ResponsiveRuleId each get a basic resolver and share one
 * debug-visibility resolver. The keys must match the names the definition loader passes to
 * SetResolvers.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common;
using CaldaTro.Common.Resolvers;
using Jalnora.Architecture.Common.Resolvers;
using SDClasses=CaldaTro.Common.ThemeStyles.SelectorDefinitions.Classes;
using RestrictionType=CaldaTro.Common.Parts.BusinessComponents.StyleRestrictionType;
using GxTypes = CaldaTro.Common.Types;
using ResolversInternal = Resolvers.Internal;
namespace CaldaTro.Resolvers
{
	using SDClasses = CaldaTro.Common.ThemeStyles.SelectorDefinitions.Classes;
	using RestrictionType = CaldaTro.Common.Parts.BusinessComponents.StyleRestrictionType;
	using GxTypes = CaldaTro.Common.Types;
	using ResolversInternal = Resolvers.Internal;
	using Jalnora.Common.Properties;
	/// <summary>
	/// Resolver Factory for BaseSDClassThemeStyle
	/// </summary>
	public sealed class BaseSDClassThemeStylePropertyResolverFactory : ResolverFactoryBase
	{
		public BaseSDClassThemeStylePropertyResolverFactory()
		{
			// The basic resolver for the name is the validity check that rejects null and empty
			// names.
			m_BasicResolvers.Add(@"ThemeStyleName", new BaseSDClassThemeStyleThemeStyleNameResolver());
			m_CustomReadOnlyResolver.Add(@"ThemeStyleName", new ThemeStyleNameReadOnlyResolver());
			m_AfterSetHandlersResolver.Add(@"ThemeStyleName", new CaldaTro.Common.Resolvers.Handlers.ThemeStyleNameAfterSetValueHandler());
			// The description has two resolvers: an ObjectDescriptionResolver in the
			// custom-default table and a separate basic resolver that declares its dependency on
			// ThemeStyleName.
			m_CustomDefaultResolver.Add(@"ThemeStyleDescription", new ObjectDescriptionResolver());
			m_BasicResolvers.Add(@"ThemeStyleDescription", new BaseSDClassThemeStyleThemeStyleDescriptionResolver());
			m_CustomVisibleResolver.Add(@"ThemeStyleCanRename", new IsDebugVisibleResolver());
			m_BasicResolvers.Add(@"ThemeStyleCanRename", new BaseSDClassThemeStyleThemeStyleCanRenameResolver());
			// Reads back the ThemeStyleCanRename entry by key, so it must stay after that
			// registration. Both properties then share one IsDebugVisibleResolver instance.
			m_CustomVisibleResolver.Add(@"ResponsiveRuleId", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add(@"ResponsiveRuleId", new BaseSDClassThemeStyleResponsiveRuleIdResolver());
			// A plain ContextResolverBase, which the definition loader installs on its collection
			// through GetContextResolver.
			m_ContextResolver = new ContextResolverBase();
		}
	}
}
