/*
 * Builds the lookup tables that tell a property system how to handle each style property of a tab
 * class theme style, keyed by property name strings such as "ThemeStyleName", "margin" or
 * "border_top_left_radius". The constructor fills dictionaries inherited from ResolverFactoryBase:
 * one basic resolver per key, plus optional custom read-only, default, visibility, validation and
 * after-set entries for some keys. Shorthand keys such as "margin" or "box_shadow" share a
 * composite after-set handler and have their own default resolver, while their component keys
 * mostly share a length validator, a length after-set handler and one visibility resolver. Many
 * entries reuse an instance registered earlier by reading it back by key, so registration order
 * inside each table matters. A context resolver is assigned last, after all property tables are
 * filled.
 */
using CaldaTro.Common;
using CaldaTro.Common.Resolvers;
using Jalnora.Common.Properties;
using Jalnora.Architecture.Common.Resolvers;

namespace CaldaTro.Resolvers
{
    /// <summary>
    /// Sealed and adds no members of its own: all lookup behaviour comes from ResolverFactoryBase,
    /// and this type only fills the inherited tables.
    /// </summary>
    public sealed class TabClassThemeStylePropertyResolverFactory : ResolverFactoryBase
    {
        /// <summary>
        /// All registration happens in this constructor, so each factory instance creates its own
        /// resolver objects, and the reuse by key below shares objects only within one instance.
        /// </summary>
        public TabClassThemeStylePropertyResolverFactory()
        {
			// ThemeStyleName is the only key here with a custom read-only entry, and it also gets
			// its own after-set handler separate from the shared length and composite handlers.
			m_BasicResolvers.Add("ThemeStyleName", new TabClassThemeStyleThemeStyleNameResolver());
			m_CustomReadOnlyResolver.Add("ThemeStyleName", new CaldaTro.Common.Resolvers.ThemeStyleNameReadOnlyResolver());
			m_AfterSetHandlersResolver.Add("ThemeStyleName", new CaldaTro.Common.Resolvers.Handlers.ThemeStyleNameAfterSetValueHandler());
			// Entries for one key may go to different tables in any order; only a read such as
			// m_CustomVisibleResolver["ThemeStyleCanRename"] needs its key already added to that
			// same table.
			m_CustomDefaultResolver.Add("ThemeStyleDescription", new ObjectDescriptionResolver());
			m_BasicResolvers.Add("ThemeStyleDescription", new TabClassThemeStyleThemeStyleDescriptionResolver());
			// This visibility resolver object is the one later read back by the
			// "ThemeStyleCanRename" key and reused for ResponsiveRuleId, the side colors, corner
			// radii, box-shadow and text-shadow parts, margin and padding sides and the font
			// parts, so it must stay above every such read.
			m_CustomVisibleResolver.Add("ThemeStyleCanRename", new CaldaTro.Common.Resolvers.IsDebugVisibleResolver());
			m_BasicResolvers.Add("ThemeStyleCanRename", new TabClassThemeStyleThemeStyleCanRenameResolver());
			m_CustomVisibleResolver.Add("ResponsiveRuleId", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("ResponsiveRuleId", new TabClassThemeStyleResponsiveRuleIdResolver());
			// ThemeStyleExternalClass gets its own visibility resolver instead of the shared one
			// used by the other ThemeStyle keys.
			m_CustomVisibleResolver.Add("ThemeStyleExternalClass", new CaldaTro.Common.Resolvers.ThemeStyleExternalClassVisibleResolver());
			m_BasicResolvers.Add("ThemeStyleExternalClass", new TabClassThemeStyleThemeStyleExternalClassResolver());
			// Keys registered only in m_BasicResolvers, like the background keys, get no custom
			// default, visibility, validation or after-set entry from this factory.
			m_BasicResolvers.Add("background_attachment", new TabClassThemeStylebackground_attachmentResolver());
			m_BasicResolvers.Add("background_color", new TabClassThemeStylebackground_colorResolver());
			m_BasicResolvers.Add("background_image", new TabClassThemeStylebackground_imageResolver());
			m_BasicResolvers.Add("background_position", new TabClassThemeStylebackground_positionResolver());
			m_BasicResolvers.Add("background_repeat", new TabClassThemeStylebackground_repeatResolver());
			m_BasicResolvers.Add("border_bottom", new TabClassThemeStyleborder_bottomResolver());
			// First registration of the composite after-set handler; border_radius, box_shadow,
			// margin, padding, font and text_shadow all read it back through the "border_color"
			// key, so this key must keep this entry and stay above those reads.
			m_AfterSetHandlersResolver.Add("border_color", new CaldaTro.Common.Resolvers.Handlers.CompositeTypeAfterSetValueHandler());
			// Every key sharing the composite handler also gets its own default resolver:
			// border_color here, then border_radius, box_shadow, margin, padding, font and
			// text_shadow each register a distinct default resolver type.
			m_CustomDefaultResolver.Add("border_color", new CaldaTro.Common.Resolvers.MultipleColorDefaultResolver());
			m_BasicResolvers.Add("border_color", new TabClassThemeStyleborder_colorResolver());
			// The four side colors get only the shared visibility resolver and a basic resolver,
			// without the validation and after-set entries that the length parts such as the
			// corner radii get.
			m_CustomVisibleResolver.Add("border_bottom_color", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("border_bottom_color", new TabClassThemeStyleborder_bottom_colorResolver());
			m_CustomVisibleResolver.Add("border_left_color", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("border_left_color", new TabClassThemeStyleborder_left_colorResolver());
			m_CustomVisibleResolver.Add("border_right_color", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("border_right_color", new TabClassThemeStyleborder_right_colorResolver());
			m_CustomVisibleResolver.Add("border_top_color", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("border_top_color", new TabClassThemeStyleborder_top_colorResolver());
			m_BasicResolvers.Add("border_left", new TabClassThemeStyleborder_leftResolver());
			m_BasicResolvers.Add("border_right", new TabClassThemeStyleborder_rightResolver());
			m_CustomDefaultResolver.Add("border_style", new CaldaTro.Common.Resolvers.BorderStyleDefaultResolver());
			m_BasicResolvers.Add("border_style", new TabClassThemeStyleborder_styleResolver());
			m_BasicResolvers.Add("border_top", new TabClassThemeStyleborder_topResolver());
			// Sets up the length validator and length after-set handler that most length keys
			// below reuse through the "border_width" key; deleting or moving this block below
			// those reads breaks all of them.
			m_CustomValidResolver.Add("border_width", new CaldaTro.Common.Resolvers.LengthPropertyValidResolver());
			m_AfterSetHandlersResolver.Add("border_width", new CaldaTro.Common.Resolvers.Handlers.LengthPropertyAfterSetValueHandler());
			// border_width is the only key that has both this length validator and its own default
			// resolver; the other keys reusing the validator get no default entry.
			m_CustomDefaultResolver.Add("border_width", new CaldaTro.Common.Resolvers.BorderWidthDefaultResolver());
			m_BasicResolvers.Add("border_width", new TabClassThemeStyleborder_widthResolver());
			m_AfterSetHandlersResolver.Add("border_radius", m_AfterSetHandlersResolver["border_color"]);
			m_CustomDefaultResolver.Add("border_radius", new CaldaTro.Common.Resolvers.BorderRadiusDefaultResolver());
			m_BasicResolvers.Add("border_radius", new TabClassThemeStyleborder_radiusResolver());
			// Each corner radius follows the same four-table pattern: shared length validator,
			// shared length after-set handler, shared visibility resolver, then its own basic
			// resolver.
			m_CustomValidResolver.Add("border_top_left_radius", m_CustomValidResolver["border_width"]);
			m_AfterSetHandlersResolver.Add("border_top_left_radius", m_AfterSetHandlersResolver["border_width"]);
			m_CustomVisibleResolver.Add("border_top_left_radius", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("border_top_left_radius", new TabClassThemeStyleborder_top_left_radiusResolver());
			m_CustomValidResolver.Add("border_top_right_radius", m_CustomValidResolver["border_width"]);
			m_AfterSetHandlersResolver.Add("border_top_right_radius", m_AfterSetHandlersResolver["border_width"]);
			m_CustomVisibleResolver.Add("border_top_right_radius", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("border_top_right_radius", new TabClassThemeStyleborder_top_right_radiusResolver());
			m_CustomValidResolver.Add("border_bottom_right_radius", m_CustomValidResolver["border_width"]);
			m_AfterSetHandlersResolver.Add("border_bottom_right_radius", m_AfterSetHandlersResolver["border_width"]);
			m_CustomVisibleResolver.Add("border_bottom_right_radius", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("border_bottom_right_radius", new TabClassThemeStyleborder_bottom_right_radiusResolver());
			m_CustomValidResolver.Add("border_bottom_left_radius", m_CustomValidResolver["border_width"]);
			m_AfterSetHandlersResolver.Add("border_bottom_left_radius", m_AfterSetHandlersResolver["border_width"]);
			m_CustomVisibleResolver.Add("border_bottom_left_radius", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("border_bottom_left_radius", new TabClassThemeStyleborder_bottom_left_radiusResolver());
			// Introduces a second validator type, AutoLengthPropertyValidResolver, and "bottom"
			// becomes the key that left, right, top, height, width and the four margin sides read
			// it back from, while the after-set handler stays the shared length one.
			m_CustomValidResolver.Add("bottom", new CaldaTro.Common.Resolvers.AutoLengthPropertyValidResolver());
			m_AfterSetHandlersResolver.Add("bottom", m_AfterSetHandlersResolver["border_width"]);
			m_BasicResolvers.Add("bottom", new TabClassThemeStylebottomResolver());
			m_BasicResolvers.Add("box_sizing", new TabClassThemeStylebox_sizingResolver());
			// box_shadow is a shorthand like border_color: composite after-set handler plus its
			// own default resolver, with its length parts registered just below.
			m_AfterSetHandlersResolver.Add("box_shadow", m_AfterSetHandlersResolver["border_color"]);
			m_CustomDefaultResolver.Add("box_shadow", new CaldaTro.Common.Resolvers.MultipleBoxShadowDefaultResolver());
			m_BasicResolvers.Add("box_shadow", new TabClassThemeStylebox_shadowResolver());
			// The box-shadow offsets, blur and spread use the border_width validator, not the
			// "bottom" one, and are gated by the shared visibility resolver.
			m_CustomValidResolver.Add("h_boxshadow", m_CustomValidResolver["border_width"]);
			m_AfterSetHandlersResolver.Add("h_boxshadow", m_AfterSetHandlersResolver["border_width"]);
			m_CustomVisibleResolver.Add("h_boxshadow", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("h_boxshadow", new TabClassThemeStyleh_boxshadowResolver());
			m_CustomValidResolver.Add("v_boxshadow", m_CustomValidResolver["border_width"]);
			m_AfterSetHandlersResolver.Add("v_boxshadow", m_AfterSetHandlersResolver["border_width"]);
			m_CustomVisibleResolver.Add("v_boxshadow", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("v_boxshadow", new TabClassThemeStylev_boxshadowResolver());
			m_CustomValidResolver.Add("boxblur", m_CustomValidResolver["border_width"]);
			m_AfterSetHandlersResolver.Add("boxblur", m_AfterSetHandlersResolver["border_width"]);
			m_CustomVisibleResolver.Add("boxblur", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("boxblur", new TabClassThemeStyleboxblurResolver());
			m_CustomValidResolver.Add("boxspread", m_CustomValidResolver["border_width"]);
			m_AfterSetHandlersResolver.Add("boxspread", m_AfterSetHandlersResolver["border_width"]);
			m_CustomVisibleResolver.Add("boxspread", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("boxspread", new TabClassThemeStyleboxspreadResolver());
			m_CustomVisibleResolver.Add("boxshadow_color", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("boxshadow_color", new TabClassThemeStyleboxshadow_colorResolver());
			m_CustomVisibleResolver.Add("boxshadow_inset", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("boxshadow_inset", new TabClassThemeStyleboxshadow_insetResolver());
			m_BasicResolvers.Add("clear", new TabClassThemeStyleclearResolver());
			m_BasicResolvers.Add("float", new TabClassThemeStylefloatResolver());
			m_BasicResolvers.Add("ime_mode", new TabClassThemeStyleime_modeResolver());
			// left, right and top read the validator through "bottom", so they share one validator
			// object with bottom, height, width and the margin sides.
			m_CustomValidResolver.Add("left", m_CustomValidResolver["bottom"]);
			m_AfterSetHandlersResolver.Add("left", m_AfterSetHandlersResolver["border_width"]);
			m_BasicResolvers.Add("left", new TabClassThemeStyleleftResolver());
			// For margin the default resolver is registered before the after-set handler, the
			// reverse of padding; this has no effect because the two tables are separate.
			m_CustomDefaultResolver.Add("margin", new CaldaTro.Common.Resolvers.MultipleMarginDefaultResolver());
			m_AfterSetHandlersResolver.Add("margin", m_AfterSetHandlersResolver["border_color"]);
			m_BasicResolvers.Add("margin", new TabClassThemeStylemarginResolver());
			m_CustomValidResolver.Add("margin_bottom", m_CustomValidResolver["bottom"]);
			m_AfterSetHandlersResolver.Add("margin_bottom", m_AfterSetHandlersResolver["border_width"]);
			m_CustomVisibleResolver.Add("margin_bottom", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("margin_bottom", new TabClassThemeStylemargin_bottomResolver());
			m_CustomValidResolver.Add("margin_left", m_CustomValidResolver["bottom"]);
			m_AfterSetHandlersResolver.Add("margin_left", m_AfterSetHandlersResolver["border_width"]);
			m_CustomVisibleResolver.Add("margin_left", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("margin_left", new TabClassThemeStylemargin_leftResolver());
			m_CustomValidResolver.Add("margin_right", m_CustomValidResolver["bottom"]);
			m_AfterSetHandlersResolver.Add("margin_right", m_AfterSetHandlersResolver["border_width"]);
			m_CustomVisibleResolver.Add("margin_right", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("margin_right", new TabClassThemeStylemargin_rightResolver());
			m_CustomValidResolver.Add("margin_top", m_CustomValidResolver["bottom"]);
			m_AfterSetHandlersResolver.Add("margin_top", m_AfterSetHandlersResolver["border_width"]);
			m_CustomVisibleResolver.Add("margin_top", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("margin_top", new TabClassThemeStylemargin_topResolver());
			m_BasicResolvers.Add("overflow", new TabClassThemeStyleoverflowResolver());
			m_AfterSetHandlersResolver.Add("padding", m_AfterSetHandlersResolver["border_color"]);
			m_CustomDefaultResolver.Add("padding", new CaldaTro.Common.Resolvers.MultiplePaddingDefaultResolver());
			m_BasicResolvers.Add("padding", new TabClassThemeStylepaddingResolver());
			// Padding sides use the same validator as border_width and the corner radii, plus the
			// shared length after-set handler and visibility resolver.
			m_CustomValidResolver.Add("padding_bottom", m_CustomValidResolver["border_width"]);
			m_AfterSetHandlersResolver.Add("padding_bottom", m_AfterSetHandlersResolver["border_width"]);
			m_CustomVisibleResolver.Add("padding_bottom", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("padding_bottom", new TabClassThemeStylepadding_bottomResolver());
			m_CustomValidResolver.Add("padding_left", m_CustomValidResolver["border_width"]);
			m_AfterSetHandlersResolver.Add("padding_left", m_AfterSetHandlersResolver["border_width"]);
			m_CustomVisibleResolver.Add("padding_left", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("padding_left", new TabClassThemeStylepadding_leftResolver());
			m_CustomValidResolver.Add("padding_right", m_CustomValidResolver["border_width"]);
			m_AfterSetHandlersResolver.Add("padding_right", m_AfterSetHandlersResolver["border_width"]);
			m_CustomVisibleResolver.Add("padding_right", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("padding_right", new TabClassThemeStylepadding_rightResolver());
			m_CustomValidResolver.Add("padding_top", m_CustomValidResolver["border_width"]);
			m_AfterSetHandlersResolver.Add("padding_top", m_AfterSetHandlersResolver["border_width"]);
			m_CustomVisibleResolver.Add("padding_top", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("padding_top", new TabClassThemeStylepadding_topResolver());
			// position, z_index and visibility are basic-only, without the validation and
			// after-set entries used by the length keys around them.
			m_BasicResolvers.Add("position", new TabClassThemeStylepositionResolver());
			m_CustomValidResolver.Add("right", m_CustomValidResolver["bottom"]);
			m_AfterSetHandlersResolver.Add("right", m_AfterSetHandlersResolver["border_width"]);
			m_BasicResolvers.Add("right", new TabClassThemeStylerightResolver());
			m_CustomValidResolver.Add("top", m_CustomValidResolver["bottom"]);
			m_AfterSetHandlersResolver.Add("top", m_AfterSetHandlersResolver["border_width"]);
			m_BasicResolvers.Add("top", new TabClassThemeStyletopResolver());
			m_BasicResolvers.Add("z_index", new TabClassThemeStylez_indexResolver());
			m_BasicResolvers.Add("visibility", new TabClassThemeStylevisibilityResolver());
			// height and width reuse the validator registered under "bottom" and the length
			// after-set handler, but no visibility resolver, so they are not gated like the margin
			// and padding sides.
			m_CustomValidResolver.Add("height", m_CustomValidResolver["bottom"]);
			m_AfterSetHandlersResolver.Add("height", m_AfterSetHandlersResolver["border_width"]);
			m_BasicResolvers.Add("height", new TabClassThemeStyleheightResolver());
			m_CustomValidResolver.Add("max_height", new CaldaTro.Common.Resolvers.NoneLengthPropertyValidResolver());
			m_AfterSetHandlersResolver.Add("max_height", m_AfterSetHandlersResolver["border_width"]);
			m_BasicResolvers.Add("max_height", new TabClassThemeStylemax_heightResolver());
			m_CustomValidResolver.Add("min_height", new CaldaTro.Common.Resolvers.InheritLengthPropertyValidResolver());
			m_AfterSetHandlersResolver.Add("min_height", m_AfterSetHandlersResolver["border_width"]);
			m_BasicResolvers.Add("min_height", new TabClassThemeStylemin_heightResolver());
			m_CustomValidResolver.Add("width", m_CustomValidResolver["bottom"]);
			m_AfterSetHandlersResolver.Add("width", m_AfterSetHandlersResolver["border_width"]);
			m_BasicResolvers.Add("width", new TabClassThemeStylewidthResolver());
			m_CustomValidResolver.Add("max_width", m_CustomValidResolver["max_height"]);
			m_AfterSetHandlersResolver.Add("max_width", m_AfterSetHandlersResolver["border_width"]);
			m_BasicResolvers.Add("max_width", new TabClassThemeStylemax_widthResolver());
			m_CustomValidResolver.Add("min_width", m_CustomValidResolver["min_height"]);
			m_AfterSetHandlersResolver.Add("min_width", m_AfterSetHandlersResolver["border_width"]);
			m_BasicResolvers.Add("min_width", new TabClassThemeStylemin_widthResolver());
			m_BasicResolvers.Add("display", new TabClassThemeStyledisplayResolver());
			m_BasicResolvers.Add("list_style_image", new TabClassThemeStylelist_style_imageResolver());
			m_BasicResolvers.Add("list_style_position", new TabClassThemeStylelist_style_positionResolver());
			m_BasicResolvers.Add("list_style_type", new TabClassThemeStylelist_style_typeResolver());
			m_BasicResolvers.Add("white_space", new TabClassThemeStylewhite_spaceResolver());
			// _moz_box_sizing is a separate key from box_sizing, each with its own basic resolver
			// and no other entries.
			m_BasicResolvers.Add("_moz_box_sizing", new TabClassThemeStyle_moz_box_sizingResolver());
			m_BasicResolvers.Add("cursor", new TabClassThemeStylecursorResolver());
			// font is a shorthand key: composite after-set handler and its own default resolver,
			// with its parts registered after it and gated by the shared visibility resolver.
			m_AfterSetHandlersResolver.Add("font", m_AfterSetHandlersResolver["border_color"]);
			m_CustomDefaultResolver.Add("font", new CaldaTro.Common.Resolvers.ThemeFontDefaultResolver());
			m_BasicResolvers.Add("font", new TabClassThemeStylefontResolver());
			m_CustomVisibleResolver.Add("font_family", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("font_family", new TabClassThemeStylefont_familyResolver());
			// font_size is the only font part that also gets the border_width validator and the
			// length after-set handler; the other font parts and text_decoration get visibility
			// gating only.
			m_CustomValidResolver.Add("font_size", m_CustomValidResolver["border_width"]);
			m_AfterSetHandlersResolver.Add("font_size", m_AfterSetHandlersResolver["border_width"]);
			m_CustomVisibleResolver.Add("font_size", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("font_size", new TabClassThemeStylefont_sizeResolver());
			m_CustomVisibleResolver.Add("font_style", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("font_style", new TabClassThemeStylefont_styleResolver());
			m_CustomVisibleResolver.Add("font_variant", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("font_variant", new TabClassThemeStylefont_variantResolver());
			m_CustomVisibleResolver.Add("font_weight", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("font_weight", new TabClassThemeStylefont_weightResolver());
			m_CustomVisibleResolver.Add("text_decoration", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("text_decoration", new TabClassThemeStyletext_decorationResolver());
			m_BasicResolvers.Add("color", new TabClassThemeStylecolorResolver());
			// letter_spacing, text_indent and word_spacing use the border_width validator and the
			// length after-set handler but no visibility resolver, so they are not gated like the
			// shorthand parts.
			m_CustomValidResolver.Add("letter_spacing", m_CustomValidResolver["border_width"]);
			m_AfterSetHandlersResolver.Add("letter_spacing", m_AfterSetHandlersResolver["border_width"]);
			m_BasicResolvers.Add("letter_spacing", new TabClassThemeStyleletter_spacingResolver());
			m_BasicResolvers.Add("text_align", new TabClassThemeStyletext_alignResolver());
			m_CustomValidResolver.Add("text_indent", m_CustomValidResolver["border_width"]);
			m_AfterSetHandlersResolver.Add("text_indent", m_AfterSetHandlersResolver["border_width"]);
			m_BasicResolvers.Add("text_indent", new TabClassThemeStyletext_indentResolver());
			m_BasicResolvers.Add("text_transform", new TabClassThemeStyletext_transformResolver());
			m_BasicResolvers.Add("vertical_align", new TabClassThemeStylevertical_alignResolver());
			m_CustomValidResolver.Add("word_spacing", m_CustomValidResolver["border_width"]);
			m_AfterSetHandlersResolver.Add("word_spacing", m_AfterSetHandlersResolver["border_width"]);
			m_BasicResolvers.Add("word_spacing", new TabClassThemeStyleword_spacingResolver());
			m_BasicResolvers.Add("text_overflow", new TabClassThemeStyletext_overflowResolver());
			// text_shadow follows the same shorthand pattern as box_shadow, with its offsets and
			// blur below reusing the border_width validator and the shared visibility resolver.
			m_AfterSetHandlersResolver.Add("text_shadow", m_AfterSetHandlersResolver["border_color"]);
			m_CustomDefaultResolver.Add("text_shadow", new CaldaTro.Common.Resolvers.MultipleShadowDefaultResolver());
			m_BasicResolvers.Add("text_shadow", new TabClassThemeStyletext_shadowResolver());
			m_CustomValidResolver.Add("h_shadow", m_CustomValidResolver["border_width"]);
			m_AfterSetHandlersResolver.Add("h_shadow", m_AfterSetHandlersResolver["border_width"]);
			m_CustomVisibleResolver.Add("h_shadow", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("h_shadow", new TabClassThemeStyleh_shadowResolver());
			m_CustomValidResolver.Add("v_shadow", m_CustomValidResolver["border_width"]);
			m_AfterSetHandlersResolver.Add("v_shadow", m_AfterSetHandlersResolver["border_width"]);
			m_CustomVisibleResolver.Add("v_shadow", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("v_shadow", new TabClassThemeStylev_shadowResolver());
			m_CustomValidResolver.Add("blur", m_CustomValidResolver["border_width"]);
			m_AfterSetHandlersResolver.Add("blur", m_AfterSetHandlersResolver["border_width"]);
			m_CustomVisibleResolver.Add("blur", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("blur", new TabClassThemeStyleblurResolver());
			m_CustomVisibleResolver.Add("shadow_color", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("shadow_color", new TabClassThemeStyleshadow_colorResolver());
			// customCssProperties is registered with a basic resolver only, like the other plain
			// keys.
			m_BasicResolvers.Add("customCssProperties", new TabClassThemeStylecustomCssPropertiesResolver());
			// The context resolver is assigned after all property tables are filled, and a plain
			// ContextResolverBase instance is used rather than a derived type.
			m_ContextResolver = new ContextResolverBase();
		}

    }
}
