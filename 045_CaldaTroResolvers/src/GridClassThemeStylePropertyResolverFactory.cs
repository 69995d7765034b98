#pragma warning disable 1591

using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;
using CaldaTro.Common.Resolvers.Handlers;
using Jalnora.Architecture.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	/// <summary>
	/// Keeps no state of its own: everything it sets up lives in the tables and context resolver it
	/// inherits from ResolverFactoryBase, and it is sealed, so that setup cannot be extended by
	/// subclassing.
	/// </summary>
	public sealed class GridClassThemeStylePropertyResolverFactory : ResolverFactoryBase
	{
		/// <summary>
		/// Each factory instance creates fresh resolver objects with new. Where one instance is
		/// reused under several keys, that sharing happens only within this instance's tables.
		/// </summary>
		public GridClassThemeStylePropertyResolverFactory()
		{
			// ThemeStyleName is the only key given a custom read-only resolver. It also gets its
			// own after-set handler, separate from the length and composite handlers shared
			// further down.
			m_BasicResolvers.Add("ThemeStyleName", new GridClassThemeStyleThemeStyleNameResolver());
			m_CustomReadOnlyResolver.Add("ThemeStyleName", new ThemeStyleNameReadOnlyResolver());
			m_AfterSetHandlersResolver.Add("ThemeStyleName", new ThemeStyleNameAfterSetValueHandler());
			// The description's default comes from an ObjectDescriptionResolver rather than from
			// the basic resolver alone.
			m_CustomDefaultResolver.Add("ThemeStyleDescription", new ObjectDescriptionResolver());
			m_BasicResolvers.Add("ThemeStyleDescription", new GridClassThemeStyleThemeStyleDescriptionResolver());
			// This IsDebugVisibleResolver instance becomes the shared visibility resolver. Every
			// later visibility entry that reads the ThemeStyleCanRename key gets this same object,
			// so changing it affects all of them.
			m_CustomVisibleResolver.Add("ThemeStyleCanRename", new IsDebugVisibleResolver());
			m_BasicResolvers.Add("ThemeStyleCanRename", new GridClassThemeStyleThemeStyleCanRenameResolver());
			// Reading m_CustomVisibleResolver by key returns the instance stored just above, so
			// this line must stay after the ThemeStyleCanRename registration.
			m_CustomVisibleResolver.Add("ResponsiveRuleId", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("ResponsiveRuleId", new GridClassThemeStyleResponsiveRuleIdResolver());
			// ThemeStyleExternalClass has its own visibility resolver type instead of the shared
			// one.
			m_CustomVisibleResolver.Add("ThemeStyleExternalClass", new ThemeStyleExternalClassVisibleResolver());
			m_BasicResolvers.Add("ThemeStyleExternalClass", new GridClassThemeStyleThemeStyleExternalClassResolver());
			// From here through border_top, properties register only a basic resolver, with no
			// validity, visibility, default or after-set entry.
			m_BasicResolvers.Add("background_attachment", new GridClassThemeStylebackground_attachmentResolver());
			m_BasicResolvers.Add("background_color", new GridClassThemeStylebackground_colorResolver());
			m_BasicResolvers.Add("background_position", new GridClassThemeStylebackground_positionResolver());
			m_BasicResolvers.Add("background_repeat", new GridClassThemeStylebackground_repeatResolver());
			m_BasicResolvers.Add("border_bottom", new GridClassThemeStyleborder_bottomResolver());
			m_BasicResolvers.Add("border_left", new GridClassThemeStyleborder_leftResolver());
			m_BasicResolvers.Add("border_right", new GridClassThemeStyleborder_rightResolver());
			m_BasicResolvers.Add("border_top", new GridClassThemeStyleborder_topResolver());
			// The bottom key introduces two instances that many later keys reuse: an
			// AutoLengthPropertyValidResolver and a LengthPropertyAfterSetValueHandler. For
			// example, left, top, height and each margin side validate through this same
			// AutoLength object.
			m_CustomValidResolver.Add("bottom", new AutoLengthPropertyValidResolver());
			m_AfterSetHandlersResolver.Add("bottom", new LengthPropertyAfterSetValueHandler());
			m_BasicResolvers.Add("bottom", new GridClassThemeStylebottomResolver());
			m_BasicResolvers.Add("box_sizing", new GridClassThemeStylebox_sizingResolver());
			// This CompositeTypeAfterSetValueHandler is shared as the after-set handler of every
			// composite shorthand registered later: margin, padding, border_color, border_radius,
			// lines_font, title_font and text_shadow.
			m_AfterSetHandlersResolver.Add("box_shadow", new CompositeTypeAfterSetValueHandler());
			m_CustomDefaultResolver.Add("box_shadow", new MultipleBoxShadowDefaultResolver());
			m_BasicResolvers.Add("box_shadow", new GridClassThemeStylebox_shadowResolver());
			// h_boxshadow introduces the shared LengthPropertyValidResolver. Padding sides, border
			// widths and radius corners, font sizes, spacing, indent and the text shadow offsets
			// and blur all reuse it. Margin sides and positional keys use the AutoLength validator
			// from bottom instead.
			m_CustomValidResolver.Add("h_boxshadow", new LengthPropertyValidResolver());
			// The after-set handler is the length handler stored under bottom, not the composite
			// one. Each single-length component reacts to a set the same way bottom does.
			m_AfterSetHandlersResolver.Add("h_boxshadow", m_AfterSetHandlersResolver["bottom"]);
			// Component keys of a composite, such as these shadow parts, take the shared
			// visibility resolver, while the composite key box_shadow itself has no visibility
			// entry.
			m_CustomVisibleResolver.Add("h_boxshadow", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("h_boxshadow", new GridClassThemeStyleh_boxshadowResolver());
			// v_boxshadow, boxblur and boxspread repeat the h_boxshadow pattern: the shared length
			// validator, the length after-set handler, and the shared visibility resolver.
			m_CustomValidResolver.Add("v_boxshadow", m_CustomValidResolver["h_boxshadow"]);
			m_AfterSetHandlersResolver.Add("v_boxshadow", m_AfterSetHandlersResolver["bottom"]);
			m_CustomVisibleResolver.Add("v_boxshadow", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("v_boxshadow", new GridClassThemeStylev_boxshadowResolver());
			m_CustomValidResolver.Add("boxblur", m_CustomValidResolver["h_boxshadow"]);
			m_AfterSetHandlersResolver.Add("boxblur", m_AfterSetHandlersResolver["bottom"]);
			m_CustomVisibleResolver.Add("boxblur", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("boxblur", new GridClassThemeStyleboxblurResolver());
			m_CustomValidResolver.Add("boxspread", m_CustomValidResolver["h_boxshadow"]);
			m_AfterSetHandlersResolver.Add("boxspread", m_AfterSetHandlersResolver["bottom"]);
			m_CustomVisibleResolver.Add("boxspread", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("boxspread", new GridClassThemeStyleboxspreadResolver());
			// The shadow color and inset parts take only the shared visibility resolver. They are
			// not lengths, so they get no validator or after-set handler.
			m_CustomVisibleResolver.Add("boxshadow_color", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("boxshadow_color", new GridClassThemeStyleboxshadow_colorResolver());
			m_CustomVisibleResolver.Add("boxshadow_inset", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("boxshadow_inset", new GridClassThemeStyleboxshadow_insetResolver());
			// clear, float and ime_mode register only a basic resolver.
			m_BasicResolvers.Add("clear", new GridClassThemeStyleclearResolver());
			m_BasicResolvers.Add("float", new GridClassThemeStylefloatResolver());
			m_BasicResolvers.Add("ime_mode", new GridClassThemeStyleime_modeResolver());
			// left reuses bottom's AutoLength validator and length after-set handler but adds no
			// visibility entry, unlike the margin sides below.
			m_CustomValidResolver.Add("left", m_CustomValidResolver["bottom"]);
			m_AfterSetHandlersResolver.Add("left", m_AfterSetHandlersResolver["bottom"]);
			m_BasicResolvers.Add("left", new GridClassThemeStyleleftResolver());
			// margin is a composite: it gets a MultipleMarginDefaultResolver and the composite
			// after-set handler from box_shadow, while its four sides are registered separately
			// after it.
			m_CustomDefaultResolver.Add("margin", new MultipleMarginDefaultResolver());
			m_AfterSetHandlersResolver.Add("margin", m_AfterSetHandlersResolver["box_shadow"]);
			m_BasicResolvers.Add("margin", new GridClassThemeStylemarginResolver());
			// Each margin side combines the AutoLength validator from bottom, the length after-set
			// handler, and the shared visibility resolver.
			m_CustomValidResolver.Add("margin_bottom", m_CustomValidResolver["bottom"]);
			m_AfterSetHandlersResolver.Add("margin_bottom", m_AfterSetHandlersResolver["bottom"]);
			m_CustomVisibleResolver.Add("margin_bottom", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("margin_bottom", new GridClassThemeStylemargin_bottomResolver());
			m_CustomValidResolver.Add("margin_left", m_CustomValidResolver["bottom"]);
			m_AfterSetHandlersResolver.Add("margin_left", m_AfterSetHandlersResolver["bottom"]);
			m_CustomVisibleResolver.Add("margin_left", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("margin_left", new GridClassThemeStylemargin_leftResolver());
			m_CustomValidResolver.Add("margin_right", m_CustomValidResolver["bottom"]);
			m_AfterSetHandlersResolver.Add("margin_right", m_AfterSetHandlersResolver["bottom"]);
			m_CustomVisibleResolver.Add("margin_right", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("margin_right", new GridClassThemeStylemargin_rightResolver());
			m_CustomValidResolver.Add("margin_top", m_CustomValidResolver["bottom"]);
			m_AfterSetHandlersResolver.Add("margin_top", m_AfterSetHandlersResolver["bottom"]);
			m_CustomVisibleResolver.Add("margin_top", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("margin_top", new GridClassThemeStylemargin_topResolver());
			// overflow registers only a basic resolver.
			m_BasicResolvers.Add("overflow", new GridClassThemeStyleoverflowResolver());
			// Here the after-set entry comes before the default entry, unlike margin. Order
			// between different tables does not matter; only reads of the same table depend on
			// earlier adds.
			m_AfterSetHandlersResolver.Add("padding", m_AfterSetHandlersResolver["box_shadow"]);
			m_CustomDefaultResolver.Add("padding", new MultiplePaddingDefaultResolver());
			m_BasicResolvers.Add("padding", new GridClassThemeStylepaddingResolver());
			// Padding sides validate with the LengthPropertyValidResolver from h_boxshadow, while
			// margin sides use the AutoLength one from bottom. So margin_bottom and padding_bottom
			// go through different validators despite the same after-set and visibility entries.
			m_CustomValidResolver.Add("padding_bottom", m_CustomValidResolver["h_boxshadow"]);
			m_AfterSetHandlersResolver.Add("padding_bottom", m_AfterSetHandlersResolver["bottom"]);
			m_CustomVisibleResolver.Add("padding_bottom", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("padding_bottom", new GridClassThemeStylepadding_bottomResolver());
			m_CustomValidResolver.Add("padding_left", m_CustomValidResolver["h_boxshadow"]);
			m_AfterSetHandlersResolver.Add("padding_left", m_AfterSetHandlersResolver["bottom"]);
			m_CustomVisibleResolver.Add("padding_left", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("padding_left", new GridClassThemeStylepadding_leftResolver());
			m_CustomValidResolver.Add("padding_right", m_CustomValidResolver["h_boxshadow"]);
			m_AfterSetHandlersResolver.Add("padding_right", m_AfterSetHandlersResolver["bottom"]);
			m_CustomVisibleResolver.Add("padding_right", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("padding_right", new GridClassThemeStylepadding_rightResolver());
			m_CustomValidResolver.Add("padding_top", m_CustomValidResolver["h_boxshadow"]);
			m_AfterSetHandlersResolver.Add("padding_top", m_AfterSetHandlersResolver["bottom"]);
			m_CustomVisibleResolver.Add("padding_top", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("padding_top", new GridClassThemeStylepadding_topResolver());
			// position registers only a basic resolver.
			m_BasicResolvers.Add("position", new GridClassThemeStylepositionResolver());
			// right and top follow the same pattern as left: the AutoLength validator and the
			// length after-set handler taken from bottom, with no visibility entry.
			m_CustomValidResolver.Add("right", m_CustomValidResolver["bottom"]);
			m_AfterSetHandlersResolver.Add("right", m_AfterSetHandlersResolver["bottom"]);
			m_BasicResolvers.Add("right", new GridClassThemeStylerightResolver());
			m_CustomValidResolver.Add("top", m_CustomValidResolver["bottom"]);
			m_AfterSetHandlersResolver.Add("top", m_AfterSetHandlersResolver["bottom"]);
			m_BasicResolvers.Add("top", new GridClassThemeStyletopResolver());
			// visibility through color register only a basic resolver each, including the grid
			// background color and background image keys.
			m_BasicResolvers.Add("visibility", new GridClassThemeStylevisibilityResolver());
			m_BasicResolvers.Add("display", new GridClassThemeStyledisplayResolver());
			m_BasicResolvers.Add("list_style_image", new GridClassThemeStylelist_style_imageResolver());
			m_BasicResolvers.Add("list_style_position", new GridClassThemeStylelist_style_positionResolver());
			m_BasicResolvers.Add("list_style_type", new GridClassThemeStylelist_style_typeResolver());
			m_BasicResolvers.Add("white_space", new GridClassThemeStylewhite_spaceResolver());
			m_BasicResolvers.Add("_moz_box_sizing", new GridClassThemeStyle_moz_box_sizingResolver());
			m_BasicResolvers.Add("grid_background_color", new GridClassThemeStylegrid_background_colorResolver());
			m_BasicResolvers.Add("background_image", new GridClassThemeStylebackground_imageResolver());
			m_BasicResolvers.Add("color", new GridClassThemeStylecolorResolver());
			// border_color is a composite with a MultipleColorDefaultResolver and the composite
			// after-set handler. Its four side colors below take only the shared visibility
			// resolver.
			m_AfterSetHandlersResolver.Add("border_color", m_AfterSetHandlersResolver["box_shadow"]);
			m_CustomDefaultResolver.Add("border_color", new MultipleColorDefaultResolver());
			m_BasicResolvers.Add("border_color", new GridClassThemeStyleborder_colorResolver());
			m_CustomVisibleResolver.Add("border_bottom_color", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("border_bottom_color", new GridClassThemeStyleborder_bottom_colorResolver());
			m_CustomVisibleResolver.Add("border_left_color", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("border_left_color", new GridClassThemeStyleborder_left_colorResolver());
			m_CustomVisibleResolver.Add("border_right_color", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("border_right_color", new GridClassThemeStyleborder_right_colorResolver());
			m_CustomVisibleResolver.Add("border_top_color", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("border_top_color", new GridClassThemeStyleborder_top_colorResolver());
			// border_style gets only a custom default, with no validator or after-set handler.
			m_CustomDefaultResolver.Add("border_style", new BorderStyleDefaultResolver());
			m_BasicResolvers.Add("border_style", new GridClassThemeStyleborder_styleResolver());
			// border_width is the only key registered here that has both a custom validator and a
			// custom default. Its after-set handler is the length one from bottom, not the
			// composite handler used by the other shorthands.
			m_CustomValidResolver.Add("border_width", m_CustomValidResolver["h_boxshadow"]);
			m_AfterSetHandlersResolver.Add("border_width", m_AfterSetHandlersResolver["bottom"]);
			m_CustomDefaultResolver.Add("border_width", new BorderWidthDefaultResolver());
			m_BasicResolvers.Add("border_width", new GridClassThemeStyleborder_widthResolver());
			// border_radius is a composite with its own default resolver. Its four corners below
			// follow the length-component pattern of the shadow offsets.
			m_AfterSetHandlersResolver.Add("border_radius", m_AfterSetHandlersResolver["box_shadow"]);
			m_CustomDefaultResolver.Add("border_radius", new BorderRadiusDefaultResolver());
			m_BasicResolvers.Add("border_radius", new GridClassThemeStyleborder_radiusResolver());
			// Each radius corner takes the LengthPropertyValidResolver, the length after-set
			// handler, and the shared visibility resolver.
			m_CustomValidResolver.Add("border_top_left_radius", m_CustomValidResolver["h_boxshadow"]);
			m_AfterSetHandlersResolver.Add("border_top_left_radius", m_AfterSetHandlersResolver["bottom"]);
			m_CustomVisibleResolver.Add("border_top_left_radius", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("border_top_left_radius", new GridClassThemeStyleborder_top_left_radiusResolver());
			m_CustomValidResolver.Add("border_top_right_radius", m_CustomValidResolver["h_boxshadow"]);
			m_AfterSetHandlersResolver.Add("border_top_right_radius", m_AfterSetHandlersResolver["bottom"]);
			m_CustomVisibleResolver.Add("border_top_right_radius", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("border_top_right_radius", new GridClassThemeStyleborder_top_right_radiusResolver());
			m_CustomValidResolver.Add("border_bottom_right_radius", m_CustomValidResolver["h_boxshadow"]);
			m_AfterSetHandlersResolver.Add("border_bottom_right_radius", m_AfterSetHandlersResolver["bottom"]);
			m_CustomVisibleResolver.Add("border_bottom_right_radius", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("border_bottom_right_radius", new GridClassThemeStyleborder_bottom_right_radiusResolver());
			m_CustomValidResolver.Add("border_bottom_left_radius", m_CustomValidResolver["h_boxshadow"]);
			m_AfterSetHandlersResolver.Add("border_bottom_left_radius", m_AfterSetHandlersResolver["bottom"]);
			m_CustomVisibleResolver.Add("border_bottom_left_radius", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("border_bottom_left_radius", new GridClassThemeStyleborder_bottom_left_radiusResolver());
			// lines_font is a composite with a ThemeLinesFontDefaultResolver and the composite
			// after-set handler. Its parts below all take the shared visibility resolver.
			m_AfterSetHandlersResolver.Add("lines_font", m_AfterSetHandlersResolver["box_shadow"]);
			m_CustomDefaultResolver.Add("lines_font", new ThemeLinesFontDefaultResolver());
			m_BasicResolvers.Add("lines_font", new GridClassThemeStylelines_fontResolver());
			m_CustomVisibleResolver.Add("lines_font_family", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("lines_font_family", new GridClassThemeStylelines_font_familyResolver());
			// Among the font parts, only the size gets a validator and after-set handler, both the
			// length ones. Family, style, variant, weight and decoration take visibility only.
			m_CustomValidResolver.Add("lines_font_size", m_CustomValidResolver["h_boxshadow"]);
			m_AfterSetHandlersResolver.Add("lines_font_size", m_AfterSetHandlersResolver["bottom"]);
			m_CustomVisibleResolver.Add("lines_font_size", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("lines_font_size", new GridClassThemeStylelines_font_sizeResolver());
			m_CustomVisibleResolver.Add("lines_font_style", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("lines_font_style", new GridClassThemeStylelines_font_styleResolver());
			m_CustomVisibleResolver.Add("lines_font_variant", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("lines_font_variant", new GridClassThemeStylelines_font_variantResolver());
			m_CustomVisibleResolver.Add("lines_font_weight", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("lines_font_weight", new GridClassThemeStylelines_font_weightResolver());
			m_CustomVisibleResolver.Add("lines_text_decoration", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("lines_text_decoration", new GridClassThemeStylelines_text_decorationResolver());
			// Line and title color and background keys register only a basic resolver.
			m_BasicResolvers.Add("lines_background_color", new GridClassThemeStylelines_background_colorResolver());
			m_BasicResolvers.Add("linesEven_background_color", new GridClassThemeStylelinesEven_background_colorResolver());
			m_BasicResolvers.Add("lines_color", new GridClassThemeStylelines_colorResolver());
			m_BasicResolvers.Add("title_color", new GridClassThemeStyletitle_colorResolver());
			m_BasicResolvers.Add("title_background_color", new GridClassThemeStyletitle_background_colorResolver());
			// title_font mirrors lines_font: a composite default, the composite after-set handler,
			// and parts that take the shared visibility resolver, with only the size validated as
			// a length.
			m_AfterSetHandlersResolver.Add("title_font", m_AfterSetHandlersResolver["box_shadow"]);
			m_CustomDefaultResolver.Add("title_font", new ThemeTitleFontDefaultResolver());
			m_BasicResolvers.Add("title_font", new GridClassThemeStyletitle_fontResolver());
			m_CustomVisibleResolver.Add("title_font_family", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("title_font_family", new GridClassThemeStyletitle_font_familyResolver());
			m_CustomValidResolver.Add("title_font_size", m_CustomValidResolver["h_boxshadow"]);
			m_AfterSetHandlersResolver.Add("title_font_size", m_AfterSetHandlersResolver["bottom"]);
			m_CustomVisibleResolver.Add("title_font_size", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("title_font_size", new GridClassThemeStyletitle_font_sizeResolver());
			m_CustomVisibleResolver.Add("title_font_style", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("title_font_style", new GridClassThemeStyletitle_font_styleResolver());
			m_CustomVisibleResolver.Add("title_font_variant", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("title_font_variant", new GridClassThemeStyletitle_font_variantResolver());
			m_CustomVisibleResolver.Add("title_font_weight", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("title_font_weight", new GridClassThemeStyletitle_font_weightResolver());
			m_CustomVisibleResolver.Add("title_text_decoration", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("title_text_decoration", new GridClassThemeStyletitle_text_decorationResolver());
			// height and width reuse the AutoLength validator and length after-set handler from
			// bottom, without visibility entries.
			m_CustomValidResolver.Add("height", m_CustomValidResolver["bottom"]);
			m_AfterSetHandlersResolver.Add("height", m_AfterSetHandlersResolver["bottom"]);
			m_BasicResolvers.Add("height", new GridClassThemeStyleheightResolver());
			// max_height introduces a NoneLengthPropertyValidResolver, which max_width later
			// reuses. The after-set handler is still the shared length handler.
			m_CustomValidResolver.Add("max_height", new NoneLengthPropertyValidResolver());
			m_AfterSetHandlersResolver.Add("max_height", m_AfterSetHandlersResolver["bottom"]);
			m_BasicResolvers.Add("max_height", new GridClassThemeStylemax_heightResolver());
			// min_height introduces an InheritLengthPropertyValidResolver, which min_width later
			// reuses.
			m_CustomValidResolver.Add("min_height", new InheritLengthPropertyValidResolver());
			m_AfterSetHandlersResolver.Add("min_height", m_AfterSetHandlersResolver["bottom"]);
			m_BasicResolvers.Add("min_height", new GridClassThemeStylemin_heightResolver());
			m_CustomValidResolver.Add("width", m_CustomValidResolver["bottom"]);
			m_AfterSetHandlersResolver.Add("width", m_AfterSetHandlersResolver["bottom"]);
			m_BasicResolvers.Add("width", new GridClassThemeStylewidthResolver());
			// Reads back the validator stored under max_height, so it must stay after that
			// registration.
			m_CustomValidResolver.Add("max_width", m_CustomValidResolver["max_height"]);
			m_AfterSetHandlersResolver.Add("max_width", m_AfterSetHandlersResolver["bottom"]);
			m_BasicResolvers.Add("max_width", new GridClassThemeStylemax_widthResolver());
			// Reads back the validator stored under min_height, so it must stay after that
			// registration.
			m_CustomValidResolver.Add("min_width", m_CustomValidResolver["min_height"]);
			m_AfterSetHandlersResolver.Add("min_width", m_AfterSetHandlersResolver["bottom"]);
			m_BasicResolvers.Add("min_width", new GridClassThemeStylemin_widthResolver());
			// cursor registers only a basic resolver.
			m_BasicResolvers.Add("cursor", new GridClassThemeStylecursorResolver());
			// letter_spacing, text_indent and word_spacing use the LengthPropertyValidResolver and
			// the length after-set handler, with no visibility entry. The text keys between them
			// register only a basic resolver.
			m_CustomValidResolver.Add("letter_spacing", m_CustomValidResolver["h_boxshadow"]);
			m_AfterSetHandlersResolver.Add("letter_spacing", m_AfterSetHandlersResolver["bottom"]);
			m_BasicResolvers.Add("letter_spacing", new GridClassThemeStyleletter_spacingResolver());
			m_BasicResolvers.Add("text_align", new GridClassThemeStyletext_alignResolver());
			m_CustomValidResolver.Add("text_indent", m_CustomValidResolver["h_boxshadow"]);
			m_AfterSetHandlersResolver.Add("text_indent", m_AfterSetHandlersResolver["bottom"]);
			m_BasicResolvers.Add("text_indent", new GridClassThemeStyletext_indentResolver());
			m_BasicResolvers.Add("text_transform", new GridClassThemeStyletext_transformResolver());
			m_BasicResolvers.Add("vertical_align", new GridClassThemeStylevertical_alignResolver());
			m_CustomValidResolver.Add("word_spacing", m_CustomValidResolver["h_boxshadow"]);
			m_AfterSetHandlersResolver.Add("word_spacing", m_AfterSetHandlersResolver["bottom"]);
			m_BasicResolvers.Add("word_spacing", new GridClassThemeStyleword_spacingResolver());
			m_BasicResolvers.Add("text_overflow", new GridClassThemeStyletext_overflowResolver());
			// text_shadow is a composite with a MultipleShadowDefaultResolver and the composite
			// after-set handler. It has four component keys below, where box_shadow has six.
			m_AfterSetHandlersResolver.Add("text_shadow", m_AfterSetHandlersResolver["box_shadow"]);
			m_CustomDefaultResolver.Add("text_shadow", new MultipleShadowDefaultResolver());
			m_BasicResolvers.Add("text_shadow", new GridClassThemeStyletext_shadowResolver());
			// The text shadow offsets and blur follow the box shadow component pattern: the length
			// validator, the length after-set handler, and the shared visibility resolver.
			m_CustomValidResolver.Add("h_shadow", m_CustomValidResolver["h_boxshadow"]);
			m_AfterSetHandlersResolver.Add("h_shadow", m_AfterSetHandlersResolver["bottom"]);
			m_CustomVisibleResolver.Add("h_shadow", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("h_shadow", new GridClassThemeStyleh_shadowResolver());
			m_CustomValidResolver.Add("v_shadow", m_CustomValidResolver["h_boxshadow"]);
			m_AfterSetHandlersResolver.Add("v_shadow", m_AfterSetHandlersResolver["bottom"]);
			m_CustomVisibleResolver.Add("v_shadow", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("v_shadow", new GridClassThemeStylev_shadowResolver());
			m_CustomValidResolver.Add("blur", m_CustomValidResolver["h_boxshadow"]);
			m_AfterSetHandlersResolver.Add("blur", m_AfterSetHandlersResolver["bottom"]);
			m_CustomVisibleResolver.Add("blur", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("blur", new GridClassThemeStyleblurResolver());
			// shadow_color, like boxshadow_color, takes only the shared visibility resolver.
			m_CustomVisibleResolver.Add("shadow_color", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("shadow_color", new GridClassThemeStyleshadow_colorResolver());
			// The selected-row and hover-row class reference keys register only a basic resolver.
			m_BasicResolvers.Add("ThemeGridSelectedRowClassReference", new GridClassThemeStyleThemeGridSelectedRowClassReferenceResolver());
			m_BasicResolvers.Add("ThemeGridHoverRowClassReference", new GridClassThemeStyleThemeGridHoverRowClassReferenceResolver());
			// customCssProperties is the last property registered and has only a basic resolver.
			m_BasicResolvers.Add("customCssProperties", new GridClassThemeStylecustomCssPropertiesResolver());

			// The context resolver is set after all property tables are filled, using a plain
			// ContextResolverBase instance.
			m_ContextResolver = new ContextResolverBase();
		}
	}
}
#pragma warning restore 1591
