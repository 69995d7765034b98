/*
 * Builds, per style property name, the entries that the string-keyed tables inherited from
 * ResolverFactoryBase hold, all in the constructor. Every property gets a basic resolver, and some
 * also get a validator, a default resolver, a visibility resolver, a read-only resolver or an
 * after-set handler in the matching table. Many keys share one instance. A later line reads an
 * entry added earlier and registers that same object under a new key, so the order of the Add
 * calls matters. The last step assigns the context resolver.
 */
using CaldaTro.Common;
using CaldaTro.Common.Resolvers;
using CaldaTro.Common.Resolvers.Handlers;
using Jalnora.Architecture.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	/// <summary>
	/// Declares no fields or methods of its own beyond the constructor. All of its state lives in
	/// the inherited tables and in m_ContextResolver, which the constructor sets.
	/// </summary>
	public sealed class EmbeddedPageClassThemeStylePropertyResolverFactory : ResolverFactoryBase
	{
		/// <summary>
		/// The entries for one property are tied together only by the key string, so a key must be
		/// spelled the same in every table it appears in. For example, "margin_top" appears in the
		/// valid, after-set, visible and basic tables. Shared instances are fetched with the
		/// indexer of the same table. The source key must therefore be registered above every line
		/// that reads it, or that line would look up a key not yet present.
		/// </summary>
		public EmbeddedPageClassThemeStylePropertyResolverFactory()
		{
			// ThemeStyleName is the only key with a read-only resolver. It also has its own
			// after-set handler rather than one of the shared length or composite handlers.
			m_BasicResolvers.Add("ThemeStyleName", new EmbeddedPageClassThemeStyleThemeStyleNameResolver());
			m_CustomReadOnlyResolver.Add("ThemeStyleName", new ThemeStyleNameReadOnlyResolver());
			m_AfterSetHandlersResolver.Add("ThemeStyleName", new ThemeStyleNameAfterSetValueHandler());
			// ThemeStyleDescription takes its default from ObjectDescriptionResolver and has no
			// validator, visibility rule or after-set handler.
			m_CustomDefaultResolver.Add("ThemeStyleDescription", new ObjectDescriptionResolver());
			m_BasicResolvers.Add("ThemeStyleDescription", new EmbeddedPageClassThemeStyleThemeStyleDescriptionResolver());
			// The IsDebugVisibleResolver created here under ThemeStyleCanRename is the single
			// visibility object reused below. It covers ResponsiveRuleId and the parts of box and
			// text shadows, margin, padding, border colors, corner radii, font and
			// text_decoration, so replacing this one registration changes visibility for all of
			// them.
			m_CustomVisibleResolver.Add("ThemeStyleCanRename", new IsDebugVisibleResolver());
			m_BasicResolvers.Add("ThemeStyleCanRename", new EmbeddedPageClassThemeStyleThemeStyleCanRenameResolver());
			m_CustomVisibleResolver.Add("ResponsiveRuleId", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("ResponsiveRuleId", new EmbeddedPageClassThemeStyleResponsiveRuleIdResolver());
			// ThemeStyleExternalClass is the only key whose visibility resolver is not the shared
			// ThemeStyleCanRename instance.
			m_CustomVisibleResolver.Add("ThemeStyleExternalClass", new ThemeStyleExternalClassVisibleResolver());
			m_BasicResolvers.Add("ThemeStyleExternalClass", new EmbeddedPageClassThemeStyleThemeStyleExternalClassResolver());
			// The four border side keys register only a basic resolver, with no validator, default
			// or after-set handler.
			m_BasicResolvers.Add("border_bottom", new EmbeddedPageClassThemeStyleborder_bottomResolver());
			m_BasicResolvers.Add("border_left", new EmbeddedPageClassThemeStyleborder_leftResolver());
			m_BasicResolvers.Add("border_right", new EmbeddedPageClassThemeStyleborder_rightResolver());
			m_BasicResolvers.Add("border_top", new EmbeddedPageClassThemeStyleborder_topResolver());
			// The AutoLengthPropertyValidResolver and LengthPropertyAfterSetValueHandler created
			// for bottom become a shared pair. left, right, top, width, height and the four margin
			// sides copy both through the bottom key. The handler alone is also reused by every
			// other length key, including those validated by the h_boxshadow, max_height or
			// min_height validators.
			m_CustomValidResolver.Add("bottom", new AutoLengthPropertyValidResolver());
			m_AfterSetHandlersResolver.Add("bottom", new LengthPropertyAfterSetValueHandler());
			m_BasicResolvers.Add("bottom", new EmbeddedPageClassThemeStylebottomResolver());
			m_BasicResolvers.Add("box_sizing", new EmbeddedPageClassThemeStylebox_sizingResolver());
			// The CompositeTypeAfterSetValueHandler created for box_shadow is reused for margin,
			// padding, border_color, border_radius, font and text_shadow. Each of those keeps a
			// default resolver of its own and has no validator.
			m_AfterSetHandlersResolver.Add("box_shadow", new CompositeTypeAfterSetValueHandler());
			m_CustomDefaultResolver.Add("box_shadow", new MultipleBoxShadowDefaultResolver());
			m_BasicResolvers.Add("box_shadow", new EmbeddedPageClassThemeStylebox_shadowResolver());
			// The LengthPropertyValidResolver registered for h_boxshadow validates the length keys
			// not covered by the bottom validator. These are the other shadow offsets, blur and
			// spread values, padding sides, border_width, the four corner radii, font_size,
			// letter_spacing, text_indent and word_spacing.
			m_CustomValidResolver.Add("h_boxshadow", new LengthPropertyValidResolver());
			// Reads the bottom handler, so this line must stay below the bottom registration.
			m_AfterSetHandlersResolver.Add("h_boxshadow", m_AfterSetHandlersResolver["bottom"]);
			m_CustomVisibleResolver.Add("h_boxshadow", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("h_boxshadow", new EmbeddedPageClassThemeStyleh_boxshadowResolver());
			m_CustomValidResolver.Add("v_boxshadow", m_CustomValidResolver["h_boxshadow"]);
			m_AfterSetHandlersResolver.Add("v_boxshadow", m_AfterSetHandlersResolver["bottom"]);
			m_CustomVisibleResolver.Add("v_boxshadow", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("v_boxshadow", new EmbeddedPageClassThemeStylev_boxshadowResolver());
			m_CustomValidResolver.Add("boxblur", m_CustomValidResolver["h_boxshadow"]);
			m_AfterSetHandlersResolver.Add("boxblur", m_AfterSetHandlersResolver["bottom"]);
			m_CustomVisibleResolver.Add("boxblur", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("boxblur", new EmbeddedPageClassThemeStyleboxblurResolver());
			m_CustomValidResolver.Add("boxspread", m_CustomValidResolver["h_boxshadow"]);
			m_AfterSetHandlersResolver.Add("boxspread", m_AfterSetHandlersResolver["bottom"]);
			m_CustomVisibleResolver.Add("boxspread", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("boxspread", new EmbeddedPageClassThemeStyleboxspreadResolver());
			// The color and inset parts of the box shadow get only the shared visibility rule,
			// with no validator or after-set handler, unlike the numeric parts above.
			m_CustomVisibleResolver.Add("boxshadow_color", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("boxshadow_color", new EmbeddedPageClassThemeStyleboxshadow_colorResolver());
			m_CustomVisibleResolver.Add("boxshadow_inset", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("boxshadow_inset", new EmbeddedPageClassThemeStyleboxshadow_insetResolver());
			// clear, float and ime_mode register only a basic resolver.
			m_BasicResolvers.Add("clear", new EmbeddedPageClassThemeStyleclearResolver());
			m_BasicResolvers.Add("float", new EmbeddedPageClassThemeStylefloatResolver());
			m_BasicResolvers.Add("ime_mode", new EmbeddedPageClassThemeStyleime_modeResolver());
			// left stores the very objects already held under bottom, not new ones, so any state
			// those objects keep is shared across all keys that copy them.
			m_CustomValidResolver.Add("left", m_CustomValidResolver["bottom"]);
			m_AfterSetHandlersResolver.Add("left", m_AfterSetHandlersResolver["bottom"]);
			m_BasicResolvers.Add("left", new EmbeddedPageClassThemeStyleleftResolver());
			// margin pairs the shared composite handler with its own
			// MultipleMarginDefaultResolver. Its four sides then take the bottom validator, the
			// bottom handler and the shared visibility rule.
			m_CustomDefaultResolver.Add("margin", new MultipleMarginDefaultResolver());
			m_AfterSetHandlersResolver.Add("margin", m_AfterSetHandlersResolver["box_shadow"]);
			m_BasicResolvers.Add("margin", new EmbeddedPageClassThemeStylemarginResolver());
			m_CustomValidResolver.Add("margin_bottom", m_CustomValidResolver["bottom"]);
			m_AfterSetHandlersResolver.Add("margin_bottom", m_AfterSetHandlersResolver["bottom"]);
			m_CustomVisibleResolver.Add("margin_bottom", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("margin_bottom", new EmbeddedPageClassThemeStylemargin_bottomResolver());
			m_CustomValidResolver.Add("margin_left", m_CustomValidResolver["bottom"]);
			m_AfterSetHandlersResolver.Add("margin_left", m_AfterSetHandlersResolver["bottom"]);
			m_CustomVisibleResolver.Add("margin_left", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("margin_left", new EmbeddedPageClassThemeStylemargin_leftResolver());
			m_CustomValidResolver.Add("margin_right", m_CustomValidResolver["bottom"]);
			m_AfterSetHandlersResolver.Add("margin_right", m_AfterSetHandlersResolver["bottom"]);
			m_CustomVisibleResolver.Add("margin_right", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("margin_right", new EmbeddedPageClassThemeStylemargin_rightResolver());
			m_CustomValidResolver.Add("margin_top", m_CustomValidResolver["bottom"]);
			m_AfterSetHandlersResolver.Add("margin_top", m_AfterSetHandlersResolver["bottom"]);
			m_CustomVisibleResolver.Add("margin_top", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("margin_top", new EmbeddedPageClassThemeStylemargin_topResolver());
			// overflow registers only a basic resolver.
			m_BasicResolvers.Add("overflow", new EmbeddedPageClassThemeStyleoverflowResolver());
			// padding mirrors margin, except that its sides take the h_boxshadow validator instead
			// of the bottom one. Keep that split when editing either group.
			m_AfterSetHandlersResolver.Add("padding", m_AfterSetHandlersResolver["box_shadow"]);
			m_CustomDefaultResolver.Add("padding", new MultiplePaddingDefaultResolver());
			m_BasicResolvers.Add("padding", new EmbeddedPageClassThemeStylepaddingResolver());
			m_CustomValidResolver.Add("padding_bottom", m_CustomValidResolver["h_boxshadow"]);
			m_AfterSetHandlersResolver.Add("padding_bottom", m_AfterSetHandlersResolver["bottom"]);
			m_CustomVisibleResolver.Add("padding_bottom", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("padding_bottom", new EmbeddedPageClassThemeStylepadding_bottomResolver());
			m_CustomValidResolver.Add("padding_left", m_CustomValidResolver["h_boxshadow"]);
			m_AfterSetHandlersResolver.Add("padding_left", m_AfterSetHandlersResolver["bottom"]);
			m_CustomVisibleResolver.Add("padding_left", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("padding_left", new EmbeddedPageClassThemeStylepadding_leftResolver());
			m_CustomValidResolver.Add("padding_right", m_CustomValidResolver["h_boxshadow"]);
			m_AfterSetHandlersResolver.Add("padding_right", m_AfterSetHandlersResolver["bottom"]);
			m_CustomVisibleResolver.Add("padding_right", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("padding_right", new EmbeddedPageClassThemeStylepadding_rightResolver());
			m_CustomValidResolver.Add("padding_top", m_CustomValidResolver["h_boxshadow"]);
			m_AfterSetHandlersResolver.Add("padding_top", m_AfterSetHandlersResolver["bottom"]);
			m_CustomVisibleResolver.Add("padding_top", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("padding_top", new EmbeddedPageClassThemeStylepadding_topResolver());
			// position has only a basic resolver. right and top, next, reuse the bottom validator
			// and handler as left does.
			m_BasicResolvers.Add("position", new EmbeddedPageClassThemeStylepositionResolver());
			m_CustomValidResolver.Add("right", m_CustomValidResolver["bottom"]);
			m_AfterSetHandlersResolver.Add("right", m_AfterSetHandlersResolver["bottom"]);
			m_BasicResolvers.Add("right", new EmbeddedPageClassThemeStylerightResolver());
			m_CustomValidResolver.Add("top", m_CustomValidResolver["bottom"]);
			m_AfterSetHandlersResolver.Add("top", m_AfterSetHandlersResolver["bottom"]);
			m_BasicResolvers.Add("top", new EmbeddedPageClassThemeStyletopResolver());
			// The keys from visibility through background_image register only basic resolvers.
			m_BasicResolvers.Add("visibility", new EmbeddedPageClassThemeStylevisibilityResolver());
			m_BasicResolvers.Add("display", new EmbeddedPageClassThemeStyledisplayResolver());
			m_BasicResolvers.Add("list_style_image", new EmbeddedPageClassThemeStylelist_style_imageResolver());
			m_BasicResolvers.Add("list_style_position", new EmbeddedPageClassThemeStylelist_style_positionResolver());
			m_BasicResolvers.Add("list_style_type", new EmbeddedPageClassThemeStylelist_style_typeResolver());
			m_BasicResolvers.Add("white_space", new EmbeddedPageClassThemeStylewhite_spaceResolver());
			m_BasicResolvers.Add("_moz_box_sizing", new EmbeddedPageClassThemeStyle_moz_box_sizingResolver());
			m_BasicResolvers.Add("background_color", new EmbeddedPageClassThemeStylebackground_colorResolver());
			m_BasicResolvers.Add("background_image", new EmbeddedPageClassThemeStylebackground_imageResolver());
			// border_color is a composite with MultipleColorDefaultResolver. Its four side colors
			// get only the shared visibility rule and no validator or after-set handler.
			m_AfterSetHandlersResolver.Add("border_color", m_AfterSetHandlersResolver["box_shadow"]);
			m_CustomDefaultResolver.Add("border_color", new MultipleColorDefaultResolver());
			m_BasicResolvers.Add("border_color", new EmbeddedPageClassThemeStyleborder_colorResolver());
			m_CustomVisibleResolver.Add("border_bottom_color", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("border_bottom_color", new EmbeddedPageClassThemeStyleborder_bottom_colorResolver());
			m_CustomVisibleResolver.Add("border_left_color", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("border_left_color", new EmbeddedPageClassThemeStyleborder_left_colorResolver());
			m_CustomVisibleResolver.Add("border_right_color", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("border_right_color", new EmbeddedPageClassThemeStyleborder_right_colorResolver());
			m_CustomVisibleResolver.Add("border_top_color", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("border_top_color", new EmbeddedPageClassThemeStyleborder_top_colorResolver());
			// border_style gets a default but no validator or after-set handler. border_width,
			// next, gets the h_boxshadow validator, the bottom handler and its own
			// BorderWidthDefaultResolver, yet no visibility rule.
			m_CustomDefaultResolver.Add("border_style", new BorderStyleDefaultResolver());
			m_BasicResolvers.Add("border_style", new EmbeddedPageClassThemeStyleborder_styleResolver());
			m_CustomValidResolver.Add("border_width", m_CustomValidResolver["h_boxshadow"]);
			m_AfterSetHandlersResolver.Add("border_width", m_AfterSetHandlersResolver["bottom"]);
			m_CustomDefaultResolver.Add("border_width", new BorderWidthDefaultResolver());
			m_BasicResolvers.Add("border_width", new EmbeddedPageClassThemeStyleborder_widthResolver());
			// border_radius is a composite with BorderRadiusDefaultResolver. Its four corner keys
			// each reuse the h_boxshadow validator, the bottom handler and the shared visibility
			// rule.
			m_AfterSetHandlersResolver.Add("border_radius", m_AfterSetHandlersResolver["box_shadow"]);
			m_CustomDefaultResolver.Add("border_radius", new BorderRadiusDefaultResolver());
			m_BasicResolvers.Add("border_radius", new EmbeddedPageClassThemeStyleborder_radiusResolver());
			m_CustomValidResolver.Add("border_top_left_radius", m_CustomValidResolver["h_boxshadow"]);
			m_AfterSetHandlersResolver.Add("border_top_left_radius", m_AfterSetHandlersResolver["bottom"]);
			m_CustomVisibleResolver.Add("border_top_left_radius", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("border_top_left_radius", new EmbeddedPageClassThemeStyleborder_top_left_radiusResolver());
			m_CustomValidResolver.Add("border_top_right_radius", m_CustomValidResolver["h_boxshadow"]);
			m_AfterSetHandlersResolver.Add("border_top_right_radius", m_AfterSetHandlersResolver["bottom"]);
			m_CustomVisibleResolver.Add("border_top_right_radius", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("border_top_right_radius", new EmbeddedPageClassThemeStyleborder_top_right_radiusResolver());
			m_CustomValidResolver.Add("border_bottom_right_radius", m_CustomValidResolver["h_boxshadow"]);
			m_AfterSetHandlersResolver.Add("border_bottom_right_radius", m_AfterSetHandlersResolver["bottom"]);
			m_CustomVisibleResolver.Add("border_bottom_right_radius", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("border_bottom_right_radius", new EmbeddedPageClassThemeStyleborder_bottom_right_radiusResolver());
			m_CustomValidResolver.Add("border_bottom_left_radius", m_CustomValidResolver["h_boxshadow"]);
			m_AfterSetHandlersResolver.Add("border_bottom_left_radius", m_AfterSetHandlersResolver["bottom"]);
			m_CustomVisibleResolver.Add("border_bottom_left_radius", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("border_bottom_left_radius", new EmbeddedPageClassThemeStyleborder_bottom_left_radiusResolver());
			// In the font group only font_size is validated and has an after-set handler.
			// font_family, font_style, font_variant, font_weight and the following text_decoration
			// carry just the shared visibility rule.
			m_AfterSetHandlersResolver.Add("font", m_AfterSetHandlersResolver["box_shadow"]);
			m_CustomDefaultResolver.Add("font", new ThemeFontDefaultResolver());
			m_BasicResolvers.Add("font", new EmbeddedPageClassThemeStylefontResolver());
			m_CustomVisibleResolver.Add("font_family", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("font_family", new EmbeddedPageClassThemeStylefont_familyResolver());
			m_CustomValidResolver.Add("font_size", m_CustomValidResolver["h_boxshadow"]);
			m_AfterSetHandlersResolver.Add("font_size", m_AfterSetHandlersResolver["bottom"]);
			m_CustomVisibleResolver.Add("font_size", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("font_size", new EmbeddedPageClassThemeStylefont_sizeResolver());
			m_CustomVisibleResolver.Add("font_style", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("font_style", new EmbeddedPageClassThemeStylefont_styleResolver());
			m_CustomVisibleResolver.Add("font_variant", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("font_variant", new EmbeddedPageClassThemeStylefont_variantResolver());
			m_CustomVisibleResolver.Add("font_weight", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("font_weight", new EmbeddedPageClassThemeStylefont_weightResolver());
			m_CustomVisibleResolver.Add("text_decoration", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("text_decoration", new EmbeddedPageClassThemeStyletext_decorationResolver());
			// color registers only a basic resolver.
			m_BasicResolvers.Add("color", new EmbeddedPageClassThemeStylecolorResolver());
			m_CustomValidResolver.Add("height", m_CustomValidResolver["bottom"]);
			m_AfterSetHandlersResolver.Add("height", m_AfterSetHandlersResolver["bottom"]);
			m_BasicResolvers.Add("height", new EmbeddedPageClassThemeStyleheightResolver());
			// max_height and min_height each get a validator of their own type. max_width and
			// min_width copy these through the height keys, so those lines must stay after these
			// two registrations.
			m_CustomValidResolver.Add("max_height", new NoneLengthPropertyValidResolver());
			m_AfterSetHandlersResolver.Add("max_height", m_AfterSetHandlersResolver["bottom"]);
			m_BasicResolvers.Add("max_height", new EmbeddedPageClassThemeStylemax_heightResolver());
			m_CustomValidResolver.Add("min_height", new InheritLengthPropertyValidResolver());
			m_AfterSetHandlersResolver.Add("min_height", m_AfterSetHandlersResolver["bottom"]);
			m_BasicResolvers.Add("min_height", new EmbeddedPageClassThemeStylemin_heightResolver());
			// width copies the bottom validator and handler just as height does.
			m_CustomValidResolver.Add("width", m_CustomValidResolver["bottom"]);
			m_AfterSetHandlersResolver.Add("width", m_AfterSetHandlersResolver["bottom"]);
			m_BasicResolvers.Add("width", new EmbeddedPageClassThemeStylewidthResolver());
			m_CustomValidResolver.Add("max_width", m_CustomValidResolver["max_height"]);
			m_AfterSetHandlersResolver.Add("max_width", m_AfterSetHandlersResolver["bottom"]);
			m_BasicResolvers.Add("max_width", new EmbeddedPageClassThemeStylemax_widthResolver());
			m_CustomValidResolver.Add("min_width", m_CustomValidResolver["min_height"]);
			m_AfterSetHandlersResolver.Add("min_width", m_AfterSetHandlersResolver["bottom"]);
			m_BasicResolvers.Add("min_width", new EmbeddedPageClassThemeStylemin_widthResolver());
			// cursor, text_align, text_transform, vertical_align and text_overflow have only basic
			// resolvers. letter_spacing, text_indent and word_spacing, placed among them, take the
			// h_boxshadow validator and the bottom handler but no visibility rule.
			m_BasicResolvers.Add("cursor", new EmbeddedPageClassThemeStylecursorResolver());
			m_CustomValidResolver.Add("letter_spacing", m_CustomValidResolver["h_boxshadow"]);
			m_AfterSetHandlersResolver.Add("letter_spacing", m_AfterSetHandlersResolver["bottom"]);
			m_BasicResolvers.Add("letter_spacing", new EmbeddedPageClassThemeStyleletter_spacingResolver());
			m_BasicResolvers.Add("text_align", new EmbeddedPageClassThemeStyletext_alignResolver());
			m_CustomValidResolver.Add("text_indent", m_CustomValidResolver["h_boxshadow"]);
			m_AfterSetHandlersResolver.Add("text_indent", m_AfterSetHandlersResolver["bottom"]);
			m_BasicResolvers.Add("text_indent", new EmbeddedPageClassThemeStyletext_indentResolver());
			m_BasicResolvers.Add("text_transform", new EmbeddedPageClassThemeStyletext_transformResolver());
			m_BasicResolvers.Add("vertical_align", new EmbeddedPageClassThemeStylevertical_alignResolver());
			m_CustomValidResolver.Add("word_spacing", m_CustomValidResolver["h_boxshadow"]);
			m_AfterSetHandlersResolver.Add("word_spacing", m_AfterSetHandlersResolver["bottom"]);
			m_BasicResolvers.Add("word_spacing", new EmbeddedPageClassThemeStyleword_spacingResolver());
			m_BasicResolvers.Add("text_overflow", new EmbeddedPageClassThemeStyletext_overflowResolver());
			// text_shadow repeats the box_shadow layout with its own
			// MultipleShadowDefaultResolver. Its parts h_shadow, v_shadow and blur are validated
			// lengths with the shared visibility rule, and shadow_color gets visibility only. No
			// spread or inset part is registered for it.
			m_AfterSetHandlersResolver.Add("text_shadow", m_AfterSetHandlersResolver["box_shadow"]);
			m_CustomDefaultResolver.Add("text_shadow", new MultipleShadowDefaultResolver());
			m_BasicResolvers.Add("text_shadow", new EmbeddedPageClassThemeStyletext_shadowResolver());
			m_CustomValidResolver.Add("h_shadow", m_CustomValidResolver["h_boxshadow"]);
			m_AfterSetHandlersResolver.Add("h_shadow", m_AfterSetHandlersResolver["bottom"]);
			m_CustomVisibleResolver.Add("h_shadow", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("h_shadow", new EmbeddedPageClassThemeStyleh_shadowResolver());
			m_CustomValidResolver.Add("v_shadow", m_CustomValidResolver["h_boxshadow"]);
			m_AfterSetHandlersResolver.Add("v_shadow", m_AfterSetHandlersResolver["bottom"]);
			m_CustomVisibleResolver.Add("v_shadow", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("v_shadow", new EmbeddedPageClassThemeStylev_shadowResolver());
			m_CustomValidResolver.Add("blur", m_CustomValidResolver["h_boxshadow"]);
			m_AfterSetHandlersResolver.Add("blur", m_AfterSetHandlersResolver["bottom"]);
			m_CustomVisibleResolver.Add("blur", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("blur", new EmbeddedPageClassThemeStyleblurResolver());
			m_CustomVisibleResolver.Add("shadow_color", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("shadow_color", new EmbeddedPageClassThemeStyleshadow_colorResolver());
			// customCssProperties has only a basic resolver, with no validator, default,
			// visibility or after-set entry.
			m_BasicResolvers.Add("customCssProperties", new EmbeddedPageClassThemeStylecustomCssPropertiesResolver());
			// Runs after every table entry is added. The context resolver is built with no
			// arguments, so it receives none of the tables filled above.
			m_ContextResolver = new ContextResolverBase();
		}
	}
}
