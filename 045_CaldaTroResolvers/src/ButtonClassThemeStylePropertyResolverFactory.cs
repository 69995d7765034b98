/*
 * Builds the resolver tables for the button class theme style, keyed by property name. All the
 * work is done in the constructor. Each property gets a basic resolver and may also get a
 * read-only, default, visibility, validity or after-set entry, each kind kept in its own
 * collection inherited from ResolverFactoryBase. Many entries are not created on the spot but read
 * back from a key registered earlier in the same constructor. That makes a few keys act as shared
 * templates that must be added before any property reading them: bottom, h_boxshadow, box_shadow,
 * ThemeStyleCanRename, max_height and min_height. Grouped properties such as margin, padding, font
 * and the shadows are registered next to their separate parts.
 */
using CaldaTro.Common.Resolvers;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Properties;
using System.Drawing.Design;
using Jalnora.Architecture.Common.Resolvers;
using CaldaTro.Common.Resolvers.Handlers;

namespace CaldaTro.Resolvers
{
	/// <summary>
	/// Sealed factory whose whole behaviour is the set of tables filled in its constructor; it
	/// declares no other members.
	/// </summary>
	public sealed class ButtonClassThemeStylePropertyResolverFactory : ResolverFactoryBase
	{
		/// <summary>
		/// The base constructor runs before this body, and the body creates none of the collections
		/// it writes to. Lookups such as m_CustomVisibleResolver["ThemeStyleCanRename"] only find
		/// an entry because an earlier line added that key, so moving a template registration below
		/// its readers breaks those lookups.
		/// </summary>
		public ButtonClassThemeStylePropertyResolverFactory() : base()
		{
			// ThemeStyleName is the only property given a custom read-only resolver. Its after-set
			// handler is also its own, not one of the shared length or composite handlers.
			m_BasicResolvers.Add("ThemeStyleName", new ButtonClassThemeStyleThemeStyleNameResolver());
			m_CustomReadOnlyResolver.Add("ThemeStyleName", new ThemeStyleNameReadOnlyResolver());
			m_AfterSetHandlersResolver.Add("ThemeStyleName", new ThemeStyleNameAfterSetValueHandler());
			// The description gets a custom default from ObjectDescriptionResolver on top of its
			// basic resolver. The default is added first, but the two entries live in separate
			// collections, so their relative order does not matter.
			m_CustomDefaultResolver.Add("ThemeStyleDescription", new ObjectDescriptionResolver());
			m_BasicResolvers.Add("ThemeStyleDescription", new ButtonClassThemeStyleThemeStyleDescriptionResolver());
			// The IsDebugVisibleResolver created here is the visibility entry that nearly every
			// later m_CustomVisibleResolver registration reuses by reading this key. This line
			// therefore has to stay above all of them.
			m_CustomVisibleResolver.Add("ThemeStyleCanRename", new IsDebugVisibleResolver());
			m_BasicResolvers.Add("ThemeStyleCanRename", new ButtonClassThemeStyleThemeStyleCanRenameResolver());
			// ResponsiveRuleId shares the ThemeStyleCanRename visibility entry, so changing that
			// entry changes the visibility of this property too.
			m_CustomVisibleResolver.Add("ResponsiveRuleId", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("ResponsiveRuleId", new ButtonClassThemeStyleResponsiveRuleIdResolver());
			// ThemeStyleExternalClass is the one property after ThemeStyleName with its own
			// visibility resolver instead of the shared debug one.
			m_CustomVisibleResolver.Add("ThemeStyleExternalClass", new ThemeStyleExternalClassVisibleResolver());
			m_BasicResolvers.Add("ThemeStyleExternalClass", new ButtonClassThemeStyleThemeStyleExternalClassResolver());
			// Properties registered with only a basic resolver, like these background and border
			// side entries, have no default, visibility, validity or after-set entry in this
			// factory.
			m_BasicResolvers.Add("background_attachment", new ButtonClassThemeStylebackground_attachmentResolver());
			m_BasicResolvers.Add("background_position", new ButtonClassThemeStylebackground_positionResolver());
			m_BasicResolvers.Add("background_repeat", new ButtonClassThemeStylebackground_repeatResolver());
			m_BasicResolvers.Add("border_bottom", new ButtonClassThemeStyleborder_bottomResolver());
			m_BasicResolvers.Add("border_left", new ButtonClassThemeStyleborder_leftResolver());
			m_BasicResolvers.Add("border_right", new ButtonClassThemeStyleborder_rightResolver());
			m_BasicResolvers.Add("border_top", new ButtonClassThemeStyleborder_topResolver());
			// bottom is the template for the AutoLengthPropertyValidResolver. left, right, top,
			// height, width and the four margin sides all read their validity entry from this key.
			m_CustomValidResolver.Add("bottom", new AutoLengthPropertyValidResolver());
			// The LengthPropertyAfterSetValueHandler added here is reused as the after-set entry
			// for nearly every single-length property below. That includes the shadow lengths, the
			// margin and padding sides, the corner radii, font_size, letter_spacing and the min
			// and max sizes.
			m_AfterSetHandlersResolver.Add("bottom", new LengthPropertyAfterSetValueHandler());
			m_BasicResolvers.Add("bottom", new ButtonClassThemeStylebottomResolver());
			m_BasicResolvers.Add("box_sizing", new ButtonClassThemeStylebox_sizingResolver());
			// box_shadow is the template for grouped values. Its CompositeTypeAfterSetValueHandler
			// is reused by margin, padding, border_color, border_radius, font and text_shadow, and
			// each of those also gets its own custom default resolver.
			m_AfterSetHandlersResolver.Add("box_shadow", new CompositeTypeAfterSetValueHandler());
			m_CustomDefaultResolver.Add("box_shadow", new MultipleBoxShadowDefaultResolver());
			m_BasicResolvers.Add("box_shadow", new ButtonClassThemeStylebox_shadowResolver());
			// h_boxshadow is the template for the plain LengthPropertyValidResolver. The other
			// box-shadow lengths, the padding sides, border_width, the corner radii, font_size,
			// letter_spacing, text_indent, word_spacing and the text-shadow lengths read it. Its
			// own after-set and visibility entries come from bottom and ThemeStyleCanRename, so it
			// must follow both.
			m_CustomValidResolver.Add("h_boxshadow", new LengthPropertyValidResolver());
			m_AfterSetHandlersResolver.Add("h_boxshadow", m_AfterSetHandlersResolver["bottom"]);
			m_CustomVisibleResolver.Add("h_boxshadow", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("h_boxshadow", new ButtonClassThemeStyleh_boxshadowResolver());
			// Traced through, v_boxshadow ends with four entries: LengthPropertyValidResolver via
			// h_boxshadow, LengthPropertyAfterSetValueHandler via bottom, IsDebugVisibleResolver
			// via ThemeStyleCanRename, and its own basic resolver. boxblur and boxspread repeat
			// the same pattern.
			m_CustomValidResolver.Add("v_boxshadow", m_CustomValidResolver["h_boxshadow"]);
			m_AfterSetHandlersResolver.Add("v_boxshadow", m_AfterSetHandlersResolver["bottom"]);
			m_CustomVisibleResolver.Add("v_boxshadow", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("v_boxshadow", new ButtonClassThemeStylev_boxshadowResolver());
			m_CustomValidResolver.Add("boxblur", m_CustomValidResolver["h_boxshadow"]);
			m_AfterSetHandlersResolver.Add("boxblur", m_AfterSetHandlersResolver["bottom"]);
			m_CustomVisibleResolver.Add("boxblur", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("boxblur", new ButtonClassThemeStyleboxblurResolver());
			m_CustomValidResolver.Add("boxspread", m_CustomValidResolver["h_boxshadow"]);
			m_AfterSetHandlersResolver.Add("boxspread", m_AfterSetHandlersResolver["bottom"]);
			m_CustomVisibleResolver.Add("boxspread", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("boxspread", new ButtonClassThemeStyleboxspreadResolver());
			// The colour and inset parts of box_shadow share only the visibility entry. Unlike the
			// length parts, they get no validity or after-set entry.
			m_CustomVisibleResolver.Add("boxshadow_color", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("boxshadow_color", new ButtonClassThemeStyleboxshadow_colorResolver());
			m_CustomVisibleResolver.Add("boxshadow_inset", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("boxshadow_inset", new ButtonClassThemeStyleboxshadow_insetResolver());
			// clear, float and ime_mode carry a basic resolver only.
			m_BasicResolvers.Add("clear", new ButtonClassThemeStyleclearResolver());
			m_BasicResolvers.Add("float", new ButtonClassThemeStylefloatResolver());
			m_BasicResolvers.Add("ime_mode", new ButtonClassThemeStyleime_modeResolver());
			// left takes both its validity and after-set entries from bottom, the same pair that
			// right, top, height and width take further down.
			m_CustomValidResolver.Add("left", m_CustomValidResolver["bottom"]);
			m_AfterSetHandlersResolver.Add("left", m_AfterSetHandlersResolver["bottom"]);
			m_BasicResolvers.Add("left", new ButtonClassThemeStyleleftResolver());
			// margin follows the grouped pattern: a MultipleMarginDefaultResolver default plus the
			// composite after-set handler read from box_shadow.
			m_CustomDefaultResolver.Add("margin", new MultipleMarginDefaultResolver());
			m_AfterSetHandlersResolver.Add("margin", m_AfterSetHandlersResolver["box_shadow"]);
			m_BasicResolvers.Add("margin", new ButtonClassThemeStylemarginResolver());
			// The margin sides read their validity entry from bottom, while the padding sides read
			// theirs from h_boxshadow. Margins and paddings are therefore checked by different
			// validators, and changing either template key changes every side that reads it.
			m_CustomValidResolver.Add("margin_bottom", m_CustomValidResolver["bottom"]);
			m_AfterSetHandlersResolver.Add("margin_bottom", m_AfterSetHandlersResolver["bottom"]);
			m_CustomVisibleResolver.Add("margin_bottom", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("margin_bottom", new ButtonClassThemeStylemargin_bottomResolver());
			m_CustomValidResolver.Add("margin_left", m_CustomValidResolver["bottom"]);
			m_AfterSetHandlersResolver.Add("margin_left", m_AfterSetHandlersResolver["bottom"]);
			m_CustomVisibleResolver.Add("margin_left", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("margin_left", new ButtonClassThemeStylemargin_leftResolver());
			m_CustomValidResolver.Add("margin_right", m_CustomValidResolver["bottom"]);
			m_AfterSetHandlersResolver.Add("margin_right", m_AfterSetHandlersResolver["bottom"]);
			m_CustomVisibleResolver.Add("margin_right", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("margin_right", new ButtonClassThemeStylemargin_rightResolver());
			m_CustomValidResolver.Add("margin_top", m_CustomValidResolver["bottom"]);
			m_AfterSetHandlersResolver.Add("margin_top", m_AfterSetHandlersResolver["bottom"]);
			m_CustomVisibleResolver.Add("margin_top", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("margin_top", new ButtonClassThemeStylemargin_topResolver());
			m_BasicResolvers.Add("overflow", new ButtonClassThemeStyleoverflowResolver());
			// For padding the after-set entry is added before the default, the reverse of margin.
			// Order between different collections has no effect; only being below the box_shadow
			// registration matters.
			m_AfterSetHandlersResolver.Add("padding", m_AfterSetHandlersResolver["box_shadow"]);
			m_CustomDefaultResolver.Add("padding", new MultiplePaddingDefaultResolver());
			m_BasicResolvers.Add("padding", new ButtonClassThemeStylepaddingResolver());
			// Each padding side gets the same four-entry pattern as the box-shadow lengths: plain
			// length validity, single-length after-set handler, debug visibility and a basic
			// resolver.
			m_CustomValidResolver.Add("padding_bottom", m_CustomValidResolver["h_boxshadow"]);
			m_AfterSetHandlersResolver.Add("padding_bottom", m_AfterSetHandlersResolver["bottom"]);
			m_CustomVisibleResolver.Add("padding_bottom", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("padding_bottom", new ButtonClassThemeStylepadding_bottomResolver());
			m_CustomValidResolver.Add("padding_left", m_CustomValidResolver["h_boxshadow"]);
			m_AfterSetHandlersResolver.Add("padding_left", m_AfterSetHandlersResolver["bottom"]);
			m_CustomVisibleResolver.Add("padding_left", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("padding_left", new ButtonClassThemeStylepadding_leftResolver());
			m_CustomValidResolver.Add("padding_right", m_CustomValidResolver["h_boxshadow"]);
			m_AfterSetHandlersResolver.Add("padding_right", m_AfterSetHandlersResolver["bottom"]);
			m_CustomVisibleResolver.Add("padding_right", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("padding_right", new ButtonClassThemeStylepadding_rightResolver());
			m_CustomValidResolver.Add("padding_top", m_CustomValidResolver["h_boxshadow"]);
			m_AfterSetHandlersResolver.Add("padding_top", m_AfterSetHandlersResolver["bottom"]);
			m_CustomVisibleResolver.Add("padding_top", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("padding_top", new ButtonClassThemeStylepadding_topResolver());
			// position, like visibility, display and the list-style entries below, has a basic
			// resolver only.
			m_BasicResolvers.Add("position", new ButtonClassThemeStylepositionResolver());
			m_CustomValidResolver.Add("right", m_CustomValidResolver["bottom"]);
			m_AfterSetHandlersResolver.Add("right", m_AfterSetHandlersResolver["bottom"]);
			m_BasicResolvers.Add("right", new ButtonClassThemeStylerightResolver());
			m_CustomValidResolver.Add("top", m_CustomValidResolver["bottom"]);
			m_AfterSetHandlersResolver.Add("top", m_AfterSetHandlersResolver["bottom"]);
			m_BasicResolvers.Add("top", new ButtonClassThemeStyletopResolver());
			m_BasicResolvers.Add("visibility", new ButtonClassThemeStylevisibilityResolver());
			m_BasicResolvers.Add("display", new ButtonClassThemeStyledisplayResolver());
			m_BasicResolvers.Add("list_style_image", new ButtonClassThemeStylelist_style_imageResolver());
			m_BasicResolvers.Add("list_style_position", new ButtonClassThemeStylelist_style_positionResolver());
			m_BasicResolvers.Add("list_style_type", new ButtonClassThemeStylelist_style_typeResolver());
			m_BasicResolvers.Add("white_space", new ButtonClassThemeStylewhite_spaceResolver());
			// _moz_box_sizing is registered separately from box_sizing and is not linked to it in
			// this factory.
			m_BasicResolvers.Add("_moz_box_sizing", new ButtonClassThemeStyle_moz_box_sizingResolver());
			m_BasicResolvers.Add("background_color", new ButtonClassThemeStylebackground_colorResolver());
			m_BasicResolvers.Add("background_image", new ButtonClassThemeStylebackground_imageResolver());
			// border_color is a grouped colour with MultipleColorDefaultResolver and the composite
			// handler. Its four side colours below share only the debug visibility entry.
			m_AfterSetHandlersResolver.Add("border_color", m_AfterSetHandlersResolver["box_shadow"]);
			m_CustomDefaultResolver.Add("border_color", new MultipleColorDefaultResolver());
			m_BasicResolvers.Add("border_color", new ButtonClassThemeStyleborder_colorResolver());
			m_CustomVisibleResolver.Add("border_bottom_color", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("border_bottom_color", new ButtonClassThemeStyleborder_bottom_colorResolver());
			m_CustomVisibleResolver.Add("border_left_color", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("border_left_color", new ButtonClassThemeStyleborder_left_colorResolver());
			m_CustomVisibleResolver.Add("border_right_color", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("border_right_color", new ButtonClassThemeStyleborder_right_colorResolver());
			m_CustomVisibleResolver.Add("border_top_color", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("border_top_color", new ButtonClassThemeStyleborder_top_colorResolver());
			// border_style gets a custom default but no after-set handler.
			m_CustomDefaultResolver.Add("border_style", new BorderStyleDefaultResolver());
			m_BasicResolvers.Add("border_style", new ButtonClassThemeStyleborder_styleResolver());
			// border_width has a custom default like the grouped properties, but it takes the
			// single-length after-set handler from bottom rather than the composite one, and it is
			// validated like the padding sides.
			m_CustomValidResolver.Add("border_width", m_CustomValidResolver["h_boxshadow"]);
			m_AfterSetHandlersResolver.Add("border_width", m_AfterSetHandlersResolver["bottom"]);
			m_CustomDefaultResolver.Add("border_width", new BorderWidthDefaultResolver());
			m_BasicResolvers.Add("border_width", new ButtonClassThemeStyleborder_widthResolver());
			m_AfterSetHandlersResolver.Add("border_radius", m_AfterSetHandlersResolver["box_shadow"]);
			m_CustomDefaultResolver.Add("border_radius", new BorderRadiusDefaultResolver());
			m_BasicResolvers.Add("border_radius", new ButtonClassThemeStyleborder_radiusResolver());
			// The four corner radii are the parts of border_radius. Each follows the same length
			// pattern as the box-shadow lengths.
			m_CustomValidResolver.Add("border_top_left_radius", m_CustomValidResolver["h_boxshadow"]);
			m_AfterSetHandlersResolver.Add("border_top_left_radius", m_AfterSetHandlersResolver["bottom"]);
			m_CustomVisibleResolver.Add("border_top_left_radius", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("border_top_left_radius", new ButtonClassThemeStyleborder_top_left_radiusResolver());
			m_CustomValidResolver.Add("border_top_right_radius", m_CustomValidResolver["h_boxshadow"]);
			m_AfterSetHandlersResolver.Add("border_top_right_radius", m_AfterSetHandlersResolver["bottom"]);
			m_CustomVisibleResolver.Add("border_top_right_radius", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("border_top_right_radius", new ButtonClassThemeStyleborder_top_right_radiusResolver());
			m_CustomValidResolver.Add("border_bottom_right_radius", m_CustomValidResolver["h_boxshadow"]);
			m_AfterSetHandlersResolver.Add("border_bottom_right_radius", m_AfterSetHandlersResolver["bottom"]);
			m_CustomVisibleResolver.Add("border_bottom_right_radius", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("border_bottom_right_radius", new ButtonClassThemeStyleborder_bottom_right_radiusResolver());
			m_CustomValidResolver.Add("border_bottom_left_radius", m_CustomValidResolver["h_boxshadow"]);
			m_AfterSetHandlersResolver.Add("border_bottom_left_radius", m_AfterSetHandlersResolver["bottom"]);
			m_CustomVisibleResolver.Add("border_bottom_left_radius", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("border_bottom_left_radius", new ButtonClassThemeStyleborder_bottom_left_radiusResolver());
			// font has the composite handler and ThemeFontDefaultResolver. Of its parts, only
			// font_size has validity and after-set entries; the others share just the visibility
			// entry.
			m_AfterSetHandlersResolver.Add("font", m_AfterSetHandlersResolver["box_shadow"]);
			m_CustomDefaultResolver.Add("font", new ThemeFontDefaultResolver());
			m_BasicResolvers.Add("font", new ButtonClassThemeStylefontResolver());
			m_CustomVisibleResolver.Add("font_family", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("font_family", new ButtonClassThemeStylefont_familyResolver());
			m_CustomValidResolver.Add("font_size", m_CustomValidResolver["h_boxshadow"]);
			m_AfterSetHandlersResolver.Add("font_size", m_AfterSetHandlersResolver["bottom"]);
			m_CustomVisibleResolver.Add("font_size", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("font_size", new ButtonClassThemeStylefont_sizeResolver());
			m_CustomVisibleResolver.Add("font_style", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("font_style", new ButtonClassThemeStylefont_styleResolver());
			m_CustomVisibleResolver.Add("font_variant", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("font_variant", new ButtonClassThemeStylefont_variantResolver());
			m_CustomVisibleResolver.Add("font_weight", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("font_weight", new ButtonClassThemeStylefont_weightResolver());
			m_CustomVisibleResolver.Add("text_decoration", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("text_decoration", new ButtonClassThemeStyletext_decorationResolver());
			// color carries a basic resolver only, with no validity check.
			m_BasicResolvers.Add("color", new ButtonClassThemeStylecolorResolver());
			m_CustomValidResolver.Add("height", m_CustomValidResolver["bottom"]);
			m_AfterSetHandlersResolver.Add("height", m_AfterSetHandlersResolver["bottom"]);
			m_BasicResolvers.Add("height", new ButtonClassThemeStyleheightResolver());
			// max_height introduces NoneLengthPropertyValidResolver and min_height introduces
			// InheritLengthPropertyValidResolver. max_width and min_width read these two keys, so
			// they must stay registered before the width pair.
			m_CustomValidResolver.Add("max_height", new NoneLengthPropertyValidResolver());
			m_AfterSetHandlersResolver.Add("max_height", m_AfterSetHandlersResolver["bottom"]);
			m_BasicResolvers.Add("max_height", new ButtonClassThemeStylemax_heightResolver());
			m_CustomValidResolver.Add("min_height", new InheritLengthPropertyValidResolver());
			m_AfterSetHandlersResolver.Add("min_height", m_AfterSetHandlersResolver["bottom"]);
			m_BasicResolvers.Add("min_height", new ButtonClassThemeStylemin_heightResolver());
			m_CustomValidResolver.Add("width", m_CustomValidResolver["bottom"]);
			m_AfterSetHandlersResolver.Add("width", m_AfterSetHandlersResolver["bottom"]);
			m_BasicResolvers.Add("width", new ButtonClassThemeStylewidthResolver());
			// max_width reuses the validator from max_height, not the one from bottom that width
			// uses. Each of the three width keys is therefore checked by a different validator.
			m_CustomValidResolver.Add("max_width", m_CustomValidResolver["max_height"]);
			m_AfterSetHandlersResolver.Add("max_width", m_AfterSetHandlersResolver["bottom"]);
			m_BasicResolvers.Add("max_width", new ButtonClassThemeStylemax_widthResolver());
			m_CustomValidResolver.Add("min_width", m_CustomValidResolver["min_height"]);
			m_AfterSetHandlersResolver.Add("min_width", m_AfterSetHandlersResolver["bottom"]);
			m_BasicResolvers.Add("min_width", new ButtonClassThemeStylemin_widthResolver());
			// ButtonBorderStyle gets a theme-specific default. ButtonImagesBuilder and the three
			// button image entries that follow have basic resolvers only.
			m_CustomDefaultResolver.Add("ButtonBorderStyle", new ThemeButtonBorderStyleDefaultResolver());
			m_BasicResolvers.Add("ButtonBorderStyle", new ButtonClassThemeStyleButtonBorderStyleResolver());
			m_BasicResolvers.Add("ButtonImagesBuilder", new ButtonClassThemeStyleButtonImagesBuilderResolver());
			m_BasicResolvers.Add("buttonLeft_background_image", new ButtonClassThemeStylebuttonLeft_background_imageResolver());
			m_BasicResolvers.Add("buttonRight_background_image", new ButtonClassThemeStylebuttonRight_background_imageResolver());
			m_BasicResolvers.Add("buttonBackground_background_image", new ButtonClassThemeStylebuttonBackground_background_imageResolver());
			m_BasicResolvers.Add("cursor", new ButtonClassThemeStylecursorResolver());
			// letter_spacing, text_indent and word_spacing each take the plain length validator
			// and the single-length after-set handler, without the debug visibility entry.
			m_CustomValidResolver.Add("letter_spacing", m_CustomValidResolver["h_boxshadow"]);
			m_AfterSetHandlersResolver.Add("letter_spacing", m_AfterSetHandlersResolver["bottom"]);
			m_BasicResolvers.Add("letter_spacing", new ButtonClassThemeStyleletter_spacingResolver());
			m_BasicResolvers.Add("text_align", new ButtonClassThemeStyletext_alignResolver());
			m_CustomValidResolver.Add("text_indent", m_CustomValidResolver["h_boxshadow"]);
			m_AfterSetHandlersResolver.Add("text_indent", m_AfterSetHandlersResolver["bottom"]);
			m_BasicResolvers.Add("text_indent", new ButtonClassThemeStyletext_indentResolver());
			m_BasicResolvers.Add("text_transform", new ButtonClassThemeStyletext_transformResolver());
			m_BasicResolvers.Add("vertical_align", new ButtonClassThemeStylevertical_alignResolver());
			m_CustomValidResolver.Add("word_spacing", m_CustomValidResolver["h_boxshadow"]);
			m_AfterSetHandlersResolver.Add("word_spacing", m_AfterSetHandlersResolver["bottom"]);
			m_BasicResolvers.Add("word_spacing", new ButtonClassThemeStyleword_spacingResolver());
			m_BasicResolvers.Add("text_overflow", new ButtonClassThemeStyletext_overflowResolver());
			// text_shadow is grouped like box_shadow but has its own
			// MultipleShadowDefaultResolver. Its length parts h_shadow, v_shadow and blur mirror
			// the box-shadow lengths, and shadow_color shares only the visibility entry.
			m_AfterSetHandlersResolver.Add("text_shadow", m_AfterSetHandlersResolver["box_shadow"]);
			m_CustomDefaultResolver.Add("text_shadow", new MultipleShadowDefaultResolver());
			m_BasicResolvers.Add("text_shadow", new ButtonClassThemeStyletext_shadowResolver());
			m_CustomValidResolver.Add("h_shadow", m_CustomValidResolver["h_boxshadow"]);
			m_AfterSetHandlersResolver.Add("h_shadow", m_AfterSetHandlersResolver["bottom"]);
			m_CustomVisibleResolver.Add("h_shadow", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("h_shadow", new ButtonClassThemeStyleh_shadowResolver());
			m_CustomValidResolver.Add("v_shadow", m_CustomValidResolver["h_boxshadow"]);
			m_AfterSetHandlersResolver.Add("v_shadow", m_AfterSetHandlersResolver["bottom"]);
			m_CustomVisibleResolver.Add("v_shadow", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("v_shadow", new ButtonClassThemeStylev_shadowResolver());
			m_CustomValidResolver.Add("blur", m_CustomValidResolver["h_boxshadow"]);
			m_AfterSetHandlersResolver.Add("blur", m_AfterSetHandlersResolver["bottom"]);
			m_CustomVisibleResolver.Add("blur", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("blur", new ButtonClassThemeStyleblurResolver());
			m_CustomVisibleResolver.Add("shadow_color", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("shadow_color", new ButtonClassThemeStyleshadow_colorResolver());
			// customCssProperties carries a basic resolver only.
			m_BasicResolvers.Add("customCssProperties", new ButtonClassThemeStylecustomCssPropertiesResolver());
			// The context resolver is assigned once, after all tables are filled, as a plain
			// ContextResolverBase instance with nothing specific to this factory.
			m_ContextResolver = new ContextResolverBase();
		}
	}
}
