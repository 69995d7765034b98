/*
 * Builds the full set of resolver objects for the properties of a group-class theme style and
 * stores them by property name in maps inherited from ResolverFactoryBase. Every property name
 * gets an entry in m_BasicResolvers. Some names also get a validity resolver, an after-set
 * handler, a default resolver, a visibility resolver or a read-only resolver, each kept in its own
 * map. Many entries create no new object: they read an instance already stored under another key
 * and store that same instance again. As a result, one object serves a whole family of properties,
 * and the order of the Add calls matters. Once the maps are filled, the constructor assigns
 * m_ContextResolver.
 */
using CaldaTro.Common.Resolvers;
using Jalnora.Architecture.Common.Resolvers;
using CaldaTro.Common.Resolvers.Handlers;
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers.Validation;
using CaldaTro.Common.Resolvers.Hooks;

namespace CaldaTro.Resolvers
{
	/// <summary>
	/// Sealed, and it declares no members of its own. All of its work is filling the maps and the
	/// context resolver that it inherits.
	/// </summary>
	public sealed class GroupClassThemeStylePropertyResolverFactory : ResolverFactoryBase
	{
		/// <summary>
		/// Takes no arguments and does every registration here. For most properties the specialised
		/// maps are filled first and the m_BasicResolvers entry is added last. A line that reads a
		/// map by key, such as m_CustomVisibleResolver["ThemeStyleCanRename"], needs that key to
		/// have been added on an earlier line. If such a line moved above its source registration,
		/// the lookup would run before the entry exists.
		/// </summary>
		public GroupClassThemeStylePropertyResolverFactory ()
		{
			// ThemeStyleName is the one property whose basic resolver is added before its other
			// entries. Its read-only resolver and after-set handler are created just for it, and
			// no other key reads either of them back.
			m_BasicResolvers.Add("ThemeStyleName", new GroupClassThemeStyleThemeStyleNameResolver());
			// The type is written with its namespace in full, so this line names the
			// ThemeStyleNameReadOnlyResolver from CaldaTro.Common.Resolvers.
			// ThemeStyleName is the only property given a custom read-only handler.
			m_CustomReadOnlyResolver.Add("ThemeStyleName", new CaldaTro.Common.Resolvers.ThemeStyleNameReadOnlyResolver());
			// This handler is separate from the shared length and composite after-set handlers
			// registered further down.
			m_AfterSetHandlersResolver.Add("ThemeStyleName", new ThemeStyleNameAfterSetValueHandler());
			// ThemeStyleDescription takes its default from an ObjectDescriptionResolver. It gets
			// no visibility, validity or after-set entry.
			m_CustomDefaultResolver.Add("ThemeStyleDescription", new ObjectDescriptionResolver());
			m_BasicResolvers.Add("ThemeStyleDescription" , new GroupClassThemeStyleThemeStyleDescriptionResolver());
			// This IsDebugVisibleResolver is the shared visibility resolver. Every later
			// m_CustomVisibleResolver entry except ThemeStyleExternalClass reads it back through
			// the ThemeStyleCanRename key. So ResponsiveRuleId and the side, corner, font and
			// shadow part properties all hold one object, and any state it keeps is common to all
			// of them.
			m_CustomVisibleResolver.Add("ThemeStyleCanRename", new IsDebugVisibleResolver());
			m_BasicResolvers.Add("ThemeStyleCanRename", new GroupClassThemeStyleThemeStyleCanRenameResolver());
			// Stores the same instance as ThemeStyleCanRename, so this line and every later read
			// of that key must stay below its registration.
			m_CustomVisibleResolver.Add("ResponsiveRuleId", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("ResponsiveRuleId" , new GroupClassThemeStyleResponsiveRuleIdResolver());
			// ThemeStyleExternalClass is the only key given its own visibility resolver instead of
			// the shared ThemeStyleCanRename instance.
			m_CustomVisibleResolver.Add("ThemeStyleExternalClass", new ThemeStyleExternalClassVisibleResolver());
			m_BasicResolvers.Add("ThemeStyleExternalClass" , new GroupClassThemeStyleThemeStyleExternalClassResolver());
			// The five background keys are registered with a basic resolver only. They have
			// nothing in the visibility, validity, default or after-set maps.
			m_BasicResolvers.Add("background_attachment" , new GroupClassThemeStylebackground_attachmentResolver());
			m_BasicResolvers.Add("background_color" , new GroupClassThemeStylebackground_colorResolver());
			m_BasicResolvers.Add("background_image" , new GroupClassThemeStylebackground_imageResolver());
			m_BasicResolvers.Add("background_position" , new GroupClassThemeStylebackground_positionResolver());
			m_BasicResolvers.Add("background_repeat" , new GroupClassThemeStylebackground_repeatResolver());
			// The title_font_* parts from family to text_decoration all get the shared visibility
			// resolver. Only title_font_size also gets validity and after-set entries.
			m_CustomVisibleResolver.Add("title_font_family", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("title_font_family" , new GroupClassThemeStyletitle_font_familyResolver());
			// This LengthPropertyValidResolver and the LengthPropertyAfterSetValueHandler on the
			// next line become the shared pair for plain length values. Later keys read both back
			// through title_font_size: border_width, the corner radii, the numeric shadow parts,
			// the padding sides, font_size, letter_spacing, text_indent and word_spacing. Keys
			// checked by the auto, none or inherit length validators reuse only the after-set
			// handler.
			m_CustomValidResolver.Add("title_font_size", new LengthPropertyValidResolver());
			m_AfterSetHandlersResolver.Add("title_font_size", new LengthPropertyAfterSetValueHandler());
			m_CustomVisibleResolver.Add("title_font_size", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("title_font_size" , new GroupClassThemeStyletitle_font_sizeResolver());
			m_CustomVisibleResolver.Add("title_font_style", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("title_font_style" , new GroupClassThemeStyletitle_font_styleResolver());
			m_CustomVisibleResolver.Add("title_font_variant", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("title_font_variant" , new GroupClassThemeStyletitle_font_variantResolver());
			m_CustomVisibleResolver.Add("title_font_weight", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("title_font_weight" , new GroupClassThemeStyletitle_font_weightResolver());
			m_CustomVisibleResolver.Add("title_text_decoration", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("title_text_decoration" , new GroupClassThemeStyletitle_text_decorationResolver());
			// title_background_color and title_color get basic resolvers only, with no visibility
			// entry, unlike the title_font_* parts.
			m_BasicResolvers.Add("title_background_color" , new GroupClassThemeStyletitle_background_colorResolver());
			// The CompositeTypeAfterSetValueHandler stored under title_font is reused as the
			// after-set handler for border_color, border_radius, box_shadow, margin, padding, font
			// and text_shadow. Each of those keys also gets a default resolver of its own. Their
			// length-valued parts use the shared length handler instead.
			m_AfterSetHandlersResolver.Add("title_font", new CompositeTypeAfterSetValueHandler());
			m_CustomDefaultResolver.Add("title_font", new ThemeTitleFontDefaultResolver());
			m_BasicResolvers.Add("title_font" , new GroupClassThemeStyletitle_fontResolver());
			m_BasicResolvers.Add("title_color" , new GroupClassThemeStyletitle_colorResolver());
			// The four side keys border_bottom, border_left, border_right and border_top get basic
			// resolvers only. Unlike border_color, border_style and border_width, they have no
			// default or after-set entries.
			m_BasicResolvers.Add("border_bottom" , new GroupClassThemeStyleborder_bottomResolver());
			// border_color shares the composite handler. Its four side colours below get only the
			// shared visibility resolver, with no validity or after-set entry.
			m_AfterSetHandlersResolver.Add("border_color", m_AfterSetHandlersResolver["title_font"]);
			m_CustomDefaultResolver.Add("border_color", new MultipleColorDefaultResolver());
			m_BasicResolvers.Add("border_color" , new GroupClassThemeStyleborder_colorResolver());
			m_CustomVisibleResolver.Add("border_bottom_color", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("border_bottom_color" , new GroupClassThemeStyleborder_bottom_colorResolver());
			m_CustomVisibleResolver.Add("border_left_color", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("border_left_color" , new GroupClassThemeStyleborder_left_colorResolver());
			m_CustomVisibleResolver.Add("border_right_color", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("border_right_color" , new GroupClassThemeStyleborder_right_colorResolver());
			m_CustomVisibleResolver.Add("border_top_color", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("border_top_color" , new GroupClassThemeStyleborder_top_colorResolver());
			m_BasicResolvers.Add("border_left" , new GroupClassThemeStyleborder_leftResolver());
			m_BasicResolvers.Add("border_right" , new GroupClassThemeStyleborder_rightResolver());
			// border_style has its own default resolver but no validity, visibility or after-set
			// entry.
			m_CustomDefaultResolver.Add("border_style", new BorderStyleDefaultResolver());
			m_BasicResolvers.Add("border_style" , new GroupClassThemeStyleborder_styleResolver());
			m_BasicResolvers.Add("border_top" , new GroupClassThemeStyleborder_topResolver());
			// border_width is validated and handled after set as a single length through the
			// title_font_size pair. It does not use the composite handler that border_color and
			// border_radius use, yet it still gets a default resolver of its own.
			m_CustomValidResolver.Add("border_width", m_CustomValidResolver["title_font_size"]);
			m_AfterSetHandlersResolver.Add("border_width", m_AfterSetHandlersResolver["title_font_size"]);
			m_CustomDefaultResolver.Add("border_width", new BorderWidthDefaultResolver());
			m_BasicResolvers.Add("border_width" , new GroupClassThemeStyleborder_widthResolver());
			// border_radius pairs the composite handler with its own BorderRadiusDefaultResolver.
			// Its four corners follow.
			m_AfterSetHandlersResolver.Add("border_radius", m_AfterSetHandlersResolver["title_font"]);
			m_CustomDefaultResolver.Add("border_radius", new BorderRadiusDefaultResolver());
			m_BasicResolvers.Add("border_radius" , new GroupClassThemeStyleborder_radiusResolver());
			// Each corner radius takes the shared length validator, the shared length after-set
			// handler and the shared visibility resolver, in that order, before its basic
			// resolver.
			m_CustomValidResolver.Add("border_top_left_radius", m_CustomValidResolver["title_font_size"]);
			m_AfterSetHandlersResolver.Add("border_top_left_radius", m_AfterSetHandlersResolver["title_font_size"]);
			m_CustomVisibleResolver.Add("border_top_left_radius", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("border_top_left_radius" , new GroupClassThemeStyleborder_top_left_radiusResolver());
			m_CustomValidResolver.Add("border_top_right_radius", m_CustomValidResolver["title_font_size"]);
			m_AfterSetHandlersResolver.Add("border_top_right_radius", m_AfterSetHandlersResolver["title_font_size"]);
			m_CustomVisibleResolver.Add("border_top_right_radius", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("border_top_right_radius" , new GroupClassThemeStyleborder_top_right_radiusResolver());
			m_CustomValidResolver.Add("border_bottom_right_radius", m_CustomValidResolver["title_font_size"]);
			m_AfterSetHandlersResolver.Add("border_bottom_right_radius", m_AfterSetHandlersResolver["title_font_size"]);
			m_CustomVisibleResolver.Add("border_bottom_right_radius", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("border_bottom_right_radius" , new GroupClassThemeStyleborder_bottom_right_radiusResolver());
			m_CustomValidResolver.Add("border_bottom_left_radius", m_CustomValidResolver["title_font_size"]);
			m_AfterSetHandlersResolver.Add("border_bottom_left_radius", m_AfterSetHandlersResolver["title_font_size"]);
			m_CustomVisibleResolver.Add("border_bottom_left_radius", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("border_bottom_left_radius" , new GroupClassThemeStyleborder_bottom_left_radiusResolver());
			// AutoLengthPropertyValidResolver, registered under bottom, is the second shared
			// validator. left, right, top, height, width and the four margin sides read it back
			// through the bottom key. bottom itself still uses the shared length after-set handler
			// from title_font_size.
			m_CustomValidResolver.Add("bottom", new AutoLengthPropertyValidResolver());
			m_AfterSetHandlersResolver.Add("bottom", m_AfterSetHandlersResolver["title_font_size"]);
			m_BasicResolvers.Add("bottom" , new GroupClassThemeStylebottomResolver());
			m_BasicResolvers.Add("box_sizing" , new GroupClassThemeStylebox_sizingResolver());
			// box_shadow shares the composite handler and gets its own
			// MultipleBoxShadowDefaultResolver.
			m_AfterSetHandlersResolver.Add("box_shadow", m_AfterSetHandlersResolver["title_font"]);
			m_CustomDefaultResolver.Add("box_shadow", new MultipleBoxShadowDefaultResolver());
			m_BasicResolvers.Add("box_shadow" , new GroupClassThemeStylebox_shadowResolver());
			// The four numeric box-shadow parts (h_boxshadow, v_boxshadow, boxblur, boxspread)
			// each get the shared length validator, length after-set handler and visibility
			// resolver. boxshadow_color and boxshadow_inset get only the visibility resolver.
			m_CustomValidResolver.Add("h_boxshadow", m_CustomValidResolver["title_font_size"]);
			m_AfterSetHandlersResolver.Add("h_boxshadow", m_AfterSetHandlersResolver["title_font_size"]);
			m_CustomVisibleResolver.Add("h_boxshadow", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("h_boxshadow" , new GroupClassThemeStyleh_boxshadowResolver());
			m_CustomValidResolver.Add("v_boxshadow", m_CustomValidResolver["title_font_size"]);
			m_AfterSetHandlersResolver.Add("v_boxshadow", m_AfterSetHandlersResolver["title_font_size"]);
			m_CustomVisibleResolver.Add("v_boxshadow", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("v_boxshadow" , new GroupClassThemeStylev_boxshadowResolver());
			m_CustomValidResolver.Add("boxblur", m_CustomValidResolver["title_font_size"]);
			m_AfterSetHandlersResolver.Add("boxblur", m_AfterSetHandlersResolver["title_font_size"]);
			m_CustomVisibleResolver.Add("boxblur", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("boxblur" , new GroupClassThemeStyleboxblurResolver());
			m_CustomValidResolver.Add("boxspread", m_CustomValidResolver["title_font_size"]);
			m_AfterSetHandlersResolver.Add("boxspread", m_AfterSetHandlersResolver["title_font_size"]);
			m_CustomVisibleResolver.Add("boxspread", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("boxspread" , new GroupClassThemeStyleboxspreadResolver());
			m_CustomVisibleResolver.Add("boxshadow_color", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("boxshadow_color" , new GroupClassThemeStyleboxshadow_colorResolver());
			m_CustomVisibleResolver.Add("boxshadow_inset", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("boxshadow_inset" , new GroupClassThemeStyleboxshadow_insetResolver());
			// clear, float and ime_mode, like box_sizing, overflow, position, z_index and
			// visibility, carry basic resolvers only.
			m_BasicResolvers.Add("clear" , new GroupClassThemeStyleclearResolver());
			m_BasicResolvers.Add("float" , new GroupClassThemeStylefloatResolver());
			m_BasicResolvers.Add("ime_mode" , new GroupClassThemeStyleime_modeResolver());
			// left uses the auto-length validator shared through bottom. Like right and top, and
			// unlike the margin sides, it has no visibility entry.
			m_CustomValidResolver.Add("left", m_CustomValidResolver["bottom"]);
			m_AfterSetHandlersResolver.Add("left", m_AfterSetHandlersResolver["title_font_size"]);
			m_BasicResolvers.Add("left" , new GroupClassThemeStyleleftResolver());
			// margin shares the composite handler and takes its default from
			// MultipleMarginDefaultResolver.
			m_AfterSetHandlersResolver.Add("margin", m_AfterSetHandlersResolver["title_font"]);
			m_CustomDefaultResolver.Add("margin", new MultipleMarginDefaultResolver());
			m_BasicResolvers.Add("margin" , new GroupClassThemeStylemarginResolver());
			// Each margin side gets the auto-length validator from bottom, the shared length
			// after-set handler and the shared visibility resolver.
			m_CustomValidResolver.Add("margin_bottom", m_CustomValidResolver["bottom"]);
			m_AfterSetHandlersResolver.Add("margin_bottom", m_AfterSetHandlersResolver["title_font_size"]);
			m_CustomVisibleResolver.Add("margin_bottom", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("margin_bottom" , new GroupClassThemeStylemargin_bottomResolver());
			m_CustomValidResolver.Add("margin_left", m_CustomValidResolver["bottom"]);
			m_AfterSetHandlersResolver.Add("margin_left", m_AfterSetHandlersResolver["title_font_size"]);
			m_CustomVisibleResolver.Add("margin_left", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("margin_left" , new GroupClassThemeStylemargin_leftResolver());
			m_CustomValidResolver.Add("margin_right", m_CustomValidResolver["bottom"]);
			m_AfterSetHandlersResolver.Add("margin_right", m_AfterSetHandlersResolver["title_font_size"]);
			m_CustomVisibleResolver.Add("margin_right", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("margin_right" , new GroupClassThemeStylemargin_rightResolver());
			m_CustomValidResolver.Add("margin_top", m_CustomValidResolver["bottom"]);
			m_AfterSetHandlersResolver.Add("margin_top", m_AfterSetHandlersResolver["title_font_size"]);
			m_CustomVisibleResolver.Add("margin_top", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("margin_top" , new GroupClassThemeStylemargin_topResolver());
			m_BasicResolvers.Add("overflow" , new GroupClassThemeStyleoverflowResolver());
			// padding shares the composite handler and takes its default from
			// MultiplePaddingDefaultResolver.
			m_AfterSetHandlersResolver.Add("padding", m_AfterSetHandlersResolver["title_font"]);
			m_CustomDefaultResolver.Add("padding", new MultiplePaddingDefaultResolver());
			m_BasicResolvers.Add("padding" , new GroupClassThemeStylepaddingResolver());
			// The padding sides use the plain length validator shared through title_font_size,
			// while the margin sides above use the auto-length one from bottom. Both sets share
			// the length after-set handler and the visibility resolver.
			m_CustomValidResolver.Add("padding_bottom", m_CustomValidResolver["title_font_size"]);
			m_AfterSetHandlersResolver.Add("padding_bottom", m_AfterSetHandlersResolver["title_font_size"]);
			m_CustomVisibleResolver.Add("padding_bottom", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("padding_bottom" , new GroupClassThemeStylepadding_bottomResolver());
			m_CustomValidResolver.Add("padding_left", m_CustomValidResolver["title_font_size"]);
			m_AfterSetHandlersResolver.Add("padding_left", m_AfterSetHandlersResolver["title_font_size"]);
			m_CustomVisibleResolver.Add("padding_left", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("padding_left" , new GroupClassThemeStylepadding_leftResolver());
			m_CustomValidResolver.Add("padding_right", m_CustomValidResolver["title_font_size"]);
			m_AfterSetHandlersResolver.Add("padding_right", m_AfterSetHandlersResolver["title_font_size"]);
			m_CustomVisibleResolver.Add("padding_right", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("padding_right" , new GroupClassThemeStylepadding_rightResolver());
			m_CustomValidResolver.Add("padding_top", m_CustomValidResolver["title_font_size"]);
			m_AfterSetHandlersResolver.Add("padding_top", m_AfterSetHandlersResolver["title_font_size"]);
			m_CustomVisibleResolver.Add("padding_top", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("padding_top" , new GroupClassThemeStylepadding_topResolver());
			m_BasicResolvers.Add("position" , new GroupClassThemeStylepositionResolver());
			m_CustomValidResolver.Add("right", m_CustomValidResolver["bottom"]);
			m_AfterSetHandlersResolver.Add("right", m_AfterSetHandlersResolver["title_font_size"]);
			m_BasicResolvers.Add("right" , new GroupClassThemeStylerightResolver());
			m_CustomValidResolver.Add("top", m_CustomValidResolver["bottom"]);
			m_AfterSetHandlersResolver.Add("top", m_AfterSetHandlersResolver["title_font_size"]);
			m_BasicResolvers.Add("top" , new GroupClassThemeStyletopResolver());
			m_BasicResolvers.Add("z_index" , new GroupClassThemeStylez_indexResolver());
			m_BasicResolvers.Add("visibility" , new GroupClassThemeStylevisibilityResolver());
			// height and width reuse the auto-length validator from bottom and the shared length
			// after-set handler, with no visibility entry.
			m_CustomValidResolver.Add("height", m_CustomValidResolver["bottom"]);
			m_AfterSetHandlersResolver.Add("height", m_AfterSetHandlersResolver["title_font_size"]);
			m_BasicResolvers.Add("height" , new GroupClassThemeStyleheightResolver());
			// NoneLengthPropertyValidResolver is created once here, and max_width reuses it
			// through the max_height key. In the same way, min_width reuses the
			// InheritLengthPropertyValidResolver created for min_height. All four size limits use
			// the shared length after-set handler.
			m_CustomValidResolver.Add("max_height", new NoneLengthPropertyValidResolver());
			m_AfterSetHandlersResolver.Add("max_height", m_AfterSetHandlersResolver["title_font_size"]);
			m_BasicResolvers.Add("max_height" , new GroupClassThemeStylemax_heightResolver());
			m_CustomValidResolver.Add("min_height", new InheritLengthPropertyValidResolver());
			m_AfterSetHandlersResolver.Add("min_height", m_AfterSetHandlersResolver["title_font_size"]);
			m_BasicResolvers.Add("min_height" , new GroupClassThemeStylemin_heightResolver());
			m_CustomValidResolver.Add("width", m_CustomValidResolver["bottom"]);
			m_AfterSetHandlersResolver.Add("width", m_AfterSetHandlersResolver["title_font_size"]);
			m_BasicResolvers.Add("width" , new GroupClassThemeStylewidthResolver());
			// Must stay after the max_height registration it reads. The same holds for min_width
			// and min_height just below.
			m_CustomValidResolver.Add("max_width", m_CustomValidResolver["max_height"]);
			m_AfterSetHandlersResolver.Add("max_width", m_AfterSetHandlersResolver["title_font_size"]);
			m_BasicResolvers.Add("max_width" , new GroupClassThemeStylemax_widthResolver());
			m_CustomValidResolver.Add("min_width", m_CustomValidResolver["min_height"]);
			m_AfterSetHandlersResolver.Add("min_width", m_AfterSetHandlersResolver["title_font_size"]);
			m_BasicResolvers.Add("min_width" , new GroupClassThemeStylemin_widthResolver());
			// The keys from display through cursor are registered with basic resolvers only.
			m_BasicResolvers.Add("display" , new GroupClassThemeStyledisplayResolver());
			m_BasicResolvers.Add("list_style_image" , new GroupClassThemeStylelist_style_imageResolver());
			m_BasicResolvers.Add("list_style_position" , new GroupClassThemeStylelist_style_positionResolver());
			m_BasicResolvers.Add("list_style_type" , new GroupClassThemeStylelist_style_typeResolver());
			m_BasicResolvers.Add("white_space" , new GroupClassThemeStylewhite_spaceResolver());
			m_BasicResolvers.Add("_moz_box_sizing" , new GroupClassThemeStyle_moz_box_sizingResolver());
			m_BasicResolvers.Add("cursor" , new GroupClassThemeStylecursorResolver());
			// font reuses the composite after-set handler and takes its default from
			// ThemeFontDefaultResolver, parallel to title_font with ThemeTitleFontDefaultResolver.
			// Its parts, font_family through text_decoration, mirror the title_font_* set, and
			// each sits behind the shared visibility resolver.
			m_AfterSetHandlersResolver.Add("font", m_AfterSetHandlersResolver["title_font"]);
			m_CustomDefaultResolver.Add("font", new ThemeFontDefaultResolver());
			m_BasicResolvers.Add("font" , new GroupClassThemeStylefontResolver());
			m_CustomVisibleResolver.Add("font_family", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("font_family" , new GroupClassThemeStylefont_familyResolver());
			// font_size is the only font part with validity and after-set entries, matching
			// title_font_size. The other parts get only the visibility resolver.
			m_CustomValidResolver.Add("font_size", m_CustomValidResolver["title_font_size"]);
			m_AfterSetHandlersResolver.Add("font_size", m_AfterSetHandlersResolver["title_font_size"]);
			m_CustomVisibleResolver.Add("font_size", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("font_size" , new GroupClassThemeStylefont_sizeResolver());
			m_CustomVisibleResolver.Add("font_style", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("font_style" , new GroupClassThemeStylefont_styleResolver());
			m_CustomVisibleResolver.Add("font_variant", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("font_variant" , new GroupClassThemeStylefont_variantResolver());
			m_CustomVisibleResolver.Add("font_weight", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("font_weight" , new GroupClassThemeStylefont_weightResolver());
			m_CustomVisibleResolver.Add("text_decoration", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("text_decoration" , new GroupClassThemeStyletext_decorationResolver());
			// color, text_align, text_transform, vertical_align and text_overflow get basic
			// resolvers only.
			m_BasicResolvers.Add("color" , new GroupClassThemeStylecolorResolver());
			// letter_spacing, text_indent and word_spacing take the shared length validator and
			// after-set handler but have no visibility entry, so the shared visibility resolver
			// does not govern them.
			m_CustomValidResolver.Add("letter_spacing", m_CustomValidResolver["title_font_size"]);
			m_AfterSetHandlersResolver.Add("letter_spacing", m_AfterSetHandlersResolver["title_font_size"]);
			m_BasicResolvers.Add("letter_spacing" , new GroupClassThemeStyleletter_spacingResolver());
			m_BasicResolvers.Add("text_align" , new GroupClassThemeStyletext_alignResolver());
			m_CustomValidResolver.Add("text_indent", m_CustomValidResolver["title_font_size"]);
			m_AfterSetHandlersResolver.Add("text_indent", m_AfterSetHandlersResolver["title_font_size"]);
			m_BasicResolvers.Add("text_indent" , new GroupClassThemeStyletext_indentResolver());
			m_BasicResolvers.Add("text_transform" , new GroupClassThemeStyletext_transformResolver());
			m_BasicResolvers.Add("vertical_align" , new GroupClassThemeStylevertical_alignResolver());
			m_CustomValidResolver.Add("word_spacing", m_CustomValidResolver["title_font_size"]);
			m_AfterSetHandlersResolver.Add("word_spacing", m_AfterSetHandlersResolver["title_font_size"]);
			m_BasicResolvers.Add("word_spacing" , new GroupClassThemeStyleword_spacingResolver());
			m_BasicResolvers.Add("text_overflow" , new GroupClassThemeStyletext_overflowResolver());
			// text_shadow shares the composite handler and takes its default from
			// MultipleShadowDefaultResolver. Its parts h_shadow, v_shadow and blur get the shared
			// length pair and visibility resolver, and shadow_color gets only the visibility
			// resolver.
			m_AfterSetHandlersResolver.Add("text_shadow", m_AfterSetHandlersResolver["title_font"]);
			m_CustomDefaultResolver.Add("text_shadow", new MultipleShadowDefaultResolver());
			m_BasicResolvers.Add("text_shadow" , new GroupClassThemeStyletext_shadowResolver());
			m_CustomValidResolver.Add("h_shadow", m_CustomValidResolver["title_font_size"]);
			m_AfterSetHandlersResolver.Add("h_shadow", m_AfterSetHandlersResolver["title_font_size"]);
			m_CustomVisibleResolver.Add("h_shadow", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("h_shadow" , new GroupClassThemeStyleh_shadowResolver());
			m_CustomValidResolver.Add("v_shadow", m_CustomValidResolver["title_font_size"]);
			m_AfterSetHandlersResolver.Add("v_shadow", m_AfterSetHandlersResolver["title_font_size"]);
			m_CustomVisibleResolver.Add("v_shadow", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("v_shadow" , new GroupClassThemeStylev_shadowResolver());
			m_CustomValidResolver.Add("blur", m_CustomValidResolver["title_font_size"]);
			m_AfterSetHandlersResolver.Add("blur", m_AfterSetHandlersResolver["title_font_size"]);
			m_CustomVisibleResolver.Add("blur", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("blur" , new GroupClassThemeStyleblurResolver());
			m_CustomVisibleResolver.Add("shadow_color", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("shadow_color" , new GroupClassThemeStyleshadow_colorResolver());
			// customCssProperties is the last key registered and, like the other plain keys, has
			// only a basic resolver.
			m_BasicResolvers.Add("customCssProperties" , new GroupClassThemeStylecustomCssPropertiesResolver());

			// Assigned after all the maps are filled. The constructor gives it no per-property
			// setup.
			m_ContextResolver = new ContextResolverBase ();
		}
	}
}
