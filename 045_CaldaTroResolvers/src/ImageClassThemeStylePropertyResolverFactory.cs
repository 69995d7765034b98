/*
 * Builds the per-property resolver tables for an image-class theme style by filling maps inherited
 * from ResolverFactoryBase, each keyed by a property name string. Every property gets a basic
 * resolver, and some also get custom default, read-only, visible and valid resolvers or an
 * after-set handler. Many entries take an existing instance out of an earlier key instead of
 * creating a new one, so one object serves a whole family of properties. Because of that reuse,
 * the order of the Add calls matters: a key has to be registered before any later line reads it.
 * The context resolver is assigned last.
 */
using CaldaTro.Common;
using CaldaTro.Common.Resolvers;
using Jalnora.Common.Properties;
using Jalnora.Architecture.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	/// <summary>
	/// Sealed factory whose only behaviour is the constructor below; lookups by property name go
	/// through the maps it fills.
	/// </summary>
	public sealed class ImageClassThemeStylePropertyResolverFactory : ResolverFactoryBase
	{
		/// <summary>
		/// Keys here are property names such as "margin_top" or "ThemeStyleName". The same name
		/// must be used in every map that refers to the same property. An entry that is missing
		/// from an optional map simply leaves that property without that kind of custom resolver or
		/// handler.
		/// </summary>
		public ImageClassThemeStylePropertyResolverFactory()
		{
			// ThemeStyleName is the only property here that gets a custom read-only resolver. It
			// also gets its own after-set handler instance, so it is handled apart from the shared
			// length and composite handlers registered further down.
			m_BasicResolvers.Add("ThemeStyleName", new ImageClassThemeStyleThemeStyleNameResolver());
			m_CustomReadOnlyResolver.Add("ThemeStyleName", new ThemeStyleNameReadOnlyResolver());
			m_AfterSetHandlersResolver.Add("ThemeStyleName", new CaldaTro.Common.Resolvers.Handlers.ThemeStyleNameAfterSetValueHandler());
			// The description gets a custom default resolver from the object description resolver,
			// on top of its basic resolver.
			m_CustomDefaultResolver.Add("ThemeStyleDescription", new ObjectDescriptionResolver());
			m_BasicResolvers.Add("ThemeStyleDescription", new ImageClassThemeStyleThemeStyleDescriptionResolver());
			// This IsDebugVisibleResolver instance, stored under "ThemeStyleCanRename", is the one
			// visibility object that later lines reuse. They read it back through this key for
			// ResponsiveRuleId, the box-shadow and text-shadow parts, the margin and padding
			// sides, the side border colors, the corner radii and the font parts. Swapping the
			// object here changes visibility for all of them.
			m_CustomVisibleResolver.Add("ThemeStyleCanRename", new IsDebugVisibleResolver());
			m_BasicResolvers.Add("ThemeStyleCanRename", new ImageClassThemeStyleThemeStyleCanRenameResolver());
			m_CustomVisibleResolver.Add("ResponsiveRuleId", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("ResponsiveRuleId", new ImageClassThemeStyleResponsiveRuleIdResolver());
			// The external class property gets its own visibility resolver rather than the shared
			// one under "ThemeStyleCanRename".
			m_CustomVisibleResolver.Add("ThemeStyleExternalClass", new CaldaTro.Common.Resolvers.ThemeStyleExternalClassVisibleResolver());
			m_BasicResolvers.Add("ThemeStyleExternalClass", new ImageClassThemeStyleThemeStyleExternalClassResolver());
			m_BasicResolvers.Add("background_attachment", new ImageClassThemeStylebackground_attachmentResolver());
			m_BasicResolvers.Add("background_position", new ImageClassThemeStylebackground_positionResolver());
			m_BasicResolvers.Add("background_repeat", new ImageClassThemeStylebackground_repeatResolver());
			m_BasicResolvers.Add("border_bottom", new ImageClassThemeStyleborder_bottomResolver());
			m_BasicResolvers.Add("border_left", new ImageClassThemeStyleborder_leftResolver());
			m_BasicResolvers.Add("border_right", new ImageClassThemeStyleborder_rightResolver());
			m_BasicResolvers.Add("border_top", new ImageClassThemeStyleborder_topResolver());
			// The AutoLengthPropertyValidResolver created under "bottom" is reused as the
			// validator for left, right, top, height, width and the four margin sides. Later lines
			// look it up as m_CustomValidResolver["bottom"], so "bottom" must stay registered
			// before them.
			m_CustomValidResolver.Add("bottom", new AutoLengthPropertyValidResolver());
			// This LengthPropertyAfterSetValueHandler is the one after-set handler instance shared
			// by every single-length property below. Those lines reach it as
			// m_AfterSetHandlersResolver["bottom"].
			m_AfterSetHandlersResolver.Add("bottom", new CaldaTro.Common.Resolvers.Handlers.LengthPropertyAfterSetValueHandler());
			m_BasicResolvers.Add("bottom", new ImageClassThemeStylebottomResolver());
			m_BasicResolvers.Add("box_sizing", new ImageClassThemeStylebox_sizingResolver());
			// The CompositeTypeAfterSetValueHandler registered under "box_shadow" is reused for
			// margin, padding, border_color, border_radius, font and text_shadow. Each of those
			// composite properties also has its own custom default resolver.
			m_AfterSetHandlersResolver.Add("box_shadow", new CaldaTro.Common.Resolvers.Handlers.CompositeTypeAfterSetValueHandler());
			m_CustomDefaultResolver.Add("box_shadow", new MultipleBoxShadowDefaultResolver());
			m_BasicResolvers.Add("box_shadow", new ImageClassThemeStylebox_shadowResolver());
			// The plain LengthPropertyValidResolver stored under "h_boxshadow" is the shared
			// validator for the shadow offsets, blur and spread, padding sides, border_width,
			// corner radii, font_size, letter_spacing, text_indent, word_spacing and the
			// text-shadow parts.
			m_CustomValidResolver.Add("h_boxshadow", new LengthPropertyValidResolver());
			// Box-shadow parts validate with the plain length resolver but use the same after-set
			// handler as "bottom". The valid and after-set maps are looked up independently, so a
			// property can mix instances from different keys.
			m_AfterSetHandlersResolver.Add("h_boxshadow", m_AfterSetHandlersResolver["bottom"]);
			m_CustomVisibleResolver.Add("h_boxshadow", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("h_boxshadow", new ImageClassThemeStyleh_boxshadowResolver());
			m_CustomValidResolver.Add("v_boxshadow", m_CustomValidResolver["h_boxshadow"]);
			m_AfterSetHandlersResolver.Add("v_boxshadow", m_AfterSetHandlersResolver["bottom"]);
			m_CustomVisibleResolver.Add("v_boxshadow", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("v_boxshadow", new ImageClassThemeStylev_boxshadowResolver());
			m_CustomValidResolver.Add("boxblur", m_CustomValidResolver["h_boxshadow"]);
			m_AfterSetHandlersResolver.Add("boxblur", m_AfterSetHandlersResolver["bottom"]);
			m_CustomVisibleResolver.Add("boxblur", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("boxblur", new ImageClassThemeStyleboxblurResolver());
			m_CustomValidResolver.Add("boxspread", m_CustomValidResolver["h_boxshadow"]);
			m_AfterSetHandlersResolver.Add("boxspread", m_AfterSetHandlersResolver["bottom"]);
			m_CustomVisibleResolver.Add("boxspread", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("boxspread", new ImageClassThemeStyleboxspreadResolver());
			// The color and inset parts of box_shadow take only the shared visibility resolver.
			// They have no valid resolver or after-set handler, unlike the length parts above.
			m_CustomVisibleResolver.Add("boxshadow_color", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("boxshadow_color", new ImageClassThemeStyleboxshadow_colorResolver());
			m_CustomVisibleResolver.Add("boxshadow_inset", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("boxshadow_inset", new ImageClassThemeStyleboxshadow_insetResolver());
			m_BasicResolvers.Add("clear", new ImageClassThemeStyleclearResolver());
			m_BasicResolvers.Add("float", new ImageClassThemeStylefloatResolver());
			m_BasicResolvers.Add("ime_mode", new ImageClassThemeStyleime_modeResolver());
			// From here on, left, right and top each reuse both the validator and the after-set
			// handler registered under "bottom", so all four sides go through the same objects.
			m_CustomValidResolver.Add("left", m_CustomValidResolver["bottom"]);
			m_AfterSetHandlersResolver.Add("left", m_AfterSetHandlersResolver["bottom"]);
			m_BasicResolvers.Add("left", new ImageClassThemeStyleleftResolver());
			m_CustomDefaultResolver.Add("margin", new MultipleMarginDefaultResolver());
			m_AfterSetHandlersResolver.Add("margin", m_AfterSetHandlersResolver["box_shadow"]);
			m_BasicResolvers.Add("margin", new ImageClassThemeStylemarginResolver());
			// Margin sides take their validator from "bottom" (the auto-length one). Padding sides
			// further down take theirs from "h_boxshadow" (the plain length one). Keep these two
			// sources apart when editing.
			m_CustomValidResolver.Add("margin_bottom", m_CustomValidResolver["bottom"]);
			m_AfterSetHandlersResolver.Add("margin_bottom", m_AfterSetHandlersResolver["bottom"]);
			m_CustomVisibleResolver.Add("margin_bottom", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("margin_bottom", new ImageClassThemeStylemargin_bottomResolver());
			m_CustomValidResolver.Add("margin_left", m_CustomValidResolver["bottom"]);
			m_AfterSetHandlersResolver.Add("margin_left", m_AfterSetHandlersResolver["bottom"]);
			m_CustomVisibleResolver.Add("margin_left", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("margin_left", new ImageClassThemeStylemargin_leftResolver());
			m_CustomValidResolver.Add("margin_right", m_CustomValidResolver["bottom"]);
			m_AfterSetHandlersResolver.Add("margin_right", m_AfterSetHandlersResolver["bottom"]);
			m_CustomVisibleResolver.Add("margin_right", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("margin_right", new ImageClassThemeStylemargin_rightResolver());
			m_CustomValidResolver.Add("margin_top", m_CustomValidResolver["bottom"]);
			m_AfterSetHandlersResolver.Add("margin_top", m_AfterSetHandlersResolver["bottom"]);
			m_CustomVisibleResolver.Add("margin_top", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("margin_top", new ImageClassThemeStylemargin_topResolver());
			m_BasicResolvers.Add("overflow", new ImageClassThemeStyleoverflowResolver());
			// The after-set handler is added before the default resolver here, while margin did it
			// the other way round. The maps are separate, so the order between these two lines has
			// no effect; only reading a key before it is added would fail.
			m_AfterSetHandlersResolver.Add("padding", m_AfterSetHandlersResolver["box_shadow"]);
			m_CustomDefaultResolver.Add("padding", new MultiplePaddingDefaultResolver());
			m_BasicResolvers.Add("padding", new ImageClassThemeStylepaddingResolver());
			// Every padding side reuses three shared instances: the plain length validator, the
			// length after-set handler and the debug visibility resolver.
			m_CustomValidResolver.Add("padding_bottom", m_CustomValidResolver["h_boxshadow"]);
			m_AfterSetHandlersResolver.Add("padding_bottom", m_AfterSetHandlersResolver["bottom"]);
			m_CustomVisibleResolver.Add("padding_bottom", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("padding_bottom", new ImageClassThemeStylepadding_bottomResolver());
			m_CustomValidResolver.Add("padding_left", m_CustomValidResolver["h_boxshadow"]);
			m_AfterSetHandlersResolver.Add("padding_left", m_AfterSetHandlersResolver["bottom"]);
			m_CustomVisibleResolver.Add("padding_left", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("padding_left", new ImageClassThemeStylepadding_leftResolver());
			m_CustomValidResolver.Add("padding_right", m_CustomValidResolver["h_boxshadow"]);
			m_AfterSetHandlersResolver.Add("padding_right", m_AfterSetHandlersResolver["bottom"]);
			m_CustomVisibleResolver.Add("padding_right", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("padding_right", new ImageClassThemeStylepadding_rightResolver());
			m_CustomValidResolver.Add("padding_top", m_CustomValidResolver["h_boxshadow"]);
			m_AfterSetHandlersResolver.Add("padding_top", m_AfterSetHandlersResolver["bottom"]);
			m_CustomVisibleResolver.Add("padding_top", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("padding_top", new ImageClassThemeStylepadding_topResolver());
			m_BasicResolvers.Add("position", new ImageClassThemeStylepositionResolver());
			m_CustomValidResolver.Add("right", m_CustomValidResolver["bottom"]);
			m_AfterSetHandlersResolver.Add("right", m_AfterSetHandlersResolver["bottom"]);
			m_BasicResolvers.Add("right", new ImageClassThemeStylerightResolver());
			m_CustomValidResolver.Add("top", m_CustomValidResolver["bottom"]);
			m_AfterSetHandlersResolver.Add("top", m_AfterSetHandlersResolver["bottom"]);
			m_BasicResolvers.Add("top", new ImageClassThemeStyletopResolver());
			m_BasicResolvers.Add("visibility", new ImageClassThemeStylevisibilityResolver());
			m_BasicResolvers.Add("display", new ImageClassThemeStyledisplayResolver());
			m_BasicResolvers.Add("list_style_image", new ImageClassThemeStylelist_style_imageResolver());
			m_BasicResolvers.Add("list_style_position", new ImageClassThemeStylelist_style_positionResolver());
			m_BasicResolvers.Add("list_style_type", new ImageClassThemeStylelist_style_typeResolver());
			m_BasicResolvers.Add("white_space", new ImageClassThemeStylewhite_spaceResolver());
			m_BasicResolvers.Add("_moz_box_sizing", new ImageClassThemeStyle_moz_box_sizingResolver());
			m_BasicResolvers.Add("background_color", new ImageClassThemeStylebackground_colorResolver());
			m_BasicResolvers.Add("background_image", new ImageClassThemeStylebackground_imageResolver());
			// border_color is composite: it uses the shared composite handler and
			// MultipleColorDefaultResolver. Its four side colors below take only the shared
			// visibility resolver.
			m_AfterSetHandlersResolver.Add("border_color", m_AfterSetHandlersResolver["box_shadow"]);
			m_CustomDefaultResolver.Add("border_color", new MultipleColorDefaultResolver());
			m_BasicResolvers.Add("border_color", new ImageClassThemeStyleborder_colorResolver());
			m_CustomVisibleResolver.Add("border_bottom_color", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("border_bottom_color", new ImageClassThemeStyleborder_bottom_colorResolver());
			m_CustomVisibleResolver.Add("border_left_color", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("border_left_color", new ImageClassThemeStyleborder_left_colorResolver());
			m_CustomVisibleResolver.Add("border_right_color", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("border_right_color", new ImageClassThemeStyleborder_right_colorResolver());
			m_CustomVisibleResolver.Add("border_top_color", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("border_top_color", new ImageClassThemeStyleborder_top_colorResolver());
			// border_style gets a custom default and a basic resolver, but no validator and no
			// after-set handler.
			m_CustomDefaultResolver.Add("border_style", new BorderStyleDefaultResolver());
			m_BasicResolvers.Add("border_style", new ImageClassThemeStyleborder_styleResolver());
			// border_width is treated as a length for validation and after-set handling, like
			// "bottom" and "h_boxshadow". It also has its own BorderWidthDefaultResolver.
			m_CustomValidResolver.Add("border_width", m_CustomValidResolver["h_boxshadow"]);
			m_AfterSetHandlersResolver.Add("border_width", m_AfterSetHandlersResolver["bottom"]);
			m_CustomDefaultResolver.Add("border_width", new BorderWidthDefaultResolver());
			m_BasicResolvers.Add("border_width", new ImageClassThemeStyleborder_widthResolver());
			// border_radius is composite, while each of the four corner radii below is handled as
			// a single length with the shared plain validator, the length handler and the debug
			// visibility resolver.
			m_AfterSetHandlersResolver.Add("border_radius", m_AfterSetHandlersResolver["box_shadow"]);
			m_CustomDefaultResolver.Add("border_radius", new BorderRadiusDefaultResolver());
			m_BasicResolvers.Add("border_radius", new ImageClassThemeStyleborder_radiusResolver());
			m_CustomValidResolver.Add("border_top_left_radius", m_CustomValidResolver["h_boxshadow"]);
			m_AfterSetHandlersResolver.Add("border_top_left_radius", m_AfterSetHandlersResolver["bottom"]);
			m_CustomVisibleResolver.Add("border_top_left_radius", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("border_top_left_radius", new ImageClassThemeStyleborder_top_left_radiusResolver());
			m_CustomValidResolver.Add("border_top_right_radius", m_CustomValidResolver["h_boxshadow"]);
			m_AfterSetHandlersResolver.Add("border_top_right_radius", m_AfterSetHandlersResolver["bottom"]);
			m_CustomVisibleResolver.Add("border_top_right_radius", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("border_top_right_radius", new ImageClassThemeStyleborder_top_right_radiusResolver());
			m_CustomValidResolver.Add("border_bottom_right_radius", m_CustomValidResolver["h_boxshadow"]);
			m_AfterSetHandlersResolver.Add("border_bottom_right_radius", m_AfterSetHandlersResolver["bottom"]);
			m_CustomVisibleResolver.Add("border_bottom_right_radius", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("border_bottom_right_radius", new ImageClassThemeStyleborder_bottom_right_radiusResolver());
			m_CustomValidResolver.Add("border_bottom_left_radius", m_CustomValidResolver["h_boxshadow"]);
			m_AfterSetHandlersResolver.Add("border_bottom_left_radius", m_AfterSetHandlersResolver["bottom"]);
			m_CustomVisibleResolver.Add("border_bottom_left_radius", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("border_bottom_left_radius", new ImageClassThemeStyleborder_bottom_left_radiusResolver());
			// font is composite with ThemeFontDefaultResolver. Among its parts, only font_size
			// gets a validator and after-set handler; family, style, variant and weight take only
			// visibility.
			m_AfterSetHandlersResolver.Add("font", m_AfterSetHandlersResolver["box_shadow"]);
			m_CustomDefaultResolver.Add("font", new ThemeFontDefaultResolver());
			m_BasicResolvers.Add("font", new ImageClassThemeStylefontResolver());
			m_CustomVisibleResolver.Add("font_family", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("font_family", new ImageClassThemeStylefont_familyResolver());
			m_CustomValidResolver.Add("font_size", m_CustomValidResolver["h_boxshadow"]);
			m_AfterSetHandlersResolver.Add("font_size", m_AfterSetHandlersResolver["bottom"]);
			m_CustomVisibleResolver.Add("font_size", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("font_size", new ImageClassThemeStylefont_sizeResolver());
			m_CustomVisibleResolver.Add("font_style", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("font_style", new ImageClassThemeStylefont_styleResolver());
			m_CustomVisibleResolver.Add("font_variant", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("font_variant", new ImageClassThemeStylefont_variantResolver());
			m_CustomVisibleResolver.Add("font_weight", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("font_weight", new ImageClassThemeStylefont_weightResolver());
			m_CustomVisibleResolver.Add("text_decoration", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("text_decoration", new ImageClassThemeStyletext_decorationResolver());
			// Plain properties like color, cursor and text_align get only a basic resolver, so
			// they have no custom default, validity, visibility or after-set behaviour here.
			m_BasicResolvers.Add("color", new ImageClassThemeStylecolorResolver());
			m_CustomValidResolver.Add("height", m_CustomValidResolver["bottom"]);
			m_AfterSetHandlersResolver.Add("height", m_AfterSetHandlersResolver["bottom"]);
			m_BasicResolvers.Add("height", new ImageClassThemeStyleheightResolver());
			m_CustomValidResolver.Add("max_height", new NoneLengthPropertyValidResolver());
			m_AfterSetHandlersResolver.Add("max_height", m_AfterSetHandlersResolver["bottom"]);
			m_BasicResolvers.Add("max_height", new ImageClassThemeStylemax_heightResolver());
			m_CustomValidResolver.Add("min_height", new InheritLengthPropertyValidResolver());
			m_AfterSetHandlersResolver.Add("min_height", m_AfterSetHandlersResolver["bottom"]);
			m_BasicResolvers.Add("min_height", new ImageClassThemeStylemin_heightResolver());
			m_CustomValidResolver.Add("width", m_CustomValidResolver["bottom"]);
			m_AfterSetHandlersResolver.Add("width", m_AfterSetHandlersResolver["bottom"]);
			m_BasicResolvers.Add("width", new ImageClassThemeStylewidthResolver());
			m_CustomValidResolver.Add("max_width", m_CustomValidResolver["max_height"]);
			m_AfterSetHandlersResolver.Add("max_width", m_AfterSetHandlersResolver["bottom"]);
			m_BasicResolvers.Add("max_width", new ImageClassThemeStylemax_widthResolver());
			m_CustomValidResolver.Add("min_width", m_CustomValidResolver["min_height"]);
			m_AfterSetHandlersResolver.Add("min_width", m_AfterSetHandlersResolver["bottom"]);
			m_BasicResolvers.Add("min_width", new ImageClassThemeStylemin_widthResolver());
			m_BasicResolvers.Add("cursor", new ImageClassThemeStylecursorResolver());
			m_CustomValidResolver.Add("letter_spacing", m_CustomValidResolver["h_boxshadow"]);
			m_AfterSetHandlersResolver.Add("letter_spacing", m_AfterSetHandlersResolver["bottom"]);
			m_BasicResolvers.Add("letter_spacing", new ImageClassThemeStyleletter_spacingResolver());
			m_BasicResolvers.Add("text_align", new ImageClassThemeStyletext_alignResolver());
			m_CustomValidResolver.Add("text_indent", m_CustomValidResolver["h_boxshadow"]);
			m_AfterSetHandlersResolver.Add("text_indent", m_AfterSetHandlersResolver["bottom"]);
			m_BasicResolvers.Add("text_indent", new ImageClassThemeStyletext_indentResolver());
			m_BasicResolvers.Add("text_transform", new ImageClassThemeStyletext_transformResolver());
			m_BasicResolvers.Add("vertical_align", new ImageClassThemeStylevertical_alignResolver());
			m_CustomValidResolver.Add("word_spacing", m_CustomValidResolver["h_boxshadow"]);
			m_AfterSetHandlersResolver.Add("word_spacing", m_AfterSetHandlersResolver["bottom"]);
			m_BasicResolvers.Add("word_spacing", new ImageClassThemeStyleword_spacingResolver());
			m_BasicResolvers.Add("text_overflow", new ImageClassThemeStyletext_overflowResolver());
			// text_shadow mirrors box_shadow: a composite handler plus a multiple-shadow default.
			// Its h_shadow, v_shadow and blur parts reuse the plain length validator, the length
			// handler and the debug visibility resolver.
			m_AfterSetHandlersResolver.Add("text_shadow", m_AfterSetHandlersResolver["box_shadow"]);
			m_CustomDefaultResolver.Add("text_shadow", new MultipleShadowDefaultResolver());
			m_BasicResolvers.Add("text_shadow", new ImageClassThemeStyletext_shadowResolver());
			m_CustomValidResolver.Add("h_shadow", m_CustomValidResolver["h_boxshadow"]);
			m_AfterSetHandlersResolver.Add("h_shadow", m_AfterSetHandlersResolver["bottom"]);
			m_CustomVisibleResolver.Add("h_shadow", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("h_shadow", new ImageClassThemeStyleh_shadowResolver());
			m_CustomValidResolver.Add("v_shadow", m_CustomValidResolver["h_boxshadow"]);
			m_AfterSetHandlersResolver.Add("v_shadow", m_AfterSetHandlersResolver["bottom"]);
			m_CustomVisibleResolver.Add("v_shadow", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("v_shadow", new ImageClassThemeStylev_shadowResolver());
			m_CustomValidResolver.Add("blur", m_CustomValidResolver["h_boxshadow"]);
			m_AfterSetHandlersResolver.Add("blur", m_AfterSetHandlersResolver["bottom"]);
			m_CustomVisibleResolver.Add("blur", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("blur", new ImageClassThemeStyleblurResolver());
			// shadow_color, like boxshadow_color, gets only the shared visibility resolver and no
			// validator.
			m_CustomVisibleResolver.Add("shadow_color", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("shadow_color", new ImageClassThemeStyleshadow_colorResolver());
			// customCssProperties is the last property registered and has only a basic resolver.
			m_BasicResolvers.Add("customCssProperties", new ImageClassThemeStylecustomCssPropertiesResolver());
			// The context resolver is the only non-map member set here. It gets a new
			// ContextResolverBase after all property maps are filled.
			m_ContextResolver = new ContextResolverBase();
		}
	}
}
