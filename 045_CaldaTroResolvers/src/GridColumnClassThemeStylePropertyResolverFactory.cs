/*
 * Registers, per style property name, the resolver and handler objects that describe how one grid
 * column class theme style behaves. The class has a single constructor that fills six maps
 * inherited from ResolverFactoryBase: basic resolvers, read-only, after-set handlers, defaults,
 * visibility and validity. Many keys reuse an object that was registered earlier under another
 * key, fetched back through the map's indexer. Because of this, the order of registration matters:
 * a key must be added before any line that reads it back. The context resolver is assigned last,
 * once all property maps are filled.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common;
using CaldaTro.Common.Resolvers;
using CaldaTro.Common.Resolvers.Handlers;

namespace CaldaTro.Resolvers
{
	/// <summary>
	/// Sealed and made only of configuration: every entry comes from the constructor below, and no
	/// members of its own are declared here.
	/// </summary>
	public sealed class GridColumnClassThemeStylePropertyResolverFactory : ResolverFactoryBase
	{
		/// <summary>
		/// A key appears in a map only when it needs that aspect, so most keys have a basic
		/// resolver and only some have entries in the other maps. Each shared object is read back
		/// from a map right after it is added. For example, "margin_top" ends up with the
		/// visibility object from the ThemeStyleCanRename line, the validator and after-set handler
		/// created for "bottom", and its own basic resolver.
		/// </summary>
		public GridColumnClassThemeStylePropertyResolverFactory()
		{
			// ThemeStyleName is the only key with a read-only resolver. It also has its own
			// after-set handler, which is not shared with any other key.
			m_BasicResolvers.Add("ThemeStyleName", new GridColumnClassThemeStyleThemeStyleNameResolver());
			m_CustomReadOnlyResolver.Add("ThemeStyleName", new ThemeStyleNameReadOnlyResolver());
			m_AfterSetHandlersResolver.Add("ThemeStyleName", new ThemeStyleNameAfterSetValueHandler());
			// The default for ThemeStyleDescription comes from a resolver in another namespace,
			// fully qualified here, rather than from this library's resolvers.
			m_CustomDefaultResolver.Add("ThemeStyleDescription", new Jalnora.Architecture.Common.Resolvers.ObjectDescriptionResolver());
			m_BasicResolvers.Add("ThemeStyleDescription", new GridColumnClassThemeStyleThemeStyleDescriptionResolver());
			// This IsDebugVisibleResolver instance is created once and reused as the visibility
			// entry for ResponsiveRuleId and for the sub-values of the composite properties, such
			// as the box-shadow, margin and padding parts.
			m_CustomVisibleResolver.Add("ThemeStyleCanRename", new IsDebugVisibleResolver());
			m_BasicResolvers.Add("ThemeStyleCanRename", new GridColumnClassThemeStyleThemeStyleCanRenameResolver());
			// First reuse of the shared visibility object. The indexer read works only because
			// ThemeStyleCanRename was added to the visibility map above, so moving that line below
			// this one would break the lookup.
			m_CustomVisibleResolver.Add("ResponsiveRuleId", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("ResponsiveRuleId", new GridColumnClassThemeStyleResponsiveRuleIdResolver());
			// ThemeStyleExternalClass gets its own visibility resolver instead of the shared one
			// from ThemeStyleCanRename.
			m_CustomVisibleResolver.Add("ThemeStyleExternalClass", new ThemeStyleExternalClassVisibleResolver());
			m_BasicResolvers.Add("ThemeStyleExternalClass", new GridColumnClassThemeStyleThemeStyleExternalClassResolver());
			// The background and border side keys that follow are registered only in the basic
			// map, so the other maps hold no entry for them.
			m_BasicResolvers.Add("background_attachment", new GridColumnClassThemeStylebackground_attachmentResolver());
			m_BasicResolvers.Add("background_color", new GridColumnClassThemeStylebackground_colorResolver());
			m_BasicResolvers.Add("background_position", new GridColumnClassThemeStylebackground_positionResolver());
			m_BasicResolvers.Add("background_repeat", new GridColumnClassThemeStylebackground_repeatResolver());
			m_BasicResolvers.Add("border_bottom", new GridColumnClassThemeStyleborder_bottomResolver());
			m_BasicResolvers.Add("border_left", new GridColumnClassThemeStyleborder_leftResolver());
			m_BasicResolvers.Add("border_right", new GridColumnClassThemeStyleborder_rightResolver());
			m_BasicResolvers.Add("border_top", new GridColumnClassThemeStyleborder_topResolver());
			// The validator and after-set handler created for "bottom" are reused by left, right,
			// top, height, width and the four margin sides. Any new key that reads them back must
			// come after these two lines.
			m_CustomValidResolver.Add("bottom", new AutoLengthPropertyValidResolver());
			m_AfterSetHandlersResolver.Add("bottom", new LengthPropertyAfterSetValueHandler());
			m_BasicResolvers.Add("bottom", new GridColumnClassThemeStylebottomResolver());
			m_BasicResolvers.Add("box_sizing", new GridColumnClassThemeStylebox_sizingResolver());
			// This CompositeTypeAfterSetValueHandler instance is later reused by margin, padding,
			// border_color, border_radius, lines_font, title_font and text_shadow. Each of those
			// keys also gets its own default resolver, as box_shadow does on the next line.
			m_AfterSetHandlersResolver.Add("box_shadow", new CompositeTypeAfterSetValueHandler());
			m_CustomDefaultResolver.Add("box_shadow", new MultipleBoxShadowDefaultResolver());
			m_BasicResolvers.Add("box_shadow", new GridColumnClassThemeStylebox_shadowResolver());
			// The LengthPropertyValidResolver created here becomes the validator for most plain
			// length values: box-shadow offsets, padding sides, border width and corner radii,
			// font sizes, spacing, indent and the text-shadow parts. The after-set handler is
			// taken from "bottom", so these keys pair a different validator with the same handler
			// that "bottom" uses.
			m_CustomValidResolver.Add("h_boxshadow", new LengthPropertyValidResolver());
			m_AfterSetHandlersResolver.Add("h_boxshadow", m_AfterSetHandlersResolver["bottom"]);
			m_CustomVisibleResolver.Add("h_boxshadow", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("h_boxshadow", new GridColumnClassThemeStyleh_boxshadowResolver());
			// v_boxshadow, boxblur and boxspread repeat the same three shared objects as
			// h_boxshadow: its validator, bottom's after-set handler and the shared visibility
			// object.
			m_CustomValidResolver.Add("v_boxshadow", m_CustomValidResolver["h_boxshadow"]);
			m_AfterSetHandlersResolver.Add("v_boxshadow", m_AfterSetHandlersResolver["bottom"]);
			m_CustomVisibleResolver.Add("v_boxshadow", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("v_boxshadow", new GridColumnClassThemeStylev_boxshadowResolver());
			m_CustomValidResolver.Add("boxblur", m_CustomValidResolver["h_boxshadow"]);
			m_AfterSetHandlersResolver.Add("boxblur", m_AfterSetHandlersResolver["bottom"]);
			m_CustomVisibleResolver.Add("boxblur", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("boxblur", new GridColumnClassThemeStyleboxblurResolver());
			m_CustomValidResolver.Add("boxspread", m_CustomValidResolver["h_boxshadow"]);
			m_AfterSetHandlersResolver.Add("boxspread", m_AfterSetHandlersResolver["bottom"]);
			m_CustomVisibleResolver.Add("boxspread", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("boxspread", new GridColumnClassThemeStyleboxspreadResolver());
			// The colour and inset parts of the box shadow get only the shared visibility object
			// and a basic resolver, with no validator or after-set handler.
			m_CustomVisibleResolver.Add("boxshadow_color", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("boxshadow_color", new GridColumnClassThemeStyleboxshadow_colorResolver());
			m_CustomVisibleResolver.Add("boxshadow_inset", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("boxshadow_inset", new GridColumnClassThemeStyleboxshadow_insetResolver());
			m_BasicResolvers.Add("clear", new GridColumnClassThemeStyleclearResolver());
			m_BasicResolvers.Add("float", new GridColumnClassThemeStylefloatResolver());
			m_BasicResolvers.Add("ime_mode", new GridColumnClassThemeStyleime_modeResolver());
			// left, like right and top, reuses bottom's validator and handler but has no
			// visibility entry, unlike the margin sides.
			m_CustomValidResolver.Add("left", m_CustomValidResolver["bottom"]);
			m_AfterSetHandlersResolver.Add("left", m_AfterSetHandlersResolver["bottom"]);
			m_BasicResolvers.Add("left", new GridColumnClassThemeStyleleftResolver());
			// margin follows the composite pattern: its own MultipleMarginDefaultResolver plus the
			// composite after-set handler read back from box_shadow.
			m_CustomDefaultResolver.Add("margin", new MultipleMarginDefaultResolver());
			m_AfterSetHandlersResolver.Add("margin", m_AfterSetHandlersResolver["box_shadow"]);
			m_BasicResolvers.Add("margin", new GridColumnClassThemeStylemarginResolver());
			// Margin sides use the validator from "bottom", while the padding sides further down
			// use the one from h_boxshadow. Changing which key a side reads from changes its
			// validation.
			m_CustomValidResolver.Add("margin_bottom", m_CustomValidResolver["bottom"]);
			m_AfterSetHandlersResolver.Add("margin_bottom", m_AfterSetHandlersResolver["bottom"]);
			m_CustomVisibleResolver.Add("margin_bottom", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("margin_bottom", new GridColumnClassThemeStylemargin_bottomResolver());
			m_CustomValidResolver.Add("margin_left", m_CustomValidResolver["bottom"]);
			m_AfterSetHandlersResolver.Add("margin_left", m_AfterSetHandlersResolver["bottom"]);
			m_CustomVisibleResolver.Add("margin_left", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("margin_left", new GridColumnClassThemeStylemargin_leftResolver());
			m_CustomValidResolver.Add("margin_right", m_CustomValidResolver["bottom"]);
			m_AfterSetHandlersResolver.Add("margin_right", m_AfterSetHandlersResolver["bottom"]);
			m_CustomVisibleResolver.Add("margin_right", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("margin_right", new GridColumnClassThemeStylemargin_rightResolver());
			m_CustomValidResolver.Add("margin_top", m_CustomValidResolver["bottom"]);
			m_AfterSetHandlersResolver.Add("margin_top", m_AfterSetHandlersResolver["bottom"]);
			m_CustomVisibleResolver.Add("margin_top", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("margin_top", new GridColumnClassThemeStylemargin_topResolver());
			m_BasicResolvers.Add("overflow", new GridColumnClassThemeStyleoverflowResolver());
			// Here the after-set handler is added before the default, the reverse of margin. Each
			// map is separate, so the order of entries for one key across different maps has no
			// effect; only the key being read back has to exist already.
			m_AfterSetHandlersResolver.Add("padding", m_AfterSetHandlersResolver["box_shadow"]);
			m_CustomDefaultResolver.Add("padding", new MultiplePaddingDefaultResolver());
			m_BasicResolvers.Add("padding", new GridColumnClassThemeStylepaddingResolver());
			// The padding sides take their validator from h_boxshadow, their after-set handler
			// from "bottom" and the shared visibility object.
			m_CustomValidResolver.Add("padding_bottom", m_CustomValidResolver["h_boxshadow"]);
			m_AfterSetHandlersResolver.Add("padding_bottom", m_AfterSetHandlersResolver["bottom"]);
			m_CustomVisibleResolver.Add("padding_bottom", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("padding_bottom", new GridColumnClassThemeStylepadding_bottomResolver());
			m_CustomValidResolver.Add("padding_left", m_CustomValidResolver["h_boxshadow"]);
			m_AfterSetHandlersResolver.Add("padding_left", m_AfterSetHandlersResolver["bottom"]);
			m_CustomVisibleResolver.Add("padding_left", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("padding_left", new GridColumnClassThemeStylepadding_leftResolver());
			m_CustomValidResolver.Add("padding_right", m_CustomValidResolver["h_boxshadow"]);
			m_AfterSetHandlersResolver.Add("padding_right", m_AfterSetHandlersResolver["bottom"]);
			m_CustomVisibleResolver.Add("padding_right", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("padding_right", new GridColumnClassThemeStylepadding_rightResolver());
			m_CustomValidResolver.Add("padding_top", m_CustomValidResolver["h_boxshadow"]);
			m_AfterSetHandlersResolver.Add("padding_top", m_AfterSetHandlersResolver["bottom"]);
			m_CustomVisibleResolver.Add("padding_top", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("padding_top", new GridColumnClassThemeStylepadding_topResolver());
			// position, like the other keys without extra entries further down, is registered only
			// in the basic map.
			m_BasicResolvers.Add("position", new GridColumnClassThemeStylepositionResolver());
			m_CustomValidResolver.Add("right", m_CustomValidResolver["bottom"]);
			m_AfterSetHandlersResolver.Add("right", m_AfterSetHandlersResolver["bottom"]);
			m_BasicResolvers.Add("right", new GridColumnClassThemeStylerightResolver());
			m_CustomValidResolver.Add("top", m_CustomValidResolver["bottom"]);
			m_AfterSetHandlersResolver.Add("top", m_AfterSetHandlersResolver["bottom"]);
			m_BasicResolvers.Add("top", new GridColumnClassThemeStyletopResolver());
			m_BasicResolvers.Add("visibility", new GridColumnClassThemeStylevisibilityResolver());
			m_BasicResolvers.Add("display", new GridColumnClassThemeStyledisplayResolver());
			m_BasicResolvers.Add("list_style_image", new GridColumnClassThemeStylelist_style_imageResolver());
			m_BasicResolvers.Add("list_style_position", new GridColumnClassThemeStylelist_style_positionResolver());
			m_BasicResolvers.Add("list_style_type", new GridColumnClassThemeStylelist_style_typeResolver());
			m_BasicResolvers.Add("white_space", new GridColumnClassThemeStylewhite_spaceResolver());
			m_BasicResolvers.Add("_moz_box_sizing", new GridColumnClassThemeStyle_moz_box_sizingResolver());
			m_BasicResolvers.Add("grid_background_color", new GridColumnClassThemeStylegrid_background_colorResolver());
			m_BasicResolvers.Add("background_image", new GridColumnClassThemeStylebackground_imageResolver());
			m_BasicResolvers.Add("color", new GridColumnClassThemeStylecolorResolver());
			// border_color is composite, with MultipleColorDefaultResolver. Its four side colours
			// below get only the shared visibility object and basic resolvers.
			m_AfterSetHandlersResolver.Add("border_color", m_AfterSetHandlersResolver["box_shadow"]);
			m_CustomDefaultResolver.Add("border_color", new MultipleColorDefaultResolver());
			m_BasicResolvers.Add("border_color", new GridColumnClassThemeStyleborder_colorResolver());
			m_CustomVisibleResolver.Add("border_bottom_color", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("border_bottom_color", new GridColumnClassThemeStyleborder_bottom_colorResolver());
			m_CustomVisibleResolver.Add("border_left_color", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("border_left_color", new GridColumnClassThemeStyleborder_left_colorResolver());
			m_CustomVisibleResolver.Add("border_right_color", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("border_right_color", new GridColumnClassThemeStyleborder_right_colorResolver());
			m_CustomVisibleResolver.Add("border_top_color", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("border_top_color", new GridColumnClassThemeStyleborder_top_colorResolver());
			// border_style has a default resolver but no after-set handler, and no per-side keys
			// are registered for it.
			m_CustomDefaultResolver.Add("border_style", new BorderStyleDefaultResolver());
			m_BasicResolvers.Add("border_style", new GridColumnClassThemeStyleborder_styleResolver());
			// border_width is given the length validator, bottom's after-set handler and its own
			// default, but not the composite after-set handler that border_color and border_radius
			// use.
			m_CustomValidResolver.Add("border_width", m_CustomValidResolver["h_boxshadow"]);
			m_AfterSetHandlersResolver.Add("border_width", m_AfterSetHandlersResolver["bottom"]);
			m_CustomDefaultResolver.Add("border_width", new BorderWidthDefaultResolver());
			m_BasicResolvers.Add("border_width", new GridColumnClassThemeStyleborder_widthResolver());
			// border_radius is composite. Each of its four corners below gets the h_boxshadow
			// validator, bottom's after-set handler and the shared visibility object.
			m_AfterSetHandlersResolver.Add("border_radius", m_AfterSetHandlersResolver["box_shadow"]);
			m_CustomDefaultResolver.Add("border_radius", new BorderRadiusDefaultResolver());
			m_BasicResolvers.Add("border_radius", new GridColumnClassThemeStyleborder_radiusResolver());
			m_CustomValidResolver.Add("border_top_left_radius", m_CustomValidResolver["h_boxshadow"]);
			m_AfterSetHandlersResolver.Add("border_top_left_radius", m_AfterSetHandlersResolver["bottom"]);
			m_CustomVisibleResolver.Add("border_top_left_radius", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("border_top_left_radius", new GridColumnClassThemeStyleborder_top_left_radiusResolver());
			m_CustomValidResolver.Add("border_top_right_radius", m_CustomValidResolver["h_boxshadow"]);
			m_AfterSetHandlersResolver.Add("border_top_right_radius", m_AfterSetHandlersResolver["bottom"]);
			m_CustomVisibleResolver.Add("border_top_right_radius", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("border_top_right_radius", new GridColumnClassThemeStyleborder_top_right_radiusResolver());
			m_CustomValidResolver.Add("border_bottom_right_radius", m_CustomValidResolver["h_boxshadow"]);
			m_AfterSetHandlersResolver.Add("border_bottom_right_radius", m_AfterSetHandlersResolver["bottom"]);
			m_CustomVisibleResolver.Add("border_bottom_right_radius", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("border_bottom_right_radius", new GridColumnClassThemeStyleborder_bottom_right_radiusResolver());
			m_CustomValidResolver.Add("border_bottom_left_radius", m_CustomValidResolver["h_boxshadow"]);
			m_AfterSetHandlersResolver.Add("border_bottom_left_radius", m_AfterSetHandlersResolver["bottom"]);
			m_CustomVisibleResolver.Add("border_bottom_left_radius", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("border_bottom_left_radius", new GridColumnClassThemeStyleborder_bottom_left_radiusResolver());
			// lines_font is composite, with ThemeLinesFontDefaultResolver. Of its parts, only
			// lines_font_size has a validator and after-set handler; the other parts get only the
			// shared visibility object.
			m_AfterSetHandlersResolver.Add("lines_font", m_AfterSetHandlersResolver["box_shadow"]);
			m_CustomDefaultResolver.Add("lines_font", new ThemeLinesFontDefaultResolver());
			m_BasicResolvers.Add("lines_font", new GridColumnClassThemeStylelines_fontResolver());
			m_CustomVisibleResolver.Add("lines_font_family", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("lines_font_family", new GridColumnClassThemeStylelines_font_familyResolver());
			m_CustomValidResolver.Add("lines_font_size", m_CustomValidResolver["h_boxshadow"]);
			m_AfterSetHandlersResolver.Add("lines_font_size", m_AfterSetHandlersResolver["bottom"]);
			m_CustomVisibleResolver.Add("lines_font_size", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("lines_font_size", new GridColumnClassThemeStylelines_font_sizeResolver());
			m_CustomVisibleResolver.Add("lines_font_style", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("lines_font_style", new GridColumnClassThemeStylelines_font_styleResolver());
			m_CustomVisibleResolver.Add("lines_font_variant", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("lines_font_variant", new GridColumnClassThemeStylelines_font_variantResolver());
			m_CustomVisibleResolver.Add("lines_font_weight", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("lines_font_weight", new GridColumnClassThemeStylelines_font_weightResolver());
			m_CustomVisibleResolver.Add("lines_text_decoration", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("lines_text_decoration", new GridColumnClassThemeStylelines_text_decorationResolver());
			// The line and even-line background colours and the line colour are registered only in
			// the basic map, outside the lines_font group.
			m_BasicResolvers.Add("lines_background_color", new GridColumnClassThemeStylelines_background_colorResolver());
			m_BasicResolvers.Add("linesEven_background_color", new GridColumnClassThemeStylelinesEven_background_colorResolver());
			m_BasicResolvers.Add("lines_color", new GridColumnClassThemeStylelines_colorResolver());
			// The title colours are basic-only, like the line colours.
			m_BasicResolvers.Add("title_color", new GridColumnClassThemeStyletitle_colorResolver());
			m_BasicResolvers.Add("title_background_color", new GridColumnClassThemeStyletitle_background_colorResolver());
			// title_font mirrors lines_font: the composite after-set handler, its own
			// ThemeTitleFontDefaultResolver, and parts in which only the size is validated.
			m_AfterSetHandlersResolver.Add("title_font", m_AfterSetHandlersResolver["box_shadow"]);
			m_CustomDefaultResolver.Add("title_font", new ThemeTitleFontDefaultResolver());
			m_BasicResolvers.Add("title_font", new GridColumnClassThemeStyletitle_fontResolver());
			m_CustomVisibleResolver.Add("title_font_family", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("title_font_family", new GridColumnClassThemeStyletitle_font_familyResolver());
			m_CustomValidResolver.Add("title_font_size", m_CustomValidResolver["h_boxshadow"]);
			m_AfterSetHandlersResolver.Add("title_font_size", m_AfterSetHandlersResolver["bottom"]);
			m_CustomVisibleResolver.Add("title_font_size", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("title_font_size", new GridColumnClassThemeStyletitle_font_sizeResolver());
			m_CustomVisibleResolver.Add("title_font_style", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("title_font_style", new GridColumnClassThemeStyletitle_font_styleResolver());
			m_CustomVisibleResolver.Add("title_font_variant", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("title_font_variant", new GridColumnClassThemeStyletitle_font_variantResolver());
			m_CustomVisibleResolver.Add("title_font_weight", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("title_font_weight", new GridColumnClassThemeStyletitle_font_weightResolver());
			m_CustomVisibleResolver.Add("title_text_decoration", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("title_text_decoration", new GridColumnClassThemeStyletitle_text_decorationResolver());
			// height and width reuse bottom's validator and after-set handler, so they share its
			// validation.
			m_CustomValidResolver.Add("height", m_CustomValidResolver["bottom"]);
			m_AfterSetHandlersResolver.Add("height", m_AfterSetHandlersResolver["bottom"]);
			m_BasicResolvers.Add("height", new GridColumnClassThemeStyleheightResolver());
			// The NoneLengthPropertyValidResolver created here is shared with max_width further
			// down, which reads it back through the "max_height" key.
			m_CustomValidResolver.Add("max_height", new NoneLengthPropertyValidResolver());
			m_AfterSetHandlersResolver.Add("max_height", m_AfterSetHandlersResolver["bottom"]);
			m_BasicResolvers.Add("max_height", new GridColumnClassThemeStylemax_heightResolver());
			// The InheritLengthPropertyValidResolver created here is shared with min_width, which
			// reads it back through the "min_height" key.
			m_CustomValidResolver.Add("min_height", new InheritLengthPropertyValidResolver());
			m_AfterSetHandlersResolver.Add("min_height", m_AfterSetHandlersResolver["bottom"]);
			m_BasicResolvers.Add("min_height", new GridColumnClassThemeStylemin_heightResolver());
			m_CustomValidResolver.Add("width", m_CustomValidResolver["bottom"]);
			m_AfterSetHandlersResolver.Add("width", m_AfterSetHandlersResolver["bottom"]);
			m_BasicResolvers.Add("width", new GridColumnClassThemeStylewidthResolver());
			m_CustomValidResolver.Add("max_width", m_CustomValidResolver["max_height"]);
			m_AfterSetHandlersResolver.Add("max_width", m_AfterSetHandlersResolver["bottom"]);
			m_BasicResolvers.Add("max_width", new GridColumnClassThemeStylemax_widthResolver());
			m_CustomValidResolver.Add("min_width", m_CustomValidResolver["min_height"]);
			m_AfterSetHandlersResolver.Add("min_width", m_AfterSetHandlersResolver["bottom"]);
			m_BasicResolvers.Add("min_width", new GridColumnClassThemeStylemin_widthResolver());
			// letter_spacing, text_indent and word_spacing use the h_boxshadow validator and
			// bottom's after-set handler, but have no visibility entry.
			m_CustomValidResolver.Add("letter_spacing", m_CustomValidResolver["h_boxshadow"]);
			m_AfterSetHandlersResolver.Add("letter_spacing", m_AfterSetHandlersResolver["bottom"]);
			m_BasicResolvers.Add("letter_spacing", new GridColumnClassThemeStyleletter_spacingResolver());
			// text_align, text_transform and vertical_align are basic-only.
			m_BasicResolvers.Add("text_align", new GridColumnClassThemeStyletext_alignResolver());
			m_CustomValidResolver.Add("text_indent", m_CustomValidResolver["h_boxshadow"]);
			m_AfterSetHandlersResolver.Add("text_indent", m_AfterSetHandlersResolver["bottom"]);
			m_BasicResolvers.Add("text_indent", new GridColumnClassThemeStyletext_indentResolver());
			m_BasicResolvers.Add("text_transform", new GridColumnClassThemeStyletext_transformResolver());
			m_BasicResolvers.Add("vertical_align", new GridColumnClassThemeStylevertical_alignResolver());
			m_CustomValidResolver.Add("word_spacing", m_CustomValidResolver["h_boxshadow"]);
			m_AfterSetHandlersResolver.Add("word_spacing", m_AfterSetHandlersResolver["bottom"]);
			m_BasicResolvers.Add("word_spacing", new GridColumnClassThemeStyleword_spacingResolver());
			m_BasicResolvers.Add("text_overflow", new GridColumnClassThemeStyletext_overflowResolver());
			// text_shadow is composite, with MultipleShadowDefaultResolver. Its offset and blur
			// parts use the h_boxshadow validator, bottom's handler and the shared visibility
			// object.
			m_AfterSetHandlersResolver.Add("text_shadow", m_AfterSetHandlersResolver["box_shadow"]);
			m_CustomDefaultResolver.Add("text_shadow", new MultipleShadowDefaultResolver());
			m_BasicResolvers.Add("text_shadow", new GridColumnClassThemeStyletext_shadowResolver());
			m_CustomValidResolver.Add("h_shadow", m_CustomValidResolver["h_boxshadow"]);
			m_AfterSetHandlersResolver.Add("h_shadow", m_AfterSetHandlersResolver["bottom"]);
			m_CustomVisibleResolver.Add("h_shadow", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("h_shadow", new GridColumnClassThemeStyleh_shadowResolver());
			m_CustomValidResolver.Add("v_shadow", m_CustomValidResolver["h_boxshadow"]);
			m_AfterSetHandlersResolver.Add("v_shadow", m_AfterSetHandlersResolver["bottom"]);
			m_CustomVisibleResolver.Add("v_shadow", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("v_shadow", new GridColumnClassThemeStylev_shadowResolver());
			m_CustomValidResolver.Add("blur", m_CustomValidResolver["h_boxshadow"]);
			m_AfterSetHandlersResolver.Add("blur", m_AfterSetHandlersResolver["bottom"]);
			m_CustomVisibleResolver.Add("blur", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("blur", new GridColumnClassThemeStyleblurResolver());
			// shadow_color, like boxshadow_color, gets only the shared visibility object and a
			// basic resolver.
			m_CustomVisibleResolver.Add("shadow_color", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("shadow_color", new GridColumnClassThemeStyleshadow_colorResolver());
			// customCssProperties is registered only in the basic map.
			m_BasicResolvers.Add("customCssProperties", new GridColumnClassThemeStylecustomCssPropertiesResolver());
			// The context resolver is set after every property map is filled. It uses the plain
			// ContextResolverBase rather than a type specific to this factory.
			m_ContextResolver = new ContextResolverBase();
		}
	}
}
