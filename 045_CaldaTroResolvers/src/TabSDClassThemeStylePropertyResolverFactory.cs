/*
 * Builds the property table for the tab theme style. Each property name is mapped, in the base
 * class's tables, to a basic resolver. Some names also get a custom default, validity, visibility,
 * read-only or after-set resolver. The basic resolvers are the small classes that follow; the
 * custom ones come from the shared CaldaTro and Jalnora resolver namespaces. Several properties
 * reuse one instance by reading back an entry added earlier under another key. So the order of
 * these statements matters: an entry must be added before any later line looks it up.
 */
using CaldaTro.Common.Resolvers;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
    public sealed class TabSDClassThemeStylePropertyResolverFactory : ResolverFactoryBase
    {
        public TabSDClassThemeStylePropertyResolverFactory()
        {
			// ThemeStyleName gets the fullest set: a basic resolver, a read-only rule, and a
			// handler that runs after its value is set.
			m_BasicResolvers.Add("ThemeStyleName", new TabSDClassThemeStyleThemeStyleNameResolver());
			m_CustomReadOnlyResolver.Add("ThemeStyleName", new CaldaTro.Common.Resolvers.ThemeStyleNameReadOnlyResolver());
			m_AfterSetHandlersResolver.Add("ThemeStyleName", new CaldaTro.Common.Resolvers.Handlers.ThemeStyleNameAfterSetValueHandler());
			// ThemeStyleDescription takes its default from the shared ObjectDescriptionResolver
			// held in the custom default table.
			m_CustomDefaultResolver.Add("ThemeStyleDescription", new Jalnora.Architecture.Common.Resolvers.ObjectDescriptionResolver());
			m_BasicResolvers.Add("ThemeStyleDescription", new TabSDClassThemeStyleThemeStyleDescriptionResolver());
			m_CustomVisibleResolver.Add("ThemeStyleCanRename", new CaldaTro.Common.Resolvers.IsDebugVisibleResolver());
			m_BasicResolvers.Add("ThemeStyleCanRename", new TabSDClassThemeStyleThemeStyleCanRenameResolver());
			// Reads back the IsDebugVisibleResolver registered for ThemeStyleCanRename instead of
			// creating another. ResponsiveRuleId and every margin and padding side below share
			// that single instance. The lookup only works because the ThemeStyleCanRename entry
			// was added first.
			m_CustomVisibleResolver.Add("ResponsiveRuleId", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("ResponsiveRuleId", new TabSDClassThemeStyleResponsiveRuleIdResolver());
			m_BasicResolvers.Add("ThemeTransformationReference", new TabSDClassThemeStyleThemeTransformationReferenceResolver());
			m_BasicResolvers.Add("ThemeAnimated", new TabSDClassThemeStyleThemeAnimatedResolver());
			m_BasicResolvers.Add("sd_border_style", new TabSDClassThemeStylesd_border_styleResolver());
			m_BasicResolvers.Add("sd_border_color", new TabSDClassThemeStylesd_border_colorResolver());
			// This SDLengthPropertyValidResolver, and the SDLengthPropertyAfterSetValueHandler on
			// the next line, become the shared length rules. Border radius and every margin and
			// padding side fetch them back through the sd_border_width key, so that key has to
			// stay and stay ahead of them.
			m_CustomValidResolver.Add("sd_border_width", new CaldaTro.Common.Resolvers.SDLengthPropertyValidResolver());
			m_AfterSetHandlersResolver.Add("sd_border_width", new CaldaTro.Common.Resolvers.Handlers.SDLengthPropertyAfterSetValueHandler());
			m_BasicResolvers.Add("sd_border_width", new TabSDClassThemeStylesd_border_widthResolver());
			m_CustomValidResolver.Add("sd_border_radius", m_CustomValidResolver["sd_border_width"]);
			m_AfterSetHandlersResolver.Add("sd_border_radius", m_AfterSetHandlersResolver["sd_border_width"]);
			m_BasicResolvers.Add("sd_border_radius", new TabSDClassThemeStylesd_border_radiusResolver());
			// The composite sd_margin gets its own default resolver and a
			// CompositeTypeAfterSetValueHandler. Later, sd_padding reuses that same handler
			// instance through the sd_margin key.
			m_CustomDefaultResolver.Add("sd_margin", new CaldaTro.Common.Resolvers.SDMultipleMarginDefaultResolver());
			m_AfterSetHandlersResolver.Add("sd_margin", new CaldaTro.Common.Resolvers.Handlers.CompositeTypeAfterSetValueHandler());
			m_BasicResolvers.Add("sd_margin", new TabSDClassThemeStylesd_marginResolver());
			// Each margin side repeats one pattern: the shared length validity, the length
			// after-set handler, the debug visibility, then its own basic resolver. The padding
			// sides below repeat it again.
			m_CustomValidResolver.Add("sd_margin_bottom", m_CustomValidResolver["sd_border_width"]);
			m_AfterSetHandlersResolver.Add("sd_margin_bottom", m_AfterSetHandlersResolver["sd_border_width"]);
			m_CustomVisibleResolver.Add("sd_margin_bottom", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("sd_margin_bottom", new TabSDClassThemeStylesd_margin_bottomResolver());
			m_CustomValidResolver.Add("sd_margin_left", m_CustomValidResolver["sd_border_width"]);
			m_AfterSetHandlersResolver.Add("sd_margin_left", m_AfterSetHandlersResolver["sd_border_width"]);
			m_CustomVisibleResolver.Add("sd_margin_left", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("sd_margin_left", new TabSDClassThemeStylesd_margin_leftResolver());
			m_CustomValidResolver.Add("sd_margin_right", m_CustomValidResolver["sd_border_width"]);
			m_AfterSetHandlersResolver.Add("sd_margin_right", m_AfterSetHandlersResolver["sd_border_width"]);
			m_CustomVisibleResolver.Add("sd_margin_right", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("sd_margin_right", new TabSDClassThemeStylesd_margin_rightResolver());
			m_CustomValidResolver.Add("sd_margin_top", m_CustomValidResolver["sd_border_width"]);
			m_AfterSetHandlersResolver.Add("sd_margin_top", m_AfterSetHandlersResolver["sd_border_width"]);
			m_CustomVisibleResolver.Add("sd_margin_top", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("sd_margin_top", new TabSDClassThemeStylesd_margin_topResolver());
			m_BasicResolvers.Add("sd_tabs_position", new TabSDClassThemeStylesd_tabs_positionResolver());
			m_BasicResolvers.Add("background_color", new TabSDClassThemeStylebackground_colorResolver());
			m_BasicResolvers.Add("highlighted_background_color", new TabSDClassThemeStylehighlighted_background_colorResolver());
			m_BasicResolvers.Add("line_color", new TabSDClassThemeStyleline_colorResolver());
			m_BasicResolvers.Add("background_image", new TabSDClassThemeStylebackground_imageResolver());
			m_BasicResolvers.Add("sd_highlighted_image", new TabSDClassThemeStylesd_highlighted_imageResolver());
			// Fetches the composite after-set handler by the sd_margin key, so it depends on
			// sd_margin's handler having been added above.
			m_AfterSetHandlersResolver.Add("sd_padding", m_AfterSetHandlersResolver["sd_margin"]);
			m_CustomDefaultResolver.Add("sd_padding", new CaldaTro.Common.Resolvers.SDMultiplePaddingDefaultResolver());
			m_BasicResolvers.Add("sd_padding", new TabSDClassThemeStylesd_paddingResolver());
			m_CustomValidResolver.Add("sd_padding_bottom", m_CustomValidResolver["sd_border_width"]);
			m_AfterSetHandlersResolver.Add("sd_padding_bottom", m_AfterSetHandlersResolver["sd_border_width"]);
			m_CustomVisibleResolver.Add("sd_padding_bottom", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("sd_padding_bottom", new TabSDClassThemeStylesd_padding_bottomResolver());
			m_CustomValidResolver.Add("sd_padding_left", m_CustomValidResolver["sd_border_width"]);
			m_AfterSetHandlersResolver.Add("sd_padding_left", m_AfterSetHandlersResolver["sd_border_width"]);
			m_CustomVisibleResolver.Add("sd_padding_left", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("sd_padding_left", new TabSDClassThemeStylesd_padding_leftResolver());
			m_CustomValidResolver.Add("sd_padding_right", m_CustomValidResolver["sd_border_width"]);
			m_AfterSetHandlersResolver.Add("sd_padding_right", m_AfterSetHandlersResolver["sd_border_width"]);
			m_CustomVisibleResolver.Add("sd_padding_right", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("sd_padding_right", new TabSDClassThemeStylesd_padding_rightResolver());
			m_CustomValidResolver.Add("sd_padding_top", m_CustomValidResolver["sd_border_width"]);
			m_AfterSetHandlersResolver.Add("sd_padding_top", m_AfterSetHandlersResolver["sd_border_width"]);
			m_CustomVisibleResolver.Add("sd_padding_top", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("sd_padding_top", new TabSDClassThemeStylesd_padding_topResolver());
			m_BasicResolvers.Add("ThemeSelectedTabPageClassReference", new TabSDClassThemeStyleThemeSelectedTabPageClassReferenceResolver());
			m_BasicResolvers.Add("ThemeUnselectedTabPageClassReference", new TabSDClassThemeStyleThemeUnselectedTabPageClassReferenceResolver());
			// The context resolver is a plain ContextResolverBase, with nothing property-specific
			// added to it here.
			m_ContextResolver = new ContextResolverBase();
        }
    }
}
