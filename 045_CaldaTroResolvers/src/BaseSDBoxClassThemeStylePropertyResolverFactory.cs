/*
 * Registers the resolvers for the SD box theme style properties, keyed by property name, in the
 * dictionaries inherited from ResolverFactoryBase. Each property gets a basic resolver, and some
 * also get visibility, default, validity or after-set resolvers. To avoid duplicate instances,
 * later keys reuse objects already registered: sd_border_radius and the four margin sides share
 * the sd_border_width length validator and after-set handler. ResponsiveRuleId and the four margin
 * sides also share the ThemeStyleCanRename visibility resolver.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	public sealed class BaseSDBoxClassThemeStylePropertyResolverFactory : ResolverFactoryBase
	{
		/// <summary>
		/// The order of the Add calls matters: each indexer read, such as
		/// m_CustomValidResolver["sd_border_width"], needs that key added earlier in this
		/// constructor.
		/// </summary>
		public BaseSDBoxClassThemeStylePropertyResolverFactory()
		{
			m_BasicResolvers.Add("ThemeStyleName", new BaseSDBoxClassThemeStyleThemeStyleNameResolver());
			m_CustomReadOnlyResolver.Add("ThemeStyleName", new CaldaTro.Common.Resolvers.ThemeStyleNameReadOnlyResolver());
			m_AfterSetHandlersResolver.Add("ThemeStyleName", new CaldaTro.Common.Resolvers.Handlers.ThemeStyleNameAfterSetValueHandler());
			m_CustomDefaultResolver.Add("ThemeStyleDescription", new Jalnora.Architecture.Common.Resolvers.ObjectDescriptionResolver());
			m_BasicResolvers.Add("ThemeStyleDescription", new BaseSDBoxClassThemeStyleThemeStyleDescriptionResolver());
			m_CustomVisibleResolver.Add("ThemeStyleCanRename", new CaldaTro.Common.Resolvers.IsDebugVisibleResolver());
			m_BasicResolvers.Add("ThemeStyleCanRename", new BaseSDBoxClassThemeStyleThemeStyleCanRenameResolver());
			m_CustomVisibleResolver.Add("ResponsiveRuleId", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("ResponsiveRuleId", new BaseSDBoxClassThemeStyleResponsiveRuleIdResolver());
			// These basic resolvers have no custom visibility, validity or after-set resolver
			// registered here.
			m_BasicResolvers.Add("ThemeTransformationReference", new BaseSDBoxClassThemeStyleThemeTransformationReferenceResolver());
			m_BasicResolvers.Add("ThemeAnimated", new BaseSDBoxClassThemeStyleThemeAnimatedResolver());
			m_BasicResolvers.Add("sd_border_style", new BaseSDBoxClassThemeStylesd_border_styleResolver());
			m_BasicResolvers.Add("sd_border_color", new BaseSDBoxClassThemeStylesd_border_colorResolver());
			// This length validator and handler pair is the one reused below for the border radius
			// and margin sides.
			m_CustomValidResolver.Add("sd_border_width", new CaldaTro.Common.Resolvers.SDLengthPropertyValidResolver());
			m_AfterSetHandlersResolver.Add("sd_border_width", new CaldaTro.Common.Resolvers.Handlers.SDLengthPropertyAfterSetValueHandler());
			m_BasicResolvers.Add("sd_border_width", new BaseSDBoxClassThemeStylesd_border_widthResolver());
			m_CustomValidResolver.Add("sd_border_radius", m_CustomValidResolver["sd_border_width"]);
			m_AfterSetHandlersResolver.Add("sd_border_radius", m_AfterSetHandlersResolver["sd_border_width"]);
			m_BasicResolvers.Add("sd_border_radius", new BaseSDBoxClassThemeStylesd_border_radiusResolver());
			// The combined sd_margin gets its own default resolver and a composite after-set
			// handler instead of the length pair used for each side.
			m_CustomDefaultResolver.Add("sd_margin", new CaldaTro.Common.Resolvers.SDMultipleMarginDefaultResolver());
			m_AfterSetHandlersResolver.Add("sd_margin", new CaldaTro.Common.Resolvers.Handlers.CompositeTypeAfterSetValueHandler());
			m_BasicResolvers.Add("sd_margin", new BaseSDBoxClassThemeStylesd_marginResolver());
			m_CustomValidResolver.Add("sd_margin_bottom", m_CustomValidResolver["sd_border_width"]);
			m_AfterSetHandlersResolver.Add("sd_margin_bottom", m_AfterSetHandlersResolver["sd_border_width"]);
			// The sides share the visibility resolver of ThemeStyleCanRename, while sd_margin
			// itself registers none.
			m_CustomVisibleResolver.Add("sd_margin_bottom", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("sd_margin_bottom", new BaseSDBoxClassThemeStylesd_margin_bottomResolver());
			m_CustomValidResolver.Add("sd_margin_left", m_CustomValidResolver["sd_border_width"]);
			m_AfterSetHandlersResolver.Add("sd_margin_left", m_AfterSetHandlersResolver["sd_border_width"]);
			m_CustomVisibleResolver.Add("sd_margin_left", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("sd_margin_left", new BaseSDBoxClassThemeStylesd_margin_leftResolver());
			m_CustomValidResolver.Add("sd_margin_right", m_CustomValidResolver["sd_border_width"]);
			m_AfterSetHandlersResolver.Add("sd_margin_right", m_AfterSetHandlersResolver["sd_border_width"]);
			m_CustomVisibleResolver.Add("sd_margin_right", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("sd_margin_right", new BaseSDBoxClassThemeStylesd_margin_rightResolver());
			m_CustomValidResolver.Add("sd_margin_top", m_CustomValidResolver["sd_border_width"]);
			m_AfterSetHandlersResolver.Add("sd_margin_top", m_AfterSetHandlersResolver["sd_border_width"]);
			m_CustomVisibleResolver.Add("sd_margin_top", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("sd_margin_top", new BaseSDBoxClassThemeStylesd_margin_topResolver());
			// The context resolver is set last, after all per-property resolvers.
			m_ContextResolver = new ContextResolverBase();
		}
	}
}
