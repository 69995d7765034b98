/*
 * Builds the per-property resolver tables for a table style's theme class. For each property name
 * the constructor registers one basic resolver, and for some properties it also registers a custom
 * default, read-only, visibility or validity resolver, or a handler that runs after a value is
 * set. All registration happens in the constructor, so the tables are complete as soon as the
 * object exists. Several properties share one resolver or handler instance, read back from a table
 * under an earlier key, so those reads depend on the order of the calls. The last step installs a
 * context resolver.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;
using Handlers = CaldaTro.Common.Resolvers.Handlers;
using Kb = Jalnora.Architecture.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	/// <summary>
	/// The base class owns the tables, and this factory adds no members beyond its constructor.
	/// </summary>
	public sealed class TableSDClassThemeStylePropertyResolverFactory : ResolverFactoryBase
    {	
        /// <summary>
        /// Every key read with an indexer below must already have been added above it; moving an
        /// original registration after its reuse would make that lookup fail.
        /// </summary>
        public TableSDClassThemeStylePropertyResolverFactory()
            : base()
        {

            // ThemeStyleName is the only property here with a read-only resolver, and its basic
            // resolver also validates the name.
            m_BasicResolvers.Add("ThemeStyleName", new TableSDClassThemeStyleThemeStyleNameResolver()); 
			m_CustomReadOnlyResolver.Add("ThemeStyleName", new ThemeStyleNameReadOnlyResolver());
			m_AfterSetHandlersResolver.Add("ThemeStyleName", new CaldaTro.Common.Resolvers.Handlers.ThemeStyleNameAfterSetValueHandler());

			// The description gets a custom default from the architecture library's description
			// resolver as well as its own basic resolver, which lists ThemeStyleName as its
			// dependency.
			m_CustomDefaultResolver.Add("ThemeStyleDescription", new Kb.ObjectDescriptionResolver());
            m_BasicResolvers.Add("ThemeStyleDescription", new TableSDClassThemeStyleThemeStyleDescriptionResolver()); 

			// This visibility resolver instance is registered first here and later reused for
			// ResponsiveRuleId and all eight margin and padding side properties, so any state it
			// held would be shared by all of them.
			m_CustomVisibleResolver.Add("ThemeStyleCanRename", new IsDebugVisibleResolver()); 
            m_BasicResolvers.Add("ThemeStyleCanRename", new TableSDClassThemeStyleThemeStyleCanRenameResolver()); 

			m_CustomVisibleResolver.Add("ResponsiveRuleId", m_CustomVisibleResolver["ThemeStyleCanRename"]);
            m_BasicResolvers.Add("ResponsiveRuleId", new TableSDClassThemeStyleResponsiveRuleIdResolver()); 

            // ThemeTransformationReference gets its default of "(none)" from its basic resolver
            // rather than from a custom default resolver.
            m_BasicResolvers.Add("ThemeTransformationReference", new TableSDClassThemeStyleThemeTransformationReferenceResolver()); 

            m_BasicResolvers.Add("ThemeAnimated", new TableSDClassThemeStyleThemeAnimatedResolver()); 

            m_BasicResolvers.Add("sd_border_style", new TableSDClassThemeStylesd_border_styleResolver()); 

            m_BasicResolvers.Add("sd_border_color", new TableSDClassThemeStylesd_border_colorResolver()); 

            // The length validator and after-set handler created for sd_border_width are the
            // single instances reused for sd_border_radius and for every margin and padding side.
            m_CustomValidResolver.Add("sd_border_width", new SDLengthPropertyValidResolver());
			m_AfterSetHandlersResolver.Add("sd_border_width", new CaldaTro.Common.Resolvers.Handlers.SDLengthPropertyAfterSetValueHandler());
            m_BasicResolvers.Add("sd_border_width", new TableSDClassThemeStylesd_border_widthResolver()); 

            m_CustomValidResolver.Add("sd_border_radius", m_CustomValidResolver["sd_border_width"]);
			m_AfterSetHandlersResolver.Add("sd_border_radius", m_AfterSetHandlersResolver["sd_border_width"]);
            m_BasicResolvers.Add("sd_border_radius", new TableSDClassThemeStylesd_border_radiusResolver()); 

			// Margin gets its own default resolver and a composite after-set handler; that handler
			// instance is reused for sd_padding, while the two default resolvers are different
			// types.
			m_CustomDefaultResolver.Add("sd_margin", new SDMultipleMarginDefaultResolver());
			m_AfterSetHandlersResolver.Add("sd_margin", new CaldaTro.Common.Resolvers.Handlers.CompositeTypeAfterSetValueHandler());
            m_BasicResolvers.Add("sd_margin", new TableSDClassThemeStylesd_marginResolver()); 

            // Each margin side combines three shared instances: the sd_border_width validator and
            // handler and the ThemeStyleCanRename visibility resolver.
            m_CustomValidResolver.Add("sd_margin_bottom", m_CustomValidResolver["sd_border_width"]);
			m_AfterSetHandlersResolver.Add("sd_margin_bottom", m_AfterSetHandlersResolver["sd_border_width"]);
			m_CustomVisibleResolver.Add("sd_margin_bottom", m_CustomVisibleResolver["ThemeStyleCanRename"]);
            m_BasicResolvers.Add("sd_margin_bottom", new TableSDClassThemeStylesd_margin_bottomResolver()); 

            m_CustomValidResolver.Add("sd_margin_left", m_CustomValidResolver["sd_border_width"]);
			m_AfterSetHandlersResolver.Add("sd_margin_left", m_AfterSetHandlersResolver["sd_border_width"]);
			m_CustomVisibleResolver.Add("sd_margin_left", m_CustomVisibleResolver["ThemeStyleCanRename"]);
            m_BasicResolvers.Add("sd_margin_left", new TableSDClassThemeStylesd_margin_leftResolver()); 

            m_CustomValidResolver.Add("sd_margin_right", m_CustomValidResolver["sd_border_width"]);
			m_AfterSetHandlersResolver.Add("sd_margin_right", m_AfterSetHandlersResolver["sd_border_width"]);
			m_CustomVisibleResolver.Add("sd_margin_right", m_CustomVisibleResolver["ThemeStyleCanRename"]);
            m_BasicResolvers.Add("sd_margin_right", new TableSDClassThemeStylesd_margin_rightResolver()); 

            m_CustomValidResolver.Add("sd_margin_top", m_CustomValidResolver["sd_border_width"]);
			m_AfterSetHandlersResolver.Add("sd_margin_top", m_AfterSetHandlersResolver["sd_border_width"]);
			m_CustomVisibleResolver.Add("sd_margin_top", m_CustomVisibleResolver["ThemeStyleCanRename"]);
            m_BasicResolvers.Add("sd_margin_top", new TableSDClassThemeStylesd_margin_topResolver()); 

            m_BasicResolvers.Add("background_color", new TableSDClassThemeStylebackground_colorResolver()); 

            m_BasicResolvers.Add("highlighted_background_color", new TableSDClassThemeStylehighlighted_background_colorResolver()); 

            m_BasicResolvers.Add("background_image", new TableSDClassThemeStylebackground_imageResolver()); 

            m_BasicResolvers.Add("sd_highlighted_image", new TableSDClassThemeStylesd_highlighted_imageResolver()); 

            m_BasicResolvers.Add("background_image_mode", new TableSDClassThemeStylebackground_image_modeResolver()); 

            // Reads the composite handler stored under sd_margin, so this must stay after the
            // sd_margin registration.
            m_AfterSetHandlersResolver.Add("sd_padding", m_AfterSetHandlersResolver["sd_margin"]);
			m_CustomDefaultResolver.Add("sd_padding", new SDMultiplePaddingDefaultResolver());
            m_BasicResolvers.Add("sd_padding", new TableSDClassThemeStylesd_paddingResolver()); 

            // The padding sides reuse the same three shared instances as the margin sides.
            m_CustomValidResolver.Add("sd_padding_bottom", m_CustomValidResolver["sd_border_width"]);
			m_AfterSetHandlersResolver.Add("sd_padding_bottom", m_AfterSetHandlersResolver["sd_border_width"]);
			m_CustomVisibleResolver.Add("sd_padding_bottom", m_CustomVisibleResolver["ThemeStyleCanRename"]);
            m_BasicResolvers.Add("sd_padding_bottom", new TableSDClassThemeStylesd_padding_bottomResolver()); 

            m_CustomValidResolver.Add("sd_padding_left", m_CustomValidResolver["sd_border_width"]);
			m_AfterSetHandlersResolver.Add("sd_padding_left", m_AfterSetHandlersResolver["sd_border_width"]);
			m_CustomVisibleResolver.Add("sd_padding_left", m_CustomVisibleResolver["ThemeStyleCanRename"]);
            m_BasicResolvers.Add("sd_padding_left", new TableSDClassThemeStylesd_padding_leftResolver()); 

            m_CustomValidResolver.Add("sd_padding_right", m_CustomValidResolver["sd_border_width"]);
			m_AfterSetHandlersResolver.Add("sd_padding_right", m_AfterSetHandlersResolver["sd_border_width"]);
			m_CustomVisibleResolver.Add("sd_padding_right", m_CustomVisibleResolver["ThemeStyleCanRename"]);
            m_BasicResolvers.Add("sd_padding_right", new TableSDClassThemeStylesd_padding_rightResolver()); 

            m_CustomValidResolver.Add("sd_padding_top", m_CustomValidResolver["sd_border_width"]);
			m_AfterSetHandlersResolver.Add("sd_padding_top", m_AfterSetHandlersResolver["sd_border_width"]);
			m_CustomVisibleResolver.Add("sd_padding_top", m_CustomVisibleResolver["ThemeStyleCanRename"]);
            m_BasicResolvers.Add("sd_padding_top", new TableSDClassThemeStylesd_padding_topResolver()); 

            // From here on, each property has only a basic resolver.
            m_BasicResolvers.Add("sd_row_horizontal_line_separator_table", new TableSDClassThemeStylesd_row_horizontal_line_separator_tableResolver()); 

            m_BasicResolvers.Add("ThemeHorizontalLineClassReference", new TableSDClassThemeStyleThemeHorizontalLineClassReferenceResolver()); 

            m_BasicResolvers.Add("SDStartDraggingClassReference", new TableSDClassThemeStyleSDStartDraggingClassReferenceResolver()); 

            m_BasicResolvers.Add("SDAccetpDragClassReference", new TableSDClassThemeStyleSDAccetpDragClassReferenceResolver()); 

            m_BasicResolvers.Add("SDNoAccetpDragClassReference", new TableSDClassThemeStyleSDNoAccetpDragClassReferenceResolver()); 

            m_BasicResolvers.Add("SDDragOverClassReference", new TableSDClassThemeStyleSDDragOverClassReferenceResolver()); 

            m_BasicResolvers.Add("SDMotionEffectMaxHorizontalOffset", new TableSDClassThemeStyleSDMotionEffectMaxHorizontalOffsetResolver()); 

            m_BasicResolvers.Add("SDMotionEffectMaxVerticalOffset", new TableSDClassThemeStyleSDMotionEffectMaxVerticalOffsetResolver()); 

            // Assigned after the tables are filled, and it uses the base context resolver type
            // directly.
            m_ContextResolver = new ContextResolverBase();
        }
    }
}
