/*
 * Builds the lookup tables that tell the resolver framework how to handle each property of an SD
 * class theme style, keyed by the property's name as a string. Every property gets a basic
 * resolver of its own, and some also get default, read-only, validity, visibility or after-set
 * entries in the matching table inherited from ResolverFactoryBase. Many keys share one handler
 * object: it is registered once and then read back by key for later properties. Such a read only
 * finds the object if its key was added on an earlier line, so line order matters.
 */
using CaldaTro.Common.Resolvers;
using Jalnora.Architecture.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	public sealed class AttributeSDClassThemeStylePropertyResolverFactory : ResolverFactoryBase
	{
		/// <summary>
		/// Filling the tables is the constructor's only work, so every instance of this factory
		/// starts with the same set of registrations.
		/// </summary>
		public AttributeSDClassThemeStylePropertyResolverFactory()
		{
			// ThemeStyleName appears in the most tables here: a basic resolver, a custom read-only
			// resolver and a handler run after its value is set.
			m_BasicResolvers.Add("ThemeStyleName", new  AttributeSDClassThemeStyleThemeStyleNameResolver());
			m_CustomReadOnlyResolver.Add("ThemeStyleName", new ThemeStyleNameReadOnlyResolver());
			m_AfterSetHandlersResolver.Add("ThemeStyleName", new CaldaTro.Common.Resolvers.Handlers.ThemeStyleNameAfterSetValueHandler());
			// The description's default value comes from ObjectDescriptionResolver, not from its
			// basic resolver, whenever the framework consults the default table.
			m_CustomDefaultResolver.Add("ThemeStyleDescription", new ObjectDescriptionResolver());
			m_BasicResolvers.Add("ThemeStyleDescription", new  AttributeSDClassThemeStyleThemeStyleDescriptionResolver());
			// This IsDebugVisibleResolver is the only visibility resolver built in this
			// constructor. ResponsiveRuleId, the four margin sides, five font parts and the four
			// padding sides all reuse it through this key, so its line must stay above all of
			// them.
			m_CustomVisibleResolver.Add("ThemeStyleCanRename", new IsDebugVisibleResolver());
			m_BasicResolvers.Add("ThemeStyleCanRename", new  AttributeSDClassThemeStyleThemeStyleCanRenameResolver());
			// The indexer reads back the object registered under ThemeStyleCanRename, so both keys
			// point to one visibility resolver, not two copies.
			m_CustomVisibleResolver.Add("ResponsiveRuleId", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("ResponsiveRuleId", new  AttributeSDClassThemeStyleResponsiveRuleIdResolver());
			m_BasicResolvers.Add("ThemeTransformationReference", new  AttributeSDClassThemeStyleThemeTransformationReferenceResolver());
			m_BasicResolvers.Add("ThemeAnimated", new  AttributeSDClassThemeStyleThemeAnimatedResolver());
			m_BasicResolvers.Add("sd_border_style", new  AttributeSDClassThemeStylesd_border_styleResolver());
			m_BasicResolvers.Add("sd_border_color", new  AttributeSDClassThemeStylesd_border_colorResolver());
			// The length validator and the length after-set handler are created once here, for
			// sd_border_width. Fourteen keys reuse them, from sd_border_radius down to the padding
			// sides. Moving these lines below any of those reads would break the lookup.
			m_CustomValidResolver.Add("sd_border_width", new SDLengthPropertyValidResolver());
			m_AfterSetHandlersResolver.Add("sd_border_width", new CaldaTro.Common.Resolvers.Handlers.SDLengthPropertyAfterSetValueHandler());
			m_BasicResolvers.Add("sd_border_width", new  AttributeSDClassThemeStylesd_border_widthResolver());
			// Border radius is checked and post-processed as a length, in the same way as border
			// width.
			m_CustomValidResolver.Add("sd_border_radius", m_CustomValidResolver["sd_border_width"]);
			m_AfterSetHandlersResolver.Add("sd_border_radius", m_AfterSetHandlersResolver["sd_border_width"]);
			m_BasicResolvers.Add("sd_border_radius", new  AttributeSDClassThemeStylesd_border_radiusResolver());
			// sd_margin is the combined margin property. It gets its own multi-value default
			// resolver and the CompositeTypeAfterSetValueHandler, and sd_font and sd_padding reuse
			// that handler.
			m_CustomDefaultResolver.Add("sd_margin", new SDMultipleMarginDefaultResolver());
			m_AfterSetHandlersResolver.Add("sd_margin", new CaldaTro.Common.Resolvers.Handlers.CompositeTypeAfterSetValueHandler());
			m_BasicResolvers.Add("sd_margin", new  AttributeSDClassThemeStylesd_marginResolver());
			// Each margin side is handled as a length for validity and after-set. It also gets the
			// shared debug visibility resolver, which sd_margin itself does not receive.
			m_CustomValidResolver.Add("sd_margin_bottom", m_CustomValidResolver["sd_border_width"]);
			m_AfterSetHandlersResolver.Add("sd_margin_bottom", m_AfterSetHandlersResolver["sd_border_width"]);
			m_CustomVisibleResolver.Add("sd_margin_bottom", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("sd_margin_bottom", new  AttributeSDClassThemeStylesd_margin_bottomResolver());
			m_CustomValidResolver.Add("sd_margin_left", m_CustomValidResolver["sd_border_width"]);
			m_AfterSetHandlersResolver.Add("sd_margin_left", m_AfterSetHandlersResolver["sd_border_width"]);
			m_CustomVisibleResolver.Add("sd_margin_left", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("sd_margin_left", new  AttributeSDClassThemeStylesd_margin_leftResolver());
			m_CustomValidResolver.Add("sd_margin_right", m_CustomValidResolver["sd_border_width"]);
			m_AfterSetHandlersResolver.Add("sd_margin_right", m_AfterSetHandlersResolver["sd_border_width"]);
			m_CustomVisibleResolver.Add("sd_margin_right", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("sd_margin_right", new  AttributeSDClassThemeStylesd_margin_rightResolver());
			m_CustomValidResolver.Add("sd_margin_top", m_CustomValidResolver["sd_border_width"]);
			m_AfterSetHandlersResolver.Add("sd_margin_top", m_AfterSetHandlersResolver["sd_border_width"]);
			m_CustomVisibleResolver.Add("sd_margin_top", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("sd_margin_top", new  AttributeSDClassThemeStylesd_margin_topResolver());
			// The color and image properties from here to highlighted_color have basic resolvers
			// only, so no custom default, validity, visibility or after-set entry is added for
			// them.
			m_BasicResolvers.Add("background_color", new  AttributeSDClassThemeStylebackground_colorResolver());
			m_BasicResolvers.Add("highlighted_background_color", new  AttributeSDClassThemeStylehighlighted_background_colorResolver());
			m_BasicResolvers.Add("background_image", new  AttributeSDClassThemeStylebackground_imageResolver());
			m_BasicResolvers.Add("sd_highlighted_image", new  AttributeSDClassThemeStylesd_highlighted_imageResolver());
			m_BasicResolvers.Add("color", new  AttributeSDClassThemeStylecolorResolver());
			m_BasicResolvers.Add("highlighted_color", new  AttributeSDClassThemeStylehighlighted_colorResolver());
			// sd_font reads its after-set handler from the sd_margin entry, so the composite
			// handler added above must come before this line. Its default comes from
			// SDFontDefaultResolver.
			m_AfterSetHandlersResolver.Add("sd_font", m_AfterSetHandlersResolver["sd_margin"]);
			m_CustomDefaultResolver.Add("sd_font", new SDFontDefaultResolver());
			m_BasicResolvers.Add("sd_font", new  AttributeSDClassThemeStylesd_fontResolver());
			// sd_font_family, sd_font_weight, sd_font_style and sd_font_category only get the
			// shared visibility resolver. sd_font_size also gets the length validator and handler.
			m_CustomVisibleResolver.Add("sd_font_family", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("sd_font_family", new  AttributeSDClassThemeStylesd_font_familyResolver());
			m_CustomValidResolver.Add("sd_font_size", m_CustomValidResolver["sd_border_width"]);
			m_AfterSetHandlersResolver.Add("sd_font_size", m_AfterSetHandlersResolver["sd_border_width"]);
			m_CustomVisibleResolver.Add("sd_font_size", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("sd_font_size", new  AttributeSDClassThemeStylesd_font_sizeResolver());
			m_CustomVisibleResolver.Add("sd_font_weight", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("sd_font_weight", new  AttributeSDClassThemeStylesd_font_weightResolver());
			m_CustomVisibleResolver.Add("sd_font_style", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("sd_font_style", new  AttributeSDClassThemeStylesd_font_styleResolver());
			m_CustomVisibleResolver.Add("sd_font_category", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("sd_font_category", new  AttributeSDClassThemeStylesd_font_categoryResolver());
			m_BasicResolvers.Add("customCssProperties", new  AttributeSDClassThemeStylecustomCssPropertiesResolver());
			// ThemeLabelClassReference takes its default from SDLabelClassResolver, and its basic
			// resolver is added separately.
			m_CustomDefaultResolver.Add("ThemeLabelClassReference", new SDLabelClassResolver());
			m_BasicResolvers.Add("ThemeLabelClassReference", new  AttributeSDClassThemeStyleThemeLabelClassReferenceResolver());
			// The label width counts as a length like the border and spacing values, but it gets
			// no visibility entry. The two alignment properties after it have basic resolvers
			// only.
			m_CustomValidResolver.Add("SDThemeLabelWidth", m_CustomValidResolver["sd_border_width"]);
			m_AfterSetHandlersResolver.Add("SDThemeLabelWidth", m_AfterSetHandlersResolver["sd_border_width"]);
			m_BasicResolvers.Add("SDThemeLabelWidth", new  AttributeSDClassThemeStyleSDThemeLabelWidthResolver());
			m_BasicResolvers.Add("SDThemeLabelHorizontalAlignment", new  AttributeSDClassThemeStyleSDThemeLabelHorizontalAlignmentResolver());
			m_BasicResolvers.Add("SDThemeLabelVerticalAlignment", new  AttributeSDClassThemeStyleSDThemeLabelVerticalAlignmentResolver());
			// sd_padding mirrors sd_margin: the shared composite after-set handler plus a
			// padding-specific multi-value default resolver.
			m_AfterSetHandlersResolver.Add("sd_padding", m_AfterSetHandlersResolver["sd_margin"]);
			m_CustomDefaultResolver.Add("sd_padding", new SDMultiplePaddingDefaultResolver());
			m_BasicResolvers.Add("sd_padding", new  AttributeSDClassThemeStylesd_paddingResolver());
			// The padding sides repeat the margin-side pattern: shared length validator, shared
			// length after-set handler and shared debug visibility resolver.
			m_CustomValidResolver.Add("sd_padding_bottom", m_CustomValidResolver["sd_border_width"]);
			m_AfterSetHandlersResolver.Add("sd_padding_bottom", m_AfterSetHandlersResolver["sd_border_width"]);
			m_CustomVisibleResolver.Add("sd_padding_bottom", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("sd_padding_bottom", new  AttributeSDClassThemeStylesd_padding_bottomResolver());
			m_CustomValidResolver.Add("sd_padding_left", m_CustomValidResolver["sd_border_width"]);
			m_AfterSetHandlersResolver.Add("sd_padding_left", m_AfterSetHandlersResolver["sd_border_width"]);
			m_CustomVisibleResolver.Add("sd_padding_left", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("sd_padding_left", new  AttributeSDClassThemeStylesd_padding_leftResolver());
			m_CustomValidResolver.Add("sd_padding_right", m_CustomValidResolver["sd_border_width"]);
			m_AfterSetHandlersResolver.Add("sd_padding_right", m_AfterSetHandlersResolver["sd_border_width"]);
			m_CustomVisibleResolver.Add("sd_padding_right", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("sd_padding_right", new  AttributeSDClassThemeStylesd_padding_rightResolver());
			m_CustomValidResolver.Add("sd_padding_top", m_CustomValidResolver["sd_border_width"]);
			m_AfterSetHandlersResolver.Add("sd_padding_top", m_AfterSetHandlersResolver["sd_border_width"]);
			m_CustomVisibleResolver.Add("sd_padding_top", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("sd_padding_top", new  AttributeSDClassThemeStylesd_padding_topResolver());
			// The four drag-related class references have basic resolvers only. Their keys are
			// matched exactly as written, so they must stay in step with the names the callers
			// look up.
			m_BasicResolvers.Add("SDStartDraggingClassReference", new  AttributeSDClassThemeStyleSDStartDraggingClassReferenceResolver());
			m_BasicResolvers.Add("SDAccetpDragClassReference", new  AttributeSDClassThemeStyleSDAccetpDragClassReferenceResolver());
			m_BasicResolvers.Add("SDNoAccetpDragClassReference", new  AttributeSDClassThemeStyleSDNoAccetpDragClassReferenceResolver());
			m_BasicResolvers.Add("SDDragOverClassReference", new  AttributeSDClassThemeStyleSDDragOverClassReferenceResolver());
            // The context resolver is set last, after all the tables are filled, and it is a plain
            // ContextResolverBase with no custom logic for this factory.
            m_ContextResolver = new ContextResolverBase();
		}
	}
}
