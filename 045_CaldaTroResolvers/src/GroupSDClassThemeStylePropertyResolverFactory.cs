/*
 * Builds the per-property resolver tables for a group SD class theme style. Each property name is
 * mapped to a basic resolver from this project and, where needed, to custom resolvers for default,
 * validity, visibility, read-only state and after-set handling. All registration happens in the
 * constructor, using tables inherited from ResolverFactoryBase. Several properties reuse one
 * resolver instance by reading it back with the indexer, so each such read depends on the earlier
 * Add for its source key. The context resolver is assigned last.
 */
namespace CaldaTro.Resolvers
{
	/// <summary>
	/// Sealed, so the set of registered properties is changed by editing this constructor rather
	/// than by subclassing.
	/// </summary>
	public sealed class GroupSDClassThemeStylePropertyResolverFactory : CaldaTro.Common.Resolvers.ResolverFactoryBase
	{
		public GroupSDClassThemeStylePropertyResolverFactory()
			: base()
		{
			// ThemeStyleName pairs its own basic resolver, which rejects null and empty names,
			// with read-only and after-set resolvers from the common resolver namespace.
			m_BasicResolvers.Add("ThemeStyleName", new GroupSDClassThemeStyleThemeStyleNameResolver());
			m_CustomReadOnlyResolver.Add("ThemeStyleName", new CaldaTro.Common.Resolvers.ThemeStyleNameReadOnlyResolver());
			m_AfterSetHandlersResolver.Add("ThemeStyleName", new CaldaTro.Common.Resolvers.Handlers.ThemeStyleNameAfterSetValueHandler());
			// The description takes its default from ObjectDescriptionResolver. Its basic resolver
			// only declares a dependency on ThemeStyleName.
			m_CustomDefaultResolver.Add("ThemeStyleDescription", new Jalnora.Architecture.Common.Resolvers.ObjectDescriptionResolver());
			m_BasicResolvers.Add("ThemeStyleDescription", new GroupSDClassThemeStyleThemeStyleDescriptionResolver());
			// The IsDebugVisibleResolver created here is the single instance later shared, through
			// the indexer, by ResponsiveRuleId and all eight margin and padding side properties.
			m_CustomVisibleResolver.Add("ThemeStyleCanRename", new CaldaTro.Common.Resolvers.IsDebugVisibleResolver());
			m_BasicResolvers.Add("ThemeStyleCanRename", new GroupSDClassThemeStyleThemeStyleCanRenameResolver());
			// This indexer read must stay below the ThemeStyleCanRename registration, or the
			// lookup finds no entry to share.
			m_CustomVisibleResolver.Add("ResponsiveRuleId", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("ResponsiveRuleId", new GroupSDClassThemeStyleResponsiveRuleIdResolver());
			m_BasicResolvers.Add("ThemeTransformationReference", new GroupSDClassThemeStyleThemeTransformationReferenceResolver());
			m_BasicResolvers.Add("ThemeAnimated", new GroupSDClassThemeStyleThemeAnimatedResolver());
			m_BasicResolvers.Add("sd_border_style", new GroupSDClassThemeStylesd_border_styleResolver());
			m_BasicResolvers.Add("sd_border_color", new GroupSDClassThemeStylesd_border_colorResolver());
			// One SDLengthPropertyValidResolver and one SDLengthPropertyAfterSetValueHandler are
			// created for sd_border_width. They are reused for sd_border_radius and the eight
			// margin and padding sides, so changing either class affects all ten length properties
			// at once.
			m_CustomValidResolver.Add("sd_border_width", new CaldaTro.Common.Resolvers.SDLengthPropertyValidResolver());
			m_AfterSetHandlersResolver.Add("sd_border_width", new CaldaTro.Common.Resolvers.Handlers.SDLengthPropertyAfterSetValueHandler());
			m_BasicResolvers.Add("sd_border_width", new GroupSDClassThemeStylesd_border_widthResolver());
			m_CustomValidResolver.Add("sd_border_radius", m_CustomValidResolver["sd_border_width"]);
			m_AfterSetHandlersResolver.Add("sd_border_radius", m_AfterSetHandlersResolver["sd_border_width"]);
			m_BasicResolvers.Add("sd_border_radius", new GroupSDClassThemeStylesd_border_radiusResolver());
			// sd_margin takes its default from SDMultipleMarginDefaultResolver and gets a
			// CompositeTypeAfterSetValueHandler. That same handler instance is later shared with
			// sd_padding, whose basic resolver, like this one, lists side properties as
			// dependencies.
			m_CustomDefaultResolver.Add("sd_margin", new CaldaTro.Common.Resolvers.SDMultipleMarginDefaultResolver());
			m_AfterSetHandlersResolver.Add("sd_margin", new CaldaTro.Common.Resolvers.Handlers.CompositeTypeAfterSetValueHandler());
			m_BasicResolvers.Add("sd_margin", new GroupSDClassThemeStylesd_marginResolver());
			// Each margin side repeats the same three shared lookups (valid, after-set, visible)
			// before adding its own basic resolver. The padding sides below follow the identical
			// pattern.
			m_CustomValidResolver.Add("sd_margin_bottom", m_CustomValidResolver["sd_border_width"]);
			m_AfterSetHandlersResolver.Add("sd_margin_bottom", m_AfterSetHandlersResolver["sd_border_width"]);
			m_CustomVisibleResolver.Add("sd_margin_bottom", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("sd_margin_bottom", new GroupSDClassThemeStylesd_margin_bottomResolver());
			m_CustomValidResolver.Add("sd_margin_left", m_CustomValidResolver["sd_border_width"]);
			m_AfterSetHandlersResolver.Add("sd_margin_left", m_AfterSetHandlersResolver["sd_border_width"]);
			m_CustomVisibleResolver.Add("sd_margin_left", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("sd_margin_left", new GroupSDClassThemeStylesd_margin_leftResolver());
			m_CustomValidResolver.Add("sd_margin_right", m_CustomValidResolver["sd_border_width"]);
			m_AfterSetHandlersResolver.Add("sd_margin_right", m_AfterSetHandlersResolver["sd_border_width"]);
			m_CustomVisibleResolver.Add("sd_margin_right", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("sd_margin_right", new GroupSDClassThemeStylesd_margin_rightResolver());
			m_CustomValidResolver.Add("sd_margin_top", m_CustomValidResolver["sd_border_width"]);
			m_AfterSetHandlersResolver.Add("sd_margin_top", m_AfterSetHandlersResolver["sd_border_width"]);
			m_CustomVisibleResolver.Add("sd_margin_top", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("sd_margin_top", new GroupSDClassThemeStylesd_margin_topResolver());
			// These properties register only a basic resolver, so any default or value list they
			// have comes from that class alone.
			m_BasicResolvers.Add("ThemeCaptionClassReference", new GroupSDClassThemeStyleThemeCaptionClassReferenceResolver());
			m_BasicResolvers.Add("ThemeGroupSeparatorClassReference", new GroupSDClassThemeStyleThemeGroupSeparatorClassReferenceResolver());
			m_BasicResolvers.Add("background_color", new GroupSDClassThemeStylebackground_colorResolver());
			m_BasicResolvers.Add("highlighted_background_color", new GroupSDClassThemeStylehighlighted_background_colorResolver());
			m_BasicResolvers.Add("background_image", new GroupSDClassThemeStylebackground_imageResolver());
			m_BasicResolvers.Add("sd_highlighted_image", new GroupSDClassThemeStylesd_highlighted_imageResolver());
			m_BasicResolvers.Add("background_image_mode", new GroupSDClassThemeStylebackground_image_modeResolver());
			// This line is read back from sd_margin, so it needs the sd_margin registration above
			// it.
			m_AfterSetHandlersResolver.Add("sd_padding", m_AfterSetHandlersResolver["sd_margin"]);
			m_CustomDefaultResolver.Add("sd_padding", new CaldaTro.Common.Resolvers.SDMultiplePaddingDefaultResolver());
			m_BasicResolvers.Add("sd_padding", new GroupSDClassThemeStylesd_paddingResolver());
			m_CustomValidResolver.Add("sd_padding_bottom", m_CustomValidResolver["sd_border_width"]);
			m_AfterSetHandlersResolver.Add("sd_padding_bottom", m_AfterSetHandlersResolver["sd_border_width"]);
			m_CustomVisibleResolver.Add("sd_padding_bottom", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("sd_padding_bottom", new GroupSDClassThemeStylesd_padding_bottomResolver());
			m_CustomValidResolver.Add("sd_padding_left", m_CustomValidResolver["sd_border_width"]);
			m_AfterSetHandlersResolver.Add("sd_padding_left", m_AfterSetHandlersResolver["sd_border_width"]);
			m_CustomVisibleResolver.Add("sd_padding_left", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("sd_padding_left", new GroupSDClassThemeStylesd_padding_leftResolver());
			m_CustomValidResolver.Add("sd_padding_right", m_CustomValidResolver["sd_border_width"]);
			m_AfterSetHandlersResolver.Add("sd_padding_right", m_AfterSetHandlersResolver["sd_border_width"]);
			m_CustomVisibleResolver.Add("sd_padding_right", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("sd_padding_right", new GroupSDClassThemeStylesd_padding_rightResolver());
			m_CustomValidResolver.Add("sd_padding_top", m_CustomValidResolver["sd_border_width"]);
			m_AfterSetHandlersResolver.Add("sd_padding_top", m_AfterSetHandlersResolver["sd_border_width"]);
			m_CustomVisibleResolver.Add("sd_padding_top", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("sd_padding_top", new GroupSDClassThemeStylesd_padding_topResolver());
			// The four drag class references and two motion effect offsets close the list. Of
			// these, only the offset resolvers declare IDefaultResolver, and each defaults to 0.
			m_BasicResolvers.Add("SDStartDraggingClassReference", new GroupSDClassThemeStyleSDStartDraggingClassReferenceResolver());
			m_BasicResolvers.Add("SDAccetpDragClassReference", new GroupSDClassThemeStyleSDAccetpDragClassReferenceResolver());
			m_BasicResolvers.Add("SDNoAccetpDragClassReference", new GroupSDClassThemeStyleSDNoAccetpDragClassReferenceResolver());
			m_BasicResolvers.Add("SDDragOverClassReference", new GroupSDClassThemeStyleSDDragOverClassReferenceResolver());
			m_BasicResolvers.Add("SDMotionEffectMaxHorizontalOffset", new GroupSDClassThemeStyleSDMotionEffectMaxHorizontalOffsetResolver());
			m_BasicResolvers.Add("SDMotionEffectMaxVerticalOffset", new GroupSDClassThemeStyleSDMotionEffectMaxVerticalOffsetResolver());
			// The context resolver is a plain ContextResolverBase, set after all property entries.
			m_ContextResolver = new CaldaTro.Common.Resolvers.ContextResolverBase();
		}
	}
}
