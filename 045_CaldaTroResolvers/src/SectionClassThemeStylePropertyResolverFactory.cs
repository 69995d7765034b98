/*
 * Builds the per-property resolver tables that drive how each theme-style property of a section
 * class is read, defaulted, validated, shown and post-processed when it is set. The single
 * constructor fills five keyed maps inherited from ResolverFactoryBase and then sets a context
 * resolver. Almost every property key gets one specific basic resolver, plus optional custom
 * default, valid, visible, read-only or after-set entries. Many keys share one resolver object by
 * reading back an entry registered earlier, so each source key must be added before any line that
 * indexes it.
 */
using Jalnora.Architecture.Common.Resolvers;
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;
using CaldaTro.Common.Resolvers.Handlers;

namespace CaldaTro.Resolvers
{
    /// <summary>
    /// Sealed factory whose state lives entirely in the inherited maps. Nothing here changes after
    /// construction, so one instance describes a fixed property layout.
    /// </summary>
    public sealed class SectionClassThemeStylePropertyResolverFactory : ResolverFactoryBase
    {
		/// <summary>
		/// Each Add pairs a property key with a resolver in one map. A key can appear in several
		/// maps at once, for example border_width has valid, after-set, default and basic entries.
		/// </summary>
		public SectionClassThemeStylePropertyResolverFactory ()
			: base()
		{
			//In order to make the properties grid work in code behind, the order matters!
			this.m_BasicResolvers.Add("ThemeStyleName", new SectionClassThemeStyleThemeStyleNameResolver());
			// ThemeStyleName is the only key here given a custom read-only resolver and the
			// ThemeStyleNameAfterSetValueHandler. Renaming logic therefore attaches to this key
			// alone.
			this.m_CustomReadOnlyResolver.Add("ThemeStyleName", new ThemeStyleNameReadOnlyResolver());
			this.m_AfterSetHandlersResolver.Add("ThemeStyleName", new ThemeStyleNameAfterSetValueHandler());
			// The description falls back to ObjectDescriptionResolver for its default, while the
			// value itself comes from the section-class basic resolver on the next line.
			this.m_CustomDefaultResolver.Add("ThemeStyleDescription", new ObjectDescriptionResolver());
			this.m_BasicResolvers.Add("ThemeStyleDescription", new SectionClassThemeStyleThemeStyleDescriptionResolver());
			// This IsDebugVisibleResolver instance is the shared visibility source. Every later
			// line that reads m_CustomVisibleResolver["ThemeStyleCanRename"] gets this same
			// object, so this line must stay ahead of all of them.
			this.m_CustomVisibleResolver.Add("ThemeStyleCanRename", new IsDebugVisibleResolver());
			this.m_BasicResolvers.Add("ThemeStyleCanRename", new SectionClassThemeStyleThemeStyleCanRenameResolver());
			// Reuses the ThemeStyleCanRename visibility resolver by reference rather than creating
			// a new one, so ResponsiveRuleId follows the same visibility rule.
			this.m_CustomVisibleResolver.Add("ResponsiveRuleId", this.m_CustomVisibleResolver["ThemeStyleCanRename"]);
			this.m_BasicResolvers.Add("ResponsiveRuleId", new SectionClassThemeStyleResponsiveRuleIdResolver());
			// ThemeStyleExternalClass has its own visibility resolver type instead of the shared
			// one used by most sub-properties.
			this.m_CustomVisibleResolver.Add("ThemeStyleExternalClass", new ThemeStyleExternalClassVisibleResolver());
			this.m_BasicResolvers.Add("ThemeStyleExternalClass", new SectionClassThemeStyleThemeStyleExternalClassResolver());
			// Background keys and border_bottom get only a basic resolver here, with no custom
			// default, valid, visible or after-set entry.
			this.m_BasicResolvers.Add("background_attachment", new SectionClassThemeStylebackground_attachmentResolver());
			this.m_BasicResolvers.Add("background_color", new SectionClassThemeStylebackground_colorResolver());
			this.m_BasicResolvers.Add("background_image", new SectionClassThemeStylebackground_imageResolver());
			this.m_BasicResolvers.Add("background_position", new SectionClassThemeStylebackground_positionResolver());
			this.m_BasicResolvers.Add("background_repeat", new SectionClassThemeStylebackground_repeatResolver());
			this.m_BasicResolvers.Add("border_bottom", new SectionClassThemeStyleborder_bottomResolver());
			// border_color is the source of the CompositeTypeAfterSetValueHandler. border_radius,
			// box_shadow, margin, padding, font and text_shadow all read this handler back by this
			// key. Each of those composite keys also gets its own custom default resolver, for
			// example MultipleColorDefaultResolver here.
			this.m_AfterSetHandlersResolver.Add("border_color", new CompositeTypeAfterSetValueHandler());
			this.m_CustomDefaultResolver.Add("border_color", new MultipleColorDefaultResolver());
			this.m_BasicResolvers.Add("border_color", new SectionClassThemeStyleborder_colorResolver());
			// The four per-side border colors share the ThemeStyleCanRename visibility resolver.
			// The combined border_color key above has no visibility entry.
			this.m_CustomVisibleResolver.Add("border_bottom_color", this.m_CustomVisibleResolver["ThemeStyleCanRename"]);
			this.m_BasicResolvers.Add("border_bottom_color", new SectionClassThemeStyleborder_bottom_colorResolver());
			this.m_CustomVisibleResolver.Add("border_left_color", this.m_CustomVisibleResolver["ThemeStyleCanRename"]);
			this.m_BasicResolvers.Add("border_left_color", new SectionClassThemeStyleborder_left_colorResolver());
			this.m_CustomVisibleResolver.Add("border_right_color", this.m_CustomVisibleResolver["ThemeStyleCanRename"]);
			this.m_BasicResolvers.Add("border_right_color", new SectionClassThemeStyleborder_right_colorResolver());
			this.m_CustomVisibleResolver.Add("border_top_color", this.m_CustomVisibleResolver["ThemeStyleCanRename"]);
			this.m_BasicResolvers.Add("border_top_color", new SectionClassThemeStyleborder_top_colorResolver());
			this.m_BasicResolvers.Add("border_left", new SectionClassThemeStyleborder_leftResolver());
			this.m_BasicResolvers.Add("border_right", new SectionClassThemeStyleborder_rightResolver());
			// border_style gets a custom default resolver but no validation or after-set handling,
			// unlike border_width below.
			this.m_CustomDefaultResolver.Add("border_style", new BorderStyleDefaultResolver());
			this.m_BasicResolvers.Add("border_style", new SectionClassThemeStyleborder_styleResolver());
			this.m_BasicResolvers.Add("border_top", new SectionClassThemeStyleborder_topResolver());
			// border_width is the source of both the LengthPropertyValidResolver and the
			// LengthPropertyAfterSetValueHandler. Corners, shadow offsets, padding sides,
			// font_size, letter_spacing, text_indent, word_spacing and blur values reuse both by
			// indexing this key.
			this.m_CustomValidResolver.Add("border_width", new LengthPropertyValidResolver());
			this.m_AfterSetHandlersResolver.Add("border_width", new LengthPropertyAfterSetValueHandler());
			this.m_CustomDefaultResolver.Add("border_width", new BorderWidthDefaultResolver());
			this.m_BasicResolvers.Add("border_width", new SectionClassThemeStyleborder_widthResolver());
			// border_radius is treated as a composite: it uses the border_color after-set handler
			// plus a BorderRadiusDefaultResolver for its default.
			this.m_AfterSetHandlersResolver.Add("border_radius", this.m_AfterSetHandlersResolver["border_color"]);
			this.m_CustomDefaultResolver.Add("border_radius", new BorderRadiusDefaultResolver());
			this.m_BasicResolvers.Add("border_radius", new SectionClassThemeStyleborder_radiusResolver());
			// Each corner radius copies three entries from earlier keys: the length validation and
			// length after-set handler from border_width, and visibility from ThemeStyleCanRename.
			// The other three corners below repeat this pattern.
			this.m_CustomValidResolver.Add("border_top_left_radius", this.m_CustomValidResolver["border_width"]);
			this.m_AfterSetHandlersResolver.Add("border_top_left_radius", this.m_AfterSetHandlersResolver["border_width"]);
			this.m_CustomVisibleResolver.Add("border_top_left_radius", this.m_CustomVisibleResolver["ThemeStyleCanRename"]);
			this.m_BasicResolvers.Add("border_top_left_radius", new SectionClassThemeStyleborder_top_left_radiusResolver());
			this.m_CustomValidResolver.Add("border_top_right_radius", this.m_CustomValidResolver["border_width"]);
			this.m_AfterSetHandlersResolver.Add("border_top_right_radius", this.m_AfterSetHandlersResolver["border_width"]);
			this.m_CustomVisibleResolver.Add("border_top_right_radius", this.m_CustomVisibleResolver["ThemeStyleCanRename"]);
			this.m_BasicResolvers.Add("border_top_right_radius", new SectionClassThemeStyleborder_top_right_radiusResolver());
			this.m_CustomValidResolver.Add("border_bottom_right_radius", this.m_CustomValidResolver["border_width"]);
			this.m_AfterSetHandlersResolver.Add("border_bottom_right_radius", this.m_AfterSetHandlersResolver["border_width"]);
			this.m_CustomVisibleResolver.Add("border_bottom_right_radius", this.m_CustomVisibleResolver["ThemeStyleCanRename"]);
			this.m_BasicResolvers.Add("border_bottom_right_radius", new SectionClassThemeStyleborder_bottom_right_radiusResolver());
			this.m_CustomValidResolver.Add("border_bottom_left_radius", this.m_CustomValidResolver["border_width"]);
			this.m_AfterSetHandlersResolver.Add("border_bottom_left_radius", this.m_AfterSetHandlersResolver["border_width"]);
			this.m_CustomVisibleResolver.Add("border_bottom_left_radius", this.m_CustomVisibleResolver["ThemeStyleCanRename"]);
			this.m_BasicResolvers.Add("border_bottom_left_radius", new SectionClassThemeStyleborder_bottom_left_radiusResolver());
			// bottom is the source of a second validation kind, AutoLengthPropertyValidResolver.
			// It is paired with the border_width length after-set handler. left, right, top,
			// height, width and the margin sides read this validator back by the key "bottom".
			this.m_CustomValidResolver.Add("bottom", new AutoLengthPropertyValidResolver());
			this.m_AfterSetHandlersResolver.Add("bottom", this.m_AfterSetHandlersResolver["border_width"]);
			this.m_BasicResolvers.Add("bottom", new SectionClassThemeStylebottomResolver());
			// box_sizing has only a basic resolver.
			this.m_BasicResolvers.Add("box_sizing", new SectionClassThemeStylebox_sizingResolver());
			// box_shadow follows the composite pattern: the border_color after-set handler plus
			// its own MultipleBoxShadowDefaultResolver.
			this.m_AfterSetHandlersResolver.Add("box_shadow", this.m_AfterSetHandlersResolver["border_color"]);
			this.m_CustomDefaultResolver.Add("box_shadow", new MultipleBoxShadowDefaultResolver());
			this.m_BasicResolvers.Add("box_shadow", new SectionClassThemeStylebox_shadowResolver());
			// The horizontal offset, vertical offset, blur and spread parts of box_shadow are
			// length-validated via border_width and hidden or shown through the
			// ThemeStyleCanRename resolver. The color and inset parts below get only the
			// visibility entry.
			this.m_CustomValidResolver.Add("h_boxshadow", this.m_CustomValidResolver["border_width"]);
			this.m_AfterSetHandlersResolver.Add("h_boxshadow", this.m_AfterSetHandlersResolver["border_width"]);
			this.m_CustomVisibleResolver.Add("h_boxshadow", this.m_CustomVisibleResolver["ThemeStyleCanRename"]);
			this.m_BasicResolvers.Add("h_boxshadow", new SectionClassThemeStyleh_boxshadowResolver());
			this.m_CustomValidResolver.Add("v_boxshadow", this.m_CustomValidResolver["border_width"]);
			this.m_AfterSetHandlersResolver.Add("v_boxshadow", this.m_AfterSetHandlersResolver["border_width"]);
			this.m_CustomVisibleResolver.Add("v_boxshadow", this.m_CustomVisibleResolver["ThemeStyleCanRename"]);
			this.m_BasicResolvers.Add("v_boxshadow", new SectionClassThemeStylev_boxshadowResolver());
			this.m_CustomValidResolver.Add("boxblur", this.m_CustomValidResolver["border_width"]);
			this.m_AfterSetHandlersResolver.Add("boxblur", this.m_AfterSetHandlersResolver["border_width"]);
			this.m_CustomVisibleResolver.Add("boxblur", this.m_CustomVisibleResolver["ThemeStyleCanRename"]);
			this.m_BasicResolvers.Add("boxblur", new SectionClassThemeStyleboxblurResolver());
			this.m_CustomValidResolver.Add("boxspread", this.m_CustomValidResolver["border_width"]);
			this.m_AfterSetHandlersResolver.Add("boxspread", this.m_AfterSetHandlersResolver["border_width"]);
			this.m_CustomVisibleResolver.Add("boxspread", this.m_CustomVisibleResolver["ThemeStyleCanRename"]);
			this.m_BasicResolvers.Add("boxspread", new SectionClassThemeStyleboxspreadResolver());
			this.m_CustomVisibleResolver.Add("boxshadow_color", this.m_CustomVisibleResolver["ThemeStyleCanRename"]);
			this.m_BasicResolvers.Add("boxshadow_color", new SectionClassThemeStyleboxshadow_colorResolver());
			this.m_CustomVisibleResolver.Add("boxshadow_inset", this.m_CustomVisibleResolver["ThemeStyleCanRename"]);
			this.m_BasicResolvers.Add("boxshadow_inset", new SectionClassThemeStyleboxshadow_insetResolver());
			// clear, float and ime_mode are registered with basic resolvers only.
			this.m_BasicResolvers.Add("clear", new SectionClassThemeStyleclearResolver());
			this.m_BasicResolvers.Add("float", new SectionClassThemeStylefloatResolver());
			this.m_BasicResolvers.Add("ime_mode", new SectionClassThemeStyleime_modeResolver());
			// left uses the auto-length validator registered under bottom, not the plain length
			// one.
			this.m_CustomValidResolver.Add("left", this.m_CustomValidResolver["bottom"]);
			this.m_AfterSetHandlersResolver.Add("left", this.m_AfterSetHandlersResolver["border_width"]);
			this.m_BasicResolvers.Add("left", new SectionClassThemeStyleleftResolver());
			// margin is a composite with MultipleMarginDefaultResolver and the shared composite
			// after-set handler. Here the default is added before the handler, the reverse of
			// border_color.
			this.m_CustomDefaultResolver.Add("margin", new MultipleMarginDefaultResolver());
			this.m_AfterSetHandlersResolver.Add("margin", this.m_AfterSetHandlersResolver["border_color"]);
			this.m_BasicResolvers.Add("margin", new SectionClassThemeStylemarginResolver());
			// Margin sides use the auto-length validator from bottom. The padding sides further
			// down use the plain length validator from border_width, so the two families can
			// accept different values even though both share the same after-set handler.
			this.m_CustomValidResolver.Add("margin_bottom", this.m_CustomValidResolver["bottom"]);
			this.m_AfterSetHandlersResolver.Add("margin_bottom", this.m_AfterSetHandlersResolver["border_width"]);
			this.m_CustomVisibleResolver.Add("margin_bottom", this.m_CustomVisibleResolver["ThemeStyleCanRename"]);
			this.m_BasicResolvers.Add("margin_bottom", new SectionClassThemeStylemargin_bottomResolver());
			this.m_CustomValidResolver.Add("margin_left", this.m_CustomValidResolver["bottom"]);
			this.m_AfterSetHandlersResolver.Add("margin_left", this.m_AfterSetHandlersResolver["border_width"]);
			this.m_CustomVisibleResolver.Add("margin_left", this.m_CustomVisibleResolver["ThemeStyleCanRename"]);
			this.m_BasicResolvers.Add("margin_left", new SectionClassThemeStylemargin_leftResolver());
			this.m_CustomValidResolver.Add("margin_right", this.m_CustomValidResolver["bottom"]);
			this.m_AfterSetHandlersResolver.Add("margin_right", this.m_AfterSetHandlersResolver["border_width"]);
			this.m_CustomVisibleResolver.Add("margin_right", this.m_CustomVisibleResolver["ThemeStyleCanRename"]);
			this.m_BasicResolvers.Add("margin_right", new SectionClassThemeStylemargin_rightResolver());
			this.m_CustomValidResolver.Add("margin_top", this.m_CustomValidResolver["bottom"]);
			this.m_AfterSetHandlersResolver.Add("margin_top", this.m_AfterSetHandlersResolver["border_width"]);
			this.m_CustomVisibleResolver.Add("margin_top", this.m_CustomVisibleResolver["ThemeStyleCanRename"]);
			this.m_BasicResolvers.Add("margin_top", new SectionClassThemeStylemargin_topResolver());
			// overflow gets only a basic resolver.
			this.m_BasicResolvers.Add("overflow", new SectionClassThemeStyleoverflowResolver());
			// padding mirrors margin as a composite, with MultiplePaddingDefaultResolver as its
			// default source.
			this.m_AfterSetHandlersResolver.Add("padding", this.m_AfterSetHandlersResolver["border_color"]);
			this.m_CustomDefaultResolver.Add("padding", new MultiplePaddingDefaultResolver());
			this.m_BasicResolvers.Add("padding", new SectionClassThemeStylepaddingResolver());
			// Each padding side is length-validated through border_width and uses the shared
			// sub-property visibility resolver.
			this.m_CustomValidResolver.Add("padding_bottom", this.m_CustomValidResolver["border_width"]);
			this.m_AfterSetHandlersResolver.Add("padding_bottom", this.m_AfterSetHandlersResolver["border_width"]);
			this.m_CustomVisibleResolver.Add("padding_bottom", this.m_CustomVisibleResolver["ThemeStyleCanRename"]);
			this.m_BasicResolvers.Add("padding_bottom", new SectionClassThemeStylepadding_bottomResolver());
			this.m_CustomValidResolver.Add("padding_left", this.m_CustomValidResolver["border_width"]);
			this.m_AfterSetHandlersResolver.Add("padding_left", this.m_AfterSetHandlersResolver["border_width"]);
			this.m_CustomVisibleResolver.Add("padding_left", this.m_CustomVisibleResolver["ThemeStyleCanRename"]);
			this.m_BasicResolvers.Add("padding_left", new SectionClassThemeStylepadding_leftResolver());
			this.m_CustomValidResolver.Add("padding_right", this.m_CustomValidResolver["border_width"]);
			this.m_AfterSetHandlersResolver.Add("padding_right", this.m_AfterSetHandlersResolver["border_width"]);
			this.m_CustomVisibleResolver.Add("padding_right", this.m_CustomVisibleResolver["ThemeStyleCanRename"]);
			this.m_BasicResolvers.Add("padding_right", new SectionClassThemeStylepadding_rightResolver());
			this.m_CustomValidResolver.Add("padding_top", this.m_CustomValidResolver["border_width"]);
			this.m_AfterSetHandlersResolver.Add("padding_top", this.m_AfterSetHandlersResolver["border_width"]);
			this.m_CustomVisibleResolver.Add("padding_top", this.m_CustomVisibleResolver["ThemeStyleCanRename"]);
			this.m_BasicResolvers.Add("padding_top", new SectionClassThemeStylepadding_topResolver());
			// position and z_index have only basic resolvers. right and top reuse the auto-length
			// validator from bottom and the length after-set handler from border_width.
			this.m_BasicResolvers.Add("position", new SectionClassThemeStylepositionResolver());
			this.m_CustomValidResolver.Add("right", this.m_CustomValidResolver["bottom"]);
			this.m_AfterSetHandlersResolver.Add("right", this.m_AfterSetHandlersResolver["border_width"]);
			this.m_BasicResolvers.Add("right", new SectionClassThemeStylerightResolver());
			this.m_CustomValidResolver.Add("top", this.m_CustomValidResolver["bottom"]);
			this.m_AfterSetHandlersResolver.Add("top", this.m_AfterSetHandlersResolver["border_width"]);
			this.m_BasicResolvers.Add("top", new SectionClassThemeStyletopResolver());
			// z_index and visibility carry no validation or after-set entries.
			this.m_BasicResolvers.Add("z_index", new SectionClassThemeStylez_indexResolver());
			this.m_BasicResolvers.Add("visibility", new SectionClassThemeStylevisibilityResolver());
			// height and width reuse the auto-length validator from bottom.
			this.m_CustomValidResolver.Add("height", this.m_CustomValidResolver["bottom"]);
			this.m_AfterSetHandlersResolver.Add("height", this.m_AfterSetHandlersResolver["border_width"]);
			this.m_BasicResolvers.Add("height", new SectionClassThemeStyleheightResolver());
			// max_height is the source of NoneLengthPropertyValidResolver. max_width reads it back
			// below, so this line must precede that one.
			this.m_CustomValidResolver.Add("max_height", new NoneLengthPropertyValidResolver());
			this.m_AfterSetHandlersResolver.Add("max_height", this.m_AfterSetHandlersResolver["border_width"]);
			this.m_BasicResolvers.Add("max_height", new SectionClassThemeStylemax_heightResolver());
			// min_height is the source of InheritLengthPropertyValidResolver, which min_width
			// reuses further down.
			this.m_CustomValidResolver.Add("min_height", new InheritLengthPropertyValidResolver());
			this.m_AfterSetHandlersResolver.Add("min_height", this.m_AfterSetHandlersResolver["border_width"]);
			this.m_BasicResolvers.Add("min_height", new SectionClassThemeStylemin_heightResolver());
			this.m_CustomValidResolver.Add("width", this.m_CustomValidResolver["bottom"]);
			this.m_AfterSetHandlersResolver.Add("width", this.m_AfterSetHandlersResolver["border_width"]);
			this.m_BasicResolvers.Add("width", new SectionClassThemeStylewidthResolver());
			// max_width shares the max_height validator instance, so both maximum dimensions
			// accept the same value forms.
			this.m_CustomValidResolver.Add("max_width", this.m_CustomValidResolver["max_height"]);
			this.m_AfterSetHandlersResolver.Add("max_width", this.m_AfterSetHandlersResolver["border_width"]);
			this.m_BasicResolvers.Add("max_width", new SectionClassThemeStylemax_widthResolver());
			// min_width shares the min_height validator instance.
			this.m_CustomValidResolver.Add("min_width", this.m_CustomValidResolver["min_height"]);
			this.m_AfterSetHandlersResolver.Add("min_width", this.m_AfterSetHandlersResolver["border_width"]);
			this.m_BasicResolvers.Add("min_width", new SectionClassThemeStylemin_widthResolver());
			// display and the list_style keys get only basic resolvers.
			this.m_BasicResolvers.Add("display", new SectionClassThemeStyledisplayResolver());
			this.m_BasicResolvers.Add("list_style_image", new SectionClassThemeStylelist_style_imageResolver());
			this.m_BasicResolvers.Add("list_style_position", new SectionClassThemeStylelist_style_positionResolver());
			this.m_BasicResolvers.Add("list_style_type", new SectionClassThemeStylelist_style_typeResolver());
			this.m_BasicResolvers.Add("white_space", new SectionClassThemeStylewhite_spaceResolver());
			// _moz_box_sizing is registered under that exact key next to box_sizing. Each key has
			// its own basic resolver.
			this.m_BasicResolvers.Add("_moz_box_sizing", new SectionClassThemeStyle_moz_box_sizingResolver());
			this.m_BasicResolvers.Add("cursor", new SectionClassThemeStylecursorResolver());
			// font is a composite with ThemeFontDefaultResolver and the border_color after-set
			// handler. Its parts below use the shared visibility resolver.
			this.m_AfterSetHandlersResolver.Add("font", this.m_AfterSetHandlersResolver["border_color"]);
			this.m_CustomDefaultResolver.Add("font", new ThemeFontDefaultResolver());
			this.m_BasicResolvers.Add("font", new SectionClassThemeStylefontResolver());
			// font_family gets visibility only. font_size, next, additionally gets length
			// validation and the length after-set handler from border_width.
			this.m_CustomVisibleResolver.Add("font_family", this.m_CustomVisibleResolver["ThemeStyleCanRename"]);
			this.m_BasicResolvers.Add("font_family", new SectionClassThemeStylefont_familyResolver());
			this.m_CustomValidResolver.Add("font_size", this.m_CustomValidResolver["border_width"]);
			this.m_AfterSetHandlersResolver.Add("font_size", this.m_AfterSetHandlersResolver["border_width"]);
			this.m_CustomVisibleResolver.Add("font_size", this.m_CustomVisibleResolver["ThemeStyleCanRename"]);
			this.m_BasicResolvers.Add("font_size", new SectionClassThemeStylefont_sizeResolver());
			this.m_CustomVisibleResolver.Add("font_style", this.m_CustomVisibleResolver["ThemeStyleCanRename"]);
			this.m_BasicResolvers.Add("font_style", new SectionClassThemeStylefont_styleResolver());
			this.m_CustomVisibleResolver.Add("font_variant", this.m_CustomVisibleResolver["ThemeStyleCanRename"]);
			this.m_BasicResolvers.Add("font_variant", new SectionClassThemeStylefont_variantResolver());
			this.m_CustomVisibleResolver.Add("font_weight", this.m_CustomVisibleResolver["ThemeStyleCanRename"]);
			this.m_BasicResolvers.Add("font_weight", new SectionClassThemeStylefont_weightResolver());
			this.m_CustomVisibleResolver.Add("text_decoration", this.m_CustomVisibleResolver["ThemeStyleCanRename"]);
			this.m_BasicResolvers.Add("text_decoration", new SectionClassThemeStyletext_decorationResolver());
			// color has only a basic resolver, with no visibility entry, unlike the color parts of
			// composites.
			this.m_BasicResolvers.Add("color", new SectionClassThemeStylecolorResolver());
			// letter_spacing, text_indent and word_spacing are length-validated through
			// border_width but have no visibility entry, unlike font_size.
			this.m_CustomValidResolver.Add("letter_spacing", this.m_CustomValidResolver["border_width"]);
			this.m_AfterSetHandlersResolver.Add("letter_spacing", this.m_AfterSetHandlersResolver["border_width"]);
			this.m_BasicResolvers.Add("letter_spacing", new SectionClassThemeStyleletter_spacingResolver());
			// text_align, text_transform and vertical_align carry only basic resolvers.
			this.m_BasicResolvers.Add("text_align", new SectionClassThemeStyletext_alignResolver());
			this.m_CustomValidResolver.Add("text_indent", this.m_CustomValidResolver["border_width"]);
			this.m_AfterSetHandlersResolver.Add("text_indent", this.m_AfterSetHandlersResolver["border_width"]);
			this.m_BasicResolvers.Add("text_indent", new SectionClassThemeStyletext_indentResolver());
			this.m_BasicResolvers.Add("text_transform", new SectionClassThemeStyletext_transformResolver());
			this.m_BasicResolvers.Add("vertical_align", new SectionClassThemeStylevertical_alignResolver());
			this.m_CustomValidResolver.Add("word_spacing", this.m_CustomValidResolver["border_width"]);
			this.m_AfterSetHandlersResolver.Add("word_spacing", this.m_AfterSetHandlersResolver["border_width"]);
			this.m_BasicResolvers.Add("word_spacing", new SectionClassThemeStyleword_spacingResolver());
			// text_overflow has only a basic resolver.
			this.m_BasicResolvers.Add("text_overflow", new SectionClassThemeStyletext_overflowResolver());
			// text_shadow is the last composite. It gets MultipleShadowDefaultResolver and the
			// border_color after-set handler.
			this.m_AfterSetHandlersResolver.Add("text_shadow", this.m_AfterSetHandlersResolver["border_color"]);
			this.m_CustomDefaultResolver.Add("text_shadow", new MultipleShadowDefaultResolver());
			this.m_BasicResolvers.Add("text_shadow", new SectionClassThemeStyletext_shadowResolver());
			// text_shadow parts mirror the box_shadow parts. The offsets and blur get length
			// validation, the after-set handler and visibility, while shadow_color gets visibility
			// only.
			this.m_CustomValidResolver.Add("h_shadow", this.m_CustomValidResolver["border_width"]);
			this.m_AfterSetHandlersResolver.Add("h_shadow", this.m_AfterSetHandlersResolver["border_width"]);
			this.m_CustomVisibleResolver.Add("h_shadow", this.m_CustomVisibleResolver["ThemeStyleCanRename"]);
			this.m_BasicResolvers.Add("h_shadow", new SectionClassThemeStyleh_shadowResolver());
			this.m_CustomValidResolver.Add("v_shadow", this.m_CustomValidResolver["border_width"]);
			this.m_AfterSetHandlersResolver.Add("v_shadow", this.m_AfterSetHandlersResolver["border_width"]);
			this.m_CustomVisibleResolver.Add("v_shadow", this.m_CustomVisibleResolver["ThemeStyleCanRename"]);
			this.m_BasicResolvers.Add("v_shadow", new SectionClassThemeStylev_shadowResolver());
			this.m_CustomValidResolver.Add("blur", this.m_CustomValidResolver["border_width"]);
			this.m_AfterSetHandlersResolver.Add("blur", this.m_AfterSetHandlersResolver["border_width"]);
			this.m_CustomVisibleResolver.Add("blur", this.m_CustomVisibleResolver["ThemeStyleCanRename"]);
			this.m_BasicResolvers.Add("blur", new SectionClassThemeStyleblurResolver());
			this.m_CustomVisibleResolver.Add("shadow_color", this.m_CustomVisibleResolver["ThemeStyleCanRename"]);
			this.m_BasicResolvers.Add("shadow_color", new SectionClassThemeStyleshadow_colorResolver());
			// customCssProperties is registered with only a basic resolver and no validation,
			// default or visibility entry.
			this.m_BasicResolvers.Add("customCssProperties", new SectionClassThemeStylecustomCssPropertiesResolver());
			// The context resolver is assigned last, as a plain ContextResolverBase, after all the
			// keyed maps are filled.
			this.m_ContextResolver = new ContextResolverBase();
		}
    }
}
