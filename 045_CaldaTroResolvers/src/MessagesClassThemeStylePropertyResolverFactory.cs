/*
 * Registers, for each style property name of a message-class theme style, the objects that resolve
 * and police that property. Each key gets a basic resolver. Some keys also get entries in separate
 * custom default, visibility, validity, read-only and after-set tables inherited from
 * ResolverFactoryBase. All of the work happens in the constructor, so the factory is fully
 * populated as soon as it exists. Many keys reuse one instance that was registered earlier under
 * another key, so related properties share a single rule object, and those lookups tie the code to
 * the order of registration below. The context resolver is assigned last.
 */
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
    /// <summary>
    /// Sealed, so no subclass can add to these tables. A new style property is added by editing the
    /// constructor below.
    /// </summary>
    public sealed class MessagesClassThemeStylePropertyResolverFactory : ResolverFactoryBase
    {
		/// <summary>
		/// Every line after the base call adds to the inherited tables. Every key placed in a
		/// custom default, visibility, validity, read-only or after-set table here also gets an
		/// m_BasicResolvers entry under exactly the same string.
		/// </summary>
		public MessagesClassThemeStylePropertyResolverFactory()
            : base()
        {

			// ThemeStyleName is the only key given a custom read-only resolver. Its after-set
			// handler is its own instance, not the composite or length handler shared further
			// down.
			m_BasicResolvers.Add("ThemeStyleName", new MessagesClassThemeStyleThemeStyleNameResolver());
			m_CustomReadOnlyResolver.Add("ThemeStyleName", new CaldaTro.Common.Resolvers.ThemeStyleNameReadOnlyResolver());
			m_AfterSetHandlersResolver.Add("ThemeStyleName", new CaldaTro.Common.Resolvers.Handlers.ThemeStyleNameAfterSetValueHandler());
			// ThemeStyleDescription is the only key whose resolver comes from the
			// Jalnora.Architecture.Common.Resolvers namespace. Every other custom resolver here
			// comes from CaldaTro.Common.
			m_CustomDefaultResolver.Add("ThemeStyleDescription", new Jalnora.Architecture.Common.Resolvers.ObjectDescriptionResolver());
			m_BasicResolvers.Add("ThemeStyleDescription", new MessagesClassThemeStyleThemeStyleDescriptionResolver());
			// The instance stored here under ThemeStyleCanRename becomes the single visibility
			// rule for many sub-properties below, which read it back by this key. Replacing this
			// object changes visibility for all of them at once.
			m_CustomVisibleResolver.Add("ThemeStyleCanRename", new CaldaTro.Common.Resolvers.IsDebugVisibleResolver());
			m_BasicResolvers.Add("ThemeStyleCanRename", new MessagesClassThemeStyleThemeStyleCanRenameResolver());
			// The indexer reads the instance registered just above, so this line and every later
			// reuse of the ThemeStyleCanRename key must stay after that registration. Moving them
			// earlier would look up a key that has not been added yet.
			m_CustomVisibleResolver.Add("ResponsiveRuleId", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("ResponsiveRuleId", new MessagesClassThemeStyleResponsiveRuleIdResolver());
			// ThemeStyleExternalClass gets its own visibility resolver instead of the shared
			// ThemeStyleCanRename rule.
			m_CustomVisibleResolver.Add("ThemeStyleExternalClass", new CaldaTro.Common.Resolvers.ThemeStyleExternalClassVisibleResolver());
			m_BasicResolvers.Add("ThemeStyleExternalClass", new MessagesClassThemeStyleThemeStyleExternalClassResolver());
			// The background properties, like the other keys below that have only a basic
			// resolver, get no custom default, validity, visibility or after-set entry from this
			// factory.
			m_BasicResolvers.Add("background_attachment", new MessagesClassThemeStylebackground_attachmentResolver());
			m_BasicResolvers.Add("background_color", new MessagesClassThemeStylebackground_colorResolver());
			m_BasicResolvers.Add("background_image", new MessagesClassThemeStylebackground_imageResolver());
			m_BasicResolvers.Add("background_position", new MessagesClassThemeStylebackground_positionResolver());
			m_BasicResolvers.Add("background_repeat", new MessagesClassThemeStylebackground_repeatResolver());
			// The four side shorthands border_bottom, border_left, border_right and border_top get
			// only basic resolvers. By contrast, border_color, border_style and border_width carry
			// defaults, and border_color and border_width also carry after-set handlers.
			m_BasicResolvers.Add("border_bottom", new MessagesClassThemeStyleborder_bottomResolver());
			// The CompositeTypeAfterSetValueHandler stored under border_color is later fetched by
			// key for border_radius, box_shadow, margin, padding, font and text_shadow. Each of
			// those also has a custom default resolver of its own.
			m_AfterSetHandlersResolver.Add("border_color", new CaldaTro.Common.Resolvers.Handlers.CompositeTypeAfterSetValueHandler());
			// Only the default for border_color uses MultipleColorDefaultResolver. The other
			// composite keys each get a dedicated default resolver type.
			m_CustomDefaultResolver.Add("border_color", new CaldaTro.Common.Resolvers.MultipleColorDefaultResolver());
			m_BasicResolvers.Add("border_color", new MessagesClassThemeStyleborder_colorResolver());
			// The four side colours share the ThemeStyleCanRename visibility rule but have no
			// validity or after-set entries, unlike the length-valued corner radii below.
			m_CustomVisibleResolver.Add("border_bottom_color", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("border_bottom_color", new MessagesClassThemeStyleborder_bottom_colorResolver());
			m_CustomVisibleResolver.Add("border_left_color", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("border_left_color", new MessagesClassThemeStyleborder_left_colorResolver());
			m_CustomVisibleResolver.Add("border_right_color", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("border_right_color", new MessagesClassThemeStyleborder_right_colorResolver());
			m_CustomVisibleResolver.Add("border_top_color", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("border_top_color", new MessagesClassThemeStyleborder_top_colorResolver());
			m_BasicResolvers.Add("border_left", new MessagesClassThemeStyleborder_leftResolver());
			m_BasicResolvers.Add("border_right", new MessagesClassThemeStyleborder_rightResolver());
			// border_style gets only a custom default alongside its basic resolver, with no
			// validity rule or after-set handler.
			m_CustomDefaultResolver.Add("border_style", new CaldaTro.Common.Resolvers.BorderStyleDefaultResolver());
			m_BasicResolvers.Add("border_style", new MessagesClassThemeStyleborder_styleResolver());
			m_BasicResolvers.Add("border_top", new MessagesClassThemeStyleborder_topResolver());
			// The LengthPropertyValidResolver stored here is the shared validity rule for plain
			// length values. The corner radii, box shadow offsets, blur and spread, padding sides,
			// font_size, letter_spacing, text_indent, word_spacing and the text shadow parts all
			// look it up by the border_width key.
			m_CustomValidResolver.Add("border_width", new CaldaTro.Common.Resolvers.LengthPropertyValidResolver());
			// The LengthPropertyAfterSetValueHandler stored here is reused by every length-valued
			// key below that has an after-set handler. That includes keys validated by the auto,
			// none and inherit length rules, so one handler object serves all of them.
			m_AfterSetHandlersResolver.Add("border_width", new CaldaTro.Common.Resolvers.Handlers.LengthPropertyAfterSetValueHandler());
			m_CustomDefaultResolver.Add("border_width", new CaldaTro.Common.Resolvers.BorderWidthDefaultResolver());
			m_BasicResolvers.Add("border_width", new MessagesClassThemeStyleborder_widthResolver());
			// The border_radius shorthand takes the composite handler, while each of its four
			// corners takes the length handler. The shorthand and the corners therefore react
			// differently after a value is set.
			m_AfterSetHandlersResolver.Add("border_radius", m_AfterSetHandlersResolver["border_color"]);
			m_CustomDefaultResolver.Add("border_radius", new CaldaTro.Common.Resolvers.BorderRadiusDefaultResolver());
			m_BasicResolvers.Add("border_radius", new MessagesClassThemeStyleborder_radiusResolver());
			// Each corner gets three lookups: the length validity rule, the length after-set
			// handler and the shared visibility rule. border_width and ThemeStyleCanRename must
			// already be registered when these lines run.
			m_CustomValidResolver.Add("border_top_left_radius", m_CustomValidResolver["border_width"]);
			m_AfterSetHandlersResolver.Add("border_top_left_radius", m_AfterSetHandlersResolver["border_width"]);
			m_CustomVisibleResolver.Add("border_top_left_radius", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("border_top_left_radius", new MessagesClassThemeStyleborder_top_left_radiusResolver());
			m_CustomValidResolver.Add("border_top_right_radius", m_CustomValidResolver["border_width"]);
			m_AfterSetHandlersResolver.Add("border_top_right_radius", m_AfterSetHandlersResolver["border_width"]);
			m_CustomVisibleResolver.Add("border_top_right_radius", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("border_top_right_radius", new MessagesClassThemeStyleborder_top_right_radiusResolver());
			m_CustomValidResolver.Add("border_bottom_right_radius", m_CustomValidResolver["border_width"]);
			m_AfterSetHandlersResolver.Add("border_bottom_right_radius", m_AfterSetHandlersResolver["border_width"]);
			m_CustomVisibleResolver.Add("border_bottom_right_radius", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("border_bottom_right_radius", new MessagesClassThemeStyleborder_bottom_right_radiusResolver());
			m_CustomValidResolver.Add("border_bottom_left_radius", m_CustomValidResolver["border_width"]);
			m_AfterSetHandlersResolver.Add("border_bottom_left_radius", m_AfterSetHandlersResolver["border_width"]);
			m_CustomVisibleResolver.Add("border_bottom_left_radius", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("border_bottom_left_radius", new MessagesClassThemeStyleborder_bottom_left_radiusResolver());
			// The AutoLengthPropertyValidResolver stored under bottom becomes the shared validity
			// rule for left, right, top, height, width and the four margin sides. Those keys read
			// it back by the bottom key.
			m_CustomValidResolver.Add("bottom", new CaldaTro.Common.Resolvers.AutoLengthPropertyValidResolver());
			m_AfterSetHandlersResolver.Add("bottom", m_AfterSetHandlersResolver["border_width"]);
			m_BasicResolvers.Add("bottom", new MessagesClassThemeStylebottomResolver());
			m_BasicResolvers.Add("box_sizing", new MessagesClassThemeStylebox_sizingResolver());
			// box_shadow is a composite with the shared composite handler and its own default. Its
			// parts h_boxshadow, v_boxshadow, boxblur and boxspread get the length rule, length
			// handler and shared visibility. boxshadow_color and boxshadow_inset get only the
			// shared visibility.
			m_AfterSetHandlersResolver.Add("box_shadow", m_AfterSetHandlersResolver["border_color"]);
			m_CustomDefaultResolver.Add("box_shadow", new CaldaTro.Common.Resolvers.MultipleBoxShadowDefaultResolver());
			m_BasicResolvers.Add("box_shadow", new MessagesClassThemeStylebox_shadowResolver());
			m_CustomValidResolver.Add("h_boxshadow", m_CustomValidResolver["border_width"]);
			m_AfterSetHandlersResolver.Add("h_boxshadow", m_AfterSetHandlersResolver["border_width"]);
			m_CustomVisibleResolver.Add("h_boxshadow", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("h_boxshadow", new MessagesClassThemeStyleh_boxshadowResolver());
			m_CustomValidResolver.Add("v_boxshadow", m_CustomValidResolver["border_width"]);
			m_AfterSetHandlersResolver.Add("v_boxshadow", m_AfterSetHandlersResolver["border_width"]);
			m_CustomVisibleResolver.Add("v_boxshadow", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("v_boxshadow", new MessagesClassThemeStylev_boxshadowResolver());
			m_CustomValidResolver.Add("boxblur", m_CustomValidResolver["border_width"]);
			m_AfterSetHandlersResolver.Add("boxblur", m_AfterSetHandlersResolver["border_width"]);
			m_CustomVisibleResolver.Add("boxblur", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("boxblur", new MessagesClassThemeStyleboxblurResolver());
			m_CustomValidResolver.Add("boxspread", m_CustomValidResolver["border_width"]);
			m_AfterSetHandlersResolver.Add("boxspread", m_AfterSetHandlersResolver["border_width"]);
			m_CustomVisibleResolver.Add("boxspread", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("boxspread", new MessagesClassThemeStyleboxspreadResolver());
			m_CustomVisibleResolver.Add("boxshadow_color", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("boxshadow_color", new MessagesClassThemeStyleboxshadow_colorResolver());
			m_CustomVisibleResolver.Add("boxshadow_inset", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("boxshadow_inset", new MessagesClassThemeStyleboxshadow_insetResolver());
			// clear, float and ime_mode have basic resolvers only.
			m_BasicResolvers.Add("clear", new MessagesClassThemeStyleclearResolver());
			m_BasicResolvers.Add("float", new MessagesClassThemeStylefloatResolver());
			m_BasicResolvers.Add("ime_mode", new MessagesClassThemeStyleime_modeResolver());
			m_CustomValidResolver.Add("left", m_CustomValidResolver["bottom"]);
			m_AfterSetHandlersResolver.Add("left", m_AfterSetHandlersResolver["border_width"]);
			m_BasicResolvers.Add("left", new MessagesClassThemeStyleleftResolver());
			// margin pairs MultipleMarginDefaultResolver with the composite handler. Its default
			// is added before its handler, unlike border_color. These are separate tables, so the
			// order between those two lines does not matter.
			m_CustomDefaultResolver.Add("margin", new CaldaTro.Common.Resolvers.MultipleMarginDefaultResolver());
			m_AfterSetHandlersResolver.Add("margin", m_AfterSetHandlersResolver["border_color"]);
			m_BasicResolvers.Add("margin", new MessagesClassThemeStylemarginResolver());
			// Margin sides validate with the auto-length rule looked up under bottom, whereas the
			// padding sides further down use the plain length rule under border_width. Both margin
			// and padding sides share the length after-set handler and the visibility rule.
			m_CustomValidResolver.Add("margin_bottom", m_CustomValidResolver["bottom"]);
			m_AfterSetHandlersResolver.Add("margin_bottom", m_AfterSetHandlersResolver["border_width"]);
			m_CustomVisibleResolver.Add("margin_bottom", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("margin_bottom", new MessagesClassThemeStylemargin_bottomResolver());
			m_CustomValidResolver.Add("margin_left", m_CustomValidResolver["bottom"]);
			m_AfterSetHandlersResolver.Add("margin_left", m_AfterSetHandlersResolver["border_width"]);
			m_CustomVisibleResolver.Add("margin_left", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("margin_left", new MessagesClassThemeStylemargin_leftResolver());
			m_CustomValidResolver.Add("margin_right", m_CustomValidResolver["bottom"]);
			m_AfterSetHandlersResolver.Add("margin_right", m_AfterSetHandlersResolver["border_width"]);
			m_CustomVisibleResolver.Add("margin_right", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("margin_right", new MessagesClassThemeStylemargin_rightResolver());
			m_CustomValidResolver.Add("margin_top", m_CustomValidResolver["bottom"]);
			m_AfterSetHandlersResolver.Add("margin_top", m_AfterSetHandlersResolver["border_width"]);
			m_CustomVisibleResolver.Add("margin_top", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("margin_top", new MessagesClassThemeStylemargin_topResolver());
			m_BasicResolvers.Add("overflow", new MessagesClassThemeStyleoverflowResolver());
			// padding follows the same composite pattern as margin: the shared composite handler
			// plus its own multiple-value default.
			m_AfterSetHandlersResolver.Add("padding", m_AfterSetHandlersResolver["border_color"]);
			m_CustomDefaultResolver.Add("padding", new CaldaTro.Common.Resolvers.MultiplePaddingDefaultResolver());
			m_BasicResolvers.Add("padding", new MessagesClassThemeStylepaddingResolver());
			m_CustomValidResolver.Add("padding_bottom", m_CustomValidResolver["border_width"]);
			m_AfterSetHandlersResolver.Add("padding_bottom", m_AfterSetHandlersResolver["border_width"]);
			m_CustomVisibleResolver.Add("padding_bottom", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("padding_bottom", new MessagesClassThemeStylepadding_bottomResolver());
			m_CustomValidResolver.Add("padding_left", m_CustomValidResolver["border_width"]);
			m_AfterSetHandlersResolver.Add("padding_left", m_AfterSetHandlersResolver["border_width"]);
			m_CustomVisibleResolver.Add("padding_left", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("padding_left", new MessagesClassThemeStylepadding_leftResolver());
			m_CustomValidResolver.Add("padding_right", m_CustomValidResolver["border_width"]);
			m_AfterSetHandlersResolver.Add("padding_right", m_AfterSetHandlersResolver["border_width"]);
			m_CustomVisibleResolver.Add("padding_right", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("padding_right", new MessagesClassThemeStylepadding_rightResolver());
			m_CustomValidResolver.Add("padding_top", m_CustomValidResolver["border_width"]);
			m_AfterSetHandlersResolver.Add("padding_top", m_AfterSetHandlersResolver["border_width"]);
			m_CustomVisibleResolver.Add("padding_top", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("padding_top", new MessagesClassThemeStylepadding_topResolver());
			// position has no validity rule, although its offsets top, right, bottom and left are
			// validated with the auto-length rule.
			m_BasicResolvers.Add("position", new MessagesClassThemeStylepositionResolver());
			m_CustomValidResolver.Add("right", m_CustomValidResolver["bottom"]);
			m_AfterSetHandlersResolver.Add("right", m_AfterSetHandlersResolver["border_width"]);
			m_BasicResolvers.Add("right", new MessagesClassThemeStylerightResolver());
			m_CustomValidResolver.Add("top", m_CustomValidResolver["bottom"]);
			m_AfterSetHandlersResolver.Add("top", m_AfterSetHandlersResolver["border_width"]);
			m_BasicResolvers.Add("top", new MessagesClassThemeStyletopResolver());
			m_BasicResolvers.Add("visibility", new MessagesClassThemeStylevisibilityResolver());
			m_CustomValidResolver.Add("height", m_CustomValidResolver["bottom"]);
			m_AfterSetHandlersResolver.Add("height", m_AfterSetHandlersResolver["border_width"]);
			m_BasicResolvers.Add("height", new MessagesClassThemeStyleheightResolver());
			// NoneLengthPropertyValidResolver is created once here for max_height, and max_width
			// reads it back under the max_height key. max_width must therefore stay after this
			// line.
			m_CustomValidResolver.Add("max_height", new CaldaTro.Common.Resolvers.NoneLengthPropertyValidResolver());
			m_AfterSetHandlersResolver.Add("max_height", m_AfterSetHandlersResolver["border_width"]);
			m_BasicResolvers.Add("max_height", new MessagesClassThemeStylemax_heightResolver());
			// InheritLengthPropertyValidResolver is created once here for min_height, and
			// min_width reads it back under the min_height key.
			m_CustomValidResolver.Add("min_height", new CaldaTro.Common.Resolvers.InheritLengthPropertyValidResolver());
			m_AfterSetHandlersResolver.Add("min_height", m_AfterSetHandlersResolver["border_width"]);
			m_BasicResolvers.Add("min_height", new MessagesClassThemeStylemin_heightResolver());
			m_CustomValidResolver.Add("width", m_CustomValidResolver["bottom"]);
			m_AfterSetHandlersResolver.Add("width", m_AfterSetHandlersResolver["border_width"]);
			m_BasicResolvers.Add("width", new MessagesClassThemeStylewidthResolver());
			m_CustomValidResolver.Add("max_width", m_CustomValidResolver["max_height"]);
			m_AfterSetHandlersResolver.Add("max_width", m_AfterSetHandlersResolver["border_width"]);
			m_BasicResolvers.Add("max_width", new MessagesClassThemeStylemax_widthResolver());
			m_CustomValidResolver.Add("min_width", m_CustomValidResolver["min_height"]);
			m_AfterSetHandlersResolver.Add("min_width", m_AfterSetHandlersResolver["border_width"]);
			m_BasicResolvers.Add("min_width", new MessagesClassThemeStylemin_widthResolver());
			// display, the list style keys, white_space, _moz_box_sizing and cursor have basic
			// resolvers only. _moz_box_sizing keeps its leading underscore, so it is looked up by
			// that exact string.
			m_BasicResolvers.Add("display", new MessagesClassThemeStyledisplayResolver());
			m_BasicResolvers.Add("list_style_image", new MessagesClassThemeStylelist_style_imageResolver());
			m_BasicResolvers.Add("list_style_position", new MessagesClassThemeStylelist_style_positionResolver());
			m_BasicResolvers.Add("list_style_type", new MessagesClassThemeStylelist_style_typeResolver());
			m_BasicResolvers.Add("white_space", new MessagesClassThemeStylewhite_spaceResolver());
			m_BasicResolvers.Add("_moz_box_sizing", new MessagesClassThemeStyle_moz_box_sizingResolver());
			m_BasicResolvers.Add("cursor", new MessagesClassThemeStylecursorResolver());
			// font is a composite with the shared composite handler and ThemeFontDefaultResolver
			// as its default. font_family, font_style, font_variant and font_weight get only the
			// shared visibility rule. font_size also gets the length validity rule and after-set
			// handler.
			m_AfterSetHandlersResolver.Add("font", m_AfterSetHandlersResolver["border_color"]);
			m_CustomDefaultResolver.Add("font", new CaldaTro.Common.Resolvers.ThemeFontDefaultResolver());
			m_BasicResolvers.Add("font", new MessagesClassThemeStylefontResolver());
			m_CustomVisibleResolver.Add("font_family", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("font_family", new MessagesClassThemeStylefont_familyResolver());
			m_CustomValidResolver.Add("font_size", m_CustomValidResolver["border_width"]);
			m_AfterSetHandlersResolver.Add("font_size", m_AfterSetHandlersResolver["border_width"]);
			m_CustomVisibleResolver.Add("font_size", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("font_size", new MessagesClassThemeStylefont_sizeResolver());
			m_CustomVisibleResolver.Add("font_style", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("font_style", new MessagesClassThemeStylefont_styleResolver());
			m_CustomVisibleResolver.Add("font_variant", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("font_variant", new MessagesClassThemeStylefont_variantResolver());
			m_CustomVisibleResolver.Add("font_weight", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("font_weight", new MessagesClassThemeStylefont_weightResolver());
			// text_decoration shares the ThemeStyleCanRename visibility rule but has no validity
			// or after-set entry.
			m_CustomVisibleResolver.Add("text_decoration", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("text_decoration", new MessagesClassThemeStyletext_decorationResolver());
			// color has a basic resolver only. Unlike boxshadow_color and shadow_color, it has no
			// visibility entry.
			m_BasicResolvers.Add("color", new MessagesClassThemeStylecolorResolver());
			// letter_spacing, text_indent and word_spacing take the length validity rule and
			// after-set handler but no visibility entry. Unlike font_size, they do not use the
			// ThemeStyleCanRename rule.
			m_CustomValidResolver.Add("letter_spacing", m_CustomValidResolver["border_width"]);
			m_AfterSetHandlersResolver.Add("letter_spacing", m_AfterSetHandlersResolver["border_width"]);
			m_BasicResolvers.Add("letter_spacing", new MessagesClassThemeStyleletter_spacingResolver());
			m_BasicResolvers.Add("text_align", new MessagesClassThemeStyletext_alignResolver());
			m_CustomValidResolver.Add("text_indent", m_CustomValidResolver["border_width"]);
			m_AfterSetHandlersResolver.Add("text_indent", m_AfterSetHandlersResolver["border_width"]);
			m_BasicResolvers.Add("text_indent", new MessagesClassThemeStyletext_indentResolver());
			m_BasicResolvers.Add("text_transform", new MessagesClassThemeStyletext_transformResolver());
			m_BasicResolvers.Add("vertical_align", new MessagesClassThemeStylevertical_alignResolver());
			m_CustomValidResolver.Add("word_spacing", m_CustomValidResolver["border_width"]);
			m_AfterSetHandlersResolver.Add("word_spacing", m_AfterSetHandlersResolver["border_width"]);
			m_BasicResolvers.Add("word_spacing", new MessagesClassThemeStyleword_spacingResolver());
			m_BasicResolvers.Add("text_overflow", new MessagesClassThemeStyletext_overflowResolver());
			// text_shadow mirrors box_shadow: a composite handler, its own default, and parts
			// h_shadow, v_shadow, blur and shadow_color. It has no counterpart to boxspread or
			// boxshadow_inset.
			m_AfterSetHandlersResolver.Add("text_shadow", m_AfterSetHandlersResolver["border_color"]);
			m_CustomDefaultResolver.Add("text_shadow", new CaldaTro.Common.Resolvers.MultipleShadowDefaultResolver());
			m_BasicResolvers.Add("text_shadow", new MessagesClassThemeStyletext_shadowResolver());
			m_CustomValidResolver.Add("h_shadow", m_CustomValidResolver["border_width"]);
			m_AfterSetHandlersResolver.Add("h_shadow", m_AfterSetHandlersResolver["border_width"]);
			m_CustomVisibleResolver.Add("h_shadow", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("h_shadow", new MessagesClassThemeStyleh_shadowResolver());
			m_CustomValidResolver.Add("v_shadow", m_CustomValidResolver["border_width"]);
			m_AfterSetHandlersResolver.Add("v_shadow", m_AfterSetHandlersResolver["border_width"]);
			m_CustomVisibleResolver.Add("v_shadow", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("v_shadow", new MessagesClassThemeStylev_shadowResolver());
			m_CustomValidResolver.Add("blur", m_CustomValidResolver["border_width"]);
			m_AfterSetHandlersResolver.Add("blur", m_AfterSetHandlersResolver["border_width"]);
			m_CustomVisibleResolver.Add("blur", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("blur", new MessagesClassThemeStyleblurResolver());
			// shadow_color gets only the shared visibility rule, like boxshadow_color, with no
			// default or validity entry.
			m_CustomVisibleResolver.Add("shadow_color", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("shadow_color", new MessagesClassThemeStyleshadow_colorResolver());
			// customCssProperties has a basic resolver only, with no validity, default, visibility
			// or after-set entry.
			m_BasicResolvers.Add("customCssProperties", new MessagesClassThemeStylecustomCssPropertiesResolver());

			// Assigned after every table is filled. It uses a plain ContextResolverBase instance
			// rather than a type specific to this factory.
			m_ContextResolver = new ContextResolverBase();
		}
    }
}
