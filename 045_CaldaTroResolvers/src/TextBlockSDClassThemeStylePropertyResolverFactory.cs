/*
 * Builds the property resolver table for a text block theme style. The constructor gives each
 * property key a basic resolver and fills separate base dictionaries with custom read-only,
 * after-set, default, visibility and validity resolvers for the keys that need them, then sets the
 * context resolver. Several custom instances are created once and registered under many keys. As a
 * result, one visibility rule, one length validator, one length after-set handler and one
 * composite after-set handler each serve a whole group of properties. Later lines read these
 * shared instances back by key, so the line that creates an instance must stay above every line
 * that reuses it.
 */
namespace CaldaTro.Resolvers
{
	public sealed class TextBlockSDClassThemeStylePropertyResolverFactory : CaldaTro.Common.Resolvers.ResolverFactoryBase
	{
		public TextBlockSDClassThemeStylePropertyResolverFactory()
		{
			// ThemeStyleName is the only key given a custom read-only resolver. Its basic resolver
			// also validates the name and depends on ThemeStyleCanRename.
			base.m_BasicResolvers.Add("ThemeStyleName", new TextBlockSDClassThemeStyleThemeStyleNameResolver());
			base.m_CustomReadOnlyResolver.Add("ThemeStyleName", new CaldaTro.Common.Resolvers.ThemeStyleNameReadOnlyResolver());
			base.m_AfterSetHandlersResolver.Add("ThemeStyleName", new CaldaTro.Common.Resolvers.Handlers.ThemeStyleNameAfterSetValueHandler());
			// The description's default comes from ObjectDescriptionResolver, while its basic
			// resolver declares ThemeStyleName as its dependency.
			base.m_CustomDefaultResolver.Add("ThemeStyleDescription", new Jalnora.Architecture.Common.Resolvers.ObjectDescriptionResolver());
			base.m_BasicResolvers.Add("ThemeStyleDescription", new TextBlockSDClassThemeStyleThemeStyleDescriptionResolver());
			// This IsDebugVisibleResolver instance is the only visibility rule in the factory.
			// ResponsiveRuleId, the four margin sides, the four padding sides and the font family,
			// size, weight, style and category all reuse it by reading this key back.
			base.m_CustomVisibleResolver.Add("ThemeStyleCanRename", new CaldaTro.Common.Resolvers.IsDebugVisibleResolver());
			base.m_BasicResolvers.Add("ThemeStyleCanRename", new TextBlockSDClassThemeStyleThemeStyleCanRenameResolver());
			// Reads the instance registered just above under ThemeStyleCanRename, so this line
			// must stay below that registration. The same ordering holds for every later line that
			// indexes a dictionary by an earlier key.
			base.m_CustomVisibleResolver.Add("ResponsiveRuleId", this.m_CustomVisibleResolver["ThemeStyleCanRename"]);
			base.m_BasicResolvers.Add("ResponsiveRuleId", new TextBlockSDClassThemeStyleResponsiveRuleIdResolver());
			// These two keys have only basic resolvers, which default to "(none)" and false.
			base.m_BasicResolvers.Add("ThemeTransformationReference", new TextBlockSDClassThemeStyleThemeTransformationReferenceResolver());
			base.m_BasicResolvers.Add("ThemeAnimated", new TextBlockSDClassThemeStyleThemeAnimatedResolver());
			// sd_border_style offers a fixed list of choices through its values resolver and has
			// no custom validator or after-set handler.
			base.m_BasicResolvers.Add("sd_border_style", new TextBlockSDClassThemeStylesd_border_styleResolver());
			base.m_BasicResolvers.Add("sd_border_color", new TextBlockSDClassThemeStylesd_border_colorResolver());
			// The length validator and length after-set handler created here are shared by
			// sd_border_radius, every margin and padding side, and sd_font_size.
			base.m_CustomValidResolver.Add("sd_border_width", new CaldaTro.Common.Resolvers.SDLengthPropertyValidResolver());
			base.m_AfterSetHandlersResolver.Add("sd_border_width", new CaldaTro.Common.Resolvers.Handlers.SDLengthPropertyAfterSetValueHandler());
			base.m_BasicResolvers.Add("sd_border_width", new TextBlockSDClassThemeStylesd_border_widthResolver());
			base.m_CustomValidResolver.Add("sd_border_radius", this.m_CustomValidResolver["sd_border_width"]);
			base.m_AfterSetHandlersResolver.Add("sd_border_radius", this.m_AfterSetHandlersResolver["sd_border_width"]);
			base.m_BasicResolvers.Add("sd_border_radius", new TextBlockSDClassThemeStylesd_border_radiusResolver());
			// sd_margin takes its default from SDMultipleMarginDefaultResolver. Its basic resolver
			// lists the four margin sides as dependencies, and those sides are registered just
			// below as separate length properties.
			base.m_CustomDefaultResolver.Add("sd_margin", new CaldaTro.Common.Resolvers.SDMultipleMarginDefaultResolver());
			// This CompositeTypeAfterSetValueHandler instance is reused for sd_font and
			// sd_padding, the other two grouped properties.
			base.m_AfterSetHandlersResolver.Add("sd_margin", new CaldaTro.Common.Resolvers.Handlers.CompositeTypeAfterSetValueHandler());
			base.m_BasicResolvers.Add("sd_margin", new TextBlockSDClassThemeStylesd_marginResolver());
			base.m_CustomValidResolver.Add("sd_margin_bottom", this.m_CustomValidResolver["sd_border_width"]);
			base.m_AfterSetHandlersResolver.Add("sd_margin_bottom", this.m_AfterSetHandlersResolver["sd_border_width"]);
			base.m_CustomVisibleResolver.Add("sd_margin_bottom", this.m_CustomVisibleResolver["ThemeStyleCanRename"]);
			base.m_BasicResolvers.Add("sd_margin_bottom", new TextBlockSDClassThemeStylesd_margin_bottomResolver());
			base.m_CustomValidResolver.Add("sd_margin_left", this.m_CustomValidResolver["sd_border_width"]);
			base.m_AfterSetHandlersResolver.Add("sd_margin_left", this.m_AfterSetHandlersResolver["sd_border_width"]);
			base.m_CustomVisibleResolver.Add("sd_margin_left", this.m_CustomVisibleResolver["ThemeStyleCanRename"]);
			base.m_BasicResolvers.Add("sd_margin_left", new TextBlockSDClassThemeStylesd_margin_leftResolver());
			base.m_CustomValidResolver.Add("sd_margin_right", this.m_CustomValidResolver["sd_border_width"]);
			base.m_AfterSetHandlersResolver.Add("sd_margin_right", this.m_AfterSetHandlersResolver["sd_border_width"]);
			base.m_CustomVisibleResolver.Add("sd_margin_right", this.m_CustomVisibleResolver["ThemeStyleCanRename"]);
			base.m_BasicResolvers.Add("sd_margin_right", new TextBlockSDClassThemeStylesd_margin_rightResolver());
			base.m_CustomValidResolver.Add("sd_margin_top", this.m_CustomValidResolver["sd_border_width"]);
			base.m_AfterSetHandlersResolver.Add("sd_margin_top", this.m_AfterSetHandlersResolver["sd_border_width"]);
			base.m_CustomVisibleResolver.Add("sd_margin_top", this.m_CustomVisibleResolver["ThemeStyleCanRename"]);
			base.m_BasicResolvers.Add("sd_margin_top", new TextBlockSDClassThemeStylesd_margin_topResolver());
			// The color and image properties have only basic resolvers. The color resolvers supply
			// fixed default names such as "Dominant", "Accent" or "Text".
			base.m_BasicResolvers.Add("background_color", new TextBlockSDClassThemeStylebackground_colorResolver());
			base.m_BasicResolvers.Add("highlighted_background_color", new TextBlockSDClassThemeStylehighlighted_background_colorResolver());
			base.m_BasicResolvers.Add("background_image", new TextBlockSDClassThemeStylebackground_imageResolver());
			base.m_BasicResolvers.Add("sd_highlighted_image", new TextBlockSDClassThemeStylesd_highlighted_imageResolver());
			base.m_BasicResolvers.Add("color", new TextBlockSDClassThemeStylecolorResolver());
			base.m_BasicResolvers.Add("highlighted_color", new TextBlockSDClassThemeStylehighlighted_colorResolver());
			// sd_font reuses the composite handler read from sd_margin, so sd_margin must already
			// be registered at this point.
			base.m_AfterSetHandlersResolver.Add("sd_font", this.m_AfterSetHandlersResolver["sd_margin"]);
			base.m_CustomDefaultResolver.Add("sd_font", new CaldaTro.Common.Resolvers.SDFontDefaultResolver());
			base.m_BasicResolvers.Add("sd_font", new TextBlockSDClassThemeStylesd_fontResolver());
			base.m_CustomVisibleResolver.Add("sd_font_family", this.m_CustomVisibleResolver["ThemeStyleCanRename"]);
			base.m_BasicResolvers.Add("sd_font_family", new TextBlockSDClassThemeStylesd_font_familyResolver());
			base.m_CustomValidResolver.Add("sd_font_size", this.m_CustomValidResolver["sd_border_width"]);
			base.m_AfterSetHandlersResolver.Add("sd_font_size", this.m_AfterSetHandlersResolver["sd_border_width"]);
			base.m_CustomVisibleResolver.Add("sd_font_size", this.m_CustomVisibleResolver["ThemeStyleCanRename"]);
			base.m_BasicResolvers.Add("sd_font_size", new TextBlockSDClassThemeStylesd_font_sizeResolver());
			base.m_CustomVisibleResolver.Add("sd_font_weight", this.m_CustomVisibleResolver["ThemeStyleCanRename"]);
			base.m_BasicResolvers.Add("sd_font_weight", new TextBlockSDClassThemeStylesd_font_weightResolver());
			base.m_CustomVisibleResolver.Add("sd_font_style", this.m_CustomVisibleResolver["ThemeStyleCanRename"]);
			base.m_BasicResolvers.Add("sd_font_style", new TextBlockSDClassThemeStylesd_font_styleResolver());
			base.m_CustomVisibleResolver.Add("sd_font_category", this.m_CustomVisibleResolver["ThemeStyleCanRename"]);
			base.m_BasicResolvers.Add("sd_font_category", new TextBlockSDClassThemeStylesd_font_categoryResolver());
			base.m_BasicResolvers.Add("customCssProperties", new TextBlockSDClassThemeStylecustomCssPropertiesResolver());
			// sd_padding uses the same composite handler as sd_margin and sd_font, and its default
			// comes from SDMultiplePaddingDefaultResolver.
			base.m_AfterSetHandlersResolver.Add("sd_padding", this.m_AfterSetHandlersResolver["sd_margin"]);
			base.m_CustomDefaultResolver.Add("sd_padding", new CaldaTro.Common.Resolvers.SDMultiplePaddingDefaultResolver());
			base.m_BasicResolvers.Add("sd_padding", new TextBlockSDClassThemeStylesd_paddingResolver());
			base.m_CustomValidResolver.Add("sd_padding_bottom", this.m_CustomValidResolver["sd_border_width"]);
			base.m_AfterSetHandlersResolver.Add("sd_padding_bottom", this.m_AfterSetHandlersResolver["sd_border_width"]);
			base.m_CustomVisibleResolver.Add("sd_padding_bottom", this.m_CustomVisibleResolver["ThemeStyleCanRename"]);
			base.m_BasicResolvers.Add("sd_padding_bottom", new TextBlockSDClassThemeStylesd_padding_bottomResolver());
			base.m_CustomValidResolver.Add("sd_padding_left", this.m_CustomValidResolver["sd_border_width"]);
			base.m_AfterSetHandlersResolver.Add("sd_padding_left", this.m_AfterSetHandlersResolver["sd_border_width"]);
			base.m_CustomVisibleResolver.Add("sd_padding_left", this.m_CustomVisibleResolver["ThemeStyleCanRename"]);
			base.m_BasicResolvers.Add("sd_padding_left", new TextBlockSDClassThemeStylesd_padding_leftResolver());
			base.m_CustomValidResolver.Add("sd_padding_right", this.m_CustomValidResolver["sd_border_width"]);
			base.m_AfterSetHandlersResolver.Add("sd_padding_right", this.m_AfterSetHandlersResolver["sd_border_width"]);
			base.m_CustomVisibleResolver.Add("sd_padding_right", this.m_CustomVisibleResolver["ThemeStyleCanRename"]);
			base.m_BasicResolvers.Add("sd_padding_right", new TextBlockSDClassThemeStylesd_padding_rightResolver());
			base.m_CustomValidResolver.Add("sd_padding_top", this.m_CustomValidResolver["sd_border_width"]);
			base.m_AfterSetHandlersResolver.Add("sd_padding_top", this.m_AfterSetHandlersResolver["sd_border_width"]);
			base.m_CustomVisibleResolver.Add("sd_padding_top", this.m_CustomVisibleResolver["ThemeStyleCanRename"]);
			base.m_BasicResolvers.Add("sd_padding_top", new TextBlockSDClassThemeStylesd_padding_topResolver());
			// The four drag class reference keys get only basic resolvers, with no default and no
			// dependencies.
			base.m_BasicResolvers.Add("SDStartDraggingClassReference", new TextBlockSDClassThemeStyleSDStartDraggingClassReferenceResolver());
			base.m_BasicResolvers.Add("SDAccetpDragClassReference", new TextBlockSDClassThemeStyleSDAccetpDragClassReferenceResolver());
			base.m_BasicResolvers.Add("SDNoAccetpDragClassReference", new TextBlockSDClassThemeStyleSDNoAccetpDragClassReferenceResolver());
			base.m_BasicResolvers.Add("SDDragOverClassReference", new TextBlockSDClassThemeStyleSDDragOverClassReferenceResolver());
			// The context resolver is assigned after every dictionary is filled; it is a plain
			// ContextResolverBase instance.
			this.m_ContextResolver = new CaldaTro.Common.Resolvers.ContextResolverBase();
		}
	}
}
