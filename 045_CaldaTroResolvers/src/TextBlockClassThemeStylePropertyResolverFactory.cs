/*
 * Builds one per-property table of resolvers for a theme style's settings by filling the keyed
 * collections inherited from ResolverFactoryBase, keyed by property name. Every key registered
 * here gets a basic resolver, and some keys also get a read-only, default, visibility, validity or
 * after-set entry. Many entries reuse one object registered under an earlier key: the constructor
 * reads that earlier entry back through the indexer. So the order of the Add calls matters, and an
 * anchor key must be added before any line that reads it. The context resolver is assigned once at
 * the end and is not keyed by property.
 */
#region Using Directives

using CaldaTro.Common.Resolvers;

using CaldaTro.Common.Resolvers.Handlers;

#endregion
namespace CaldaTro.Resolvers
{
	/// <summary>
	/// Sealed factory whose behaviour lives entirely in its constructor; all lookup logic for the
	/// filled collections comes from ResolverFactoryBase.
	/// </summary>
	public sealed class TextBlockClassThemeStylePropertyResolverFactory: ResolverFactoryBase
	{
		/// <summary>
		/// Runs the base constructor first because the body writes straight into the inherited
		/// collections, which must already exist when the first Add call runs.
		/// </summary>
		public TextBlockClassThemeStylePropertyResolverFactory(): base()
		{
			// ThemeStyleName is the only key with a read-only resolver, and it also gets its own
			// after-set handler, so it has three separate roles in three collections.
			m_BasicResolvers.Add("ThemeStyleName", new TextBlockClassThemeStyleThemeStyleNameResolver());
			m_CustomReadOnlyResolver.Add("ThemeStyleName", new ThemeStyleNameReadOnlyResolver());
			m_AfterSetHandlersResolver.Add("ThemeStyleName", new ThemeStyleNameAfterSetValueHandler());
			// The description default resolver is written with its full namespace. It is the only
			// default here that is not paired with an after-set handler of the composite kind.
			m_CustomDefaultResolver.Add("ThemeStyleDescription", new Jalnora.Architecture.Common.Resolvers.ObjectDescriptionResolver());
			m_BasicResolvers.Add("ThemeStyleDescription", new TextBlockClassThemeStyleThemeStyleDescriptionResolver());
			m_CustomVisibleResolver.Add("ThemeStyleCanRename", new IsDebugVisibleResolver());
			m_BasicResolvers.Add("ThemeStyleCanRename", new TextBlockClassThemeStyleThemeStyleCanRenameResolver());
			// Reuses the anchor object rather than creating a new one. Any state held by that
			// single instance is therefore shared by every key that points at it.
			m_CustomVisibleResolver.Add("ResponsiveRuleId", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("ResponsiveRuleId", new TextBlockClassThemeStyleResponsiveRuleIdResolver());
			// ThemeStyleExternalClass is the one key, besides the anchor, whose visibility
			// resolver is its own new instance instead of the shared one.
			m_CustomVisibleResolver.Add("ThemeStyleExternalClass", new ThemeStyleExternalClassVisibleResolver());
			m_BasicResolvers.Add("ThemeStyleExternalClass", new TextBlockClassThemeStyleThemeStyleExternalClassResolver());
			// These background and border side keys get only a basic resolver. They have no custom
			// validity, default, visibility or after-set entry in this table.
			m_BasicResolvers.Add("background_attachment", new TextBlockClassThemeStylebackground_attachmentResolver());
			m_BasicResolvers.Add("background_position", new TextBlockClassThemeStylebackground_positionResolver());
			m_BasicResolvers.Add("background_repeat", new TextBlockClassThemeStylebackground_repeatResolver());
			m_BasicResolvers.Add("border_bottom", new TextBlockClassThemeStyleborder_bottomResolver());
			m_BasicResolvers.Add("border_left", new TextBlockClassThemeStyleborder_leftResolver());
			m_BasicResolvers.Add("border_right", new TextBlockClassThemeStyleborder_rightResolver());
			m_BasicResolvers.Add("border_top", new TextBlockClassThemeStyleborder_topResolver());
			// "bottom" is the anchor for two shared objects: the AutoLengthPropertyValidResolver
			// and the LengthPropertyAfterSetValueHandler. Lines further down index "bottom" in
			// both collections, so these two Adds must stay above them.
			m_CustomValidResolver.Add("bottom", new AutoLengthPropertyValidResolver());
			m_AfterSetHandlersResolver.Add("bottom", new LengthPropertyAfterSetValueHandler());
			m_BasicResolvers.Add("bottom", new TextBlockClassThemeStylebottomResolver());
			m_BasicResolvers.Add("box_sizing", new TextBlockClassThemeStylebox_sizingResolver());
			// "box_shadow" is the anchor for the shared CompositeTypeAfterSetValueHandler. Margin,
			// padding, border_color, border_radius, font and text_shadow later read it back by
			// this key. Each of those seven composite keys also gets its own default resolver
			// instance.
			m_AfterSetHandlersResolver.Add("box_shadow", new CompositeTypeAfterSetValueHandler());
			m_CustomDefaultResolver.Add("box_shadow", new MultipleBoxShadowDefaultResolver());
			m_BasicResolvers.Add("box_shadow", new TextBlockClassThemeStylebox_shadowResolver());
			// "h_boxshadow" is the anchor for a second validity object,
			// LengthPropertyValidResolver, which is distinct from the one under "bottom". Its
			// after-set handler, though, is the same object as for "bottom", so both kinds of
			// length key run the same after-set step.
			m_CustomValidResolver.Add("h_boxshadow", new LengthPropertyValidResolver());
			m_AfterSetHandlersResolver.Add("h_boxshadow", m_AfterSetHandlersResolver["bottom"]);
			m_CustomVisibleResolver.Add("h_boxshadow", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("h_boxshadow", new TextBlockClassThemeStyleh_boxshadowResolver());
			// v_boxshadow, boxblur and boxspread copy all three shared entries from h_boxshadow's
			// setup: validity from "h_boxshadow", after-set from "bottom" and visibility from
			// "ThemeStyleCanRename".
			m_CustomValidResolver.Add("v_boxshadow", m_CustomValidResolver["h_boxshadow"]);
			m_AfterSetHandlersResolver.Add("v_boxshadow", m_AfterSetHandlersResolver["bottom"]);
			m_CustomVisibleResolver.Add("v_boxshadow", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("v_boxshadow", new TextBlockClassThemeStylev_boxshadowResolver());
			m_CustomValidResolver.Add("boxblur", m_CustomValidResolver["h_boxshadow"]);
			m_AfterSetHandlersResolver.Add("boxblur", m_AfterSetHandlersResolver["bottom"]);
			m_CustomVisibleResolver.Add("boxblur", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("boxblur", new TextBlockClassThemeStyleboxblurResolver());
			m_CustomValidResolver.Add("boxspread", m_CustomValidResolver["h_boxshadow"]);
			m_AfterSetHandlersResolver.Add("boxspread", m_AfterSetHandlersResolver["bottom"]);
			m_CustomVisibleResolver.Add("boxspread", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("boxspread", new TextBlockClassThemeStyleboxspreadResolver());
			// boxshadow_color and boxshadow_inset share only the visibility object. They get no
			// validity or after-set entry, unlike the length parts above.
			m_CustomVisibleResolver.Add("boxshadow_color", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("boxshadow_color", new TextBlockClassThemeStyleboxshadow_colorResolver());
			m_CustomVisibleResolver.Add("boxshadow_inset", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("boxshadow_inset", new TextBlockClassThemeStyleboxshadow_insetResolver());
			// clear and float are basic-only keys.
			m_BasicResolvers.Add("clear", new TextBlockClassThemeStyleclearResolver());
			m_BasicResolvers.Add("float", new TextBlockClassThemeStylefloatResolver());
			// left reuses both objects anchored at "bottom", so it is validated by the
			// AutoLengthPropertyValidResolver, not the one under "h_boxshadow".
			m_CustomValidResolver.Add("left", m_CustomValidResolver["bottom"]);
			m_AfterSetHandlersResolver.Add("left", m_AfterSetHandlersResolver["bottom"]);
			m_BasicResolvers.Add("left", new TextBlockClassThemeStyleleftResolver());
			// margin is a composite key: its own default resolver plus the shared composite
			// after-set handler. Its four side keys below use the "bottom" validity object,
			// whereas the padding sides use the "h_boxshadow" one.
			m_CustomDefaultResolver.Add("margin", new MultipleMarginDefaultResolver());
			m_AfterSetHandlersResolver.Add("margin", m_AfterSetHandlersResolver["box_shadow"]);
			m_BasicResolvers.Add("margin", new TextBlockClassThemeStylemarginResolver());
			m_CustomValidResolver.Add("margin_bottom", m_CustomValidResolver["bottom"]);
			m_AfterSetHandlersResolver.Add("margin_bottom", m_AfterSetHandlersResolver["bottom"]);
			m_CustomVisibleResolver.Add("margin_bottom", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("margin_bottom", new TextBlockClassThemeStylemargin_bottomResolver());
			m_CustomValidResolver.Add("margin_left", m_CustomValidResolver["bottom"]);
			m_AfterSetHandlersResolver.Add("margin_left", m_AfterSetHandlersResolver["bottom"]);
			m_CustomVisibleResolver.Add("margin_left", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("margin_left", new TextBlockClassThemeStylemargin_leftResolver());
			m_CustomValidResolver.Add("margin_right", m_CustomValidResolver["bottom"]);
			m_AfterSetHandlersResolver.Add("margin_right", m_AfterSetHandlersResolver["bottom"]);
			m_CustomVisibleResolver.Add("margin_right", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("margin_right", new TextBlockClassThemeStylemargin_rightResolver());
			m_CustomValidResolver.Add("margin_top", m_CustomValidResolver["bottom"]);
			m_AfterSetHandlersResolver.Add("margin_top", m_AfterSetHandlersResolver["bottom"]);
			m_CustomVisibleResolver.Add("margin_top", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("margin_top", new TextBlockClassThemeStylemargin_topResolver());
			// overflow is a basic-only key.
			m_BasicResolvers.Add("overflow", new TextBlockClassThemeStyleoverflowResolver());
			// padding follows the composite pattern of margin, but here the after-set Add comes
			// before the default Add. The order between different collections has no effect on the
			// lookups.
			m_AfterSetHandlersResolver.Add("padding", m_AfterSetHandlersResolver["box_shadow"]);
			m_CustomDefaultResolver.Add("padding", new MultiplePaddingDefaultResolver());
			m_BasicResolvers.Add("padding", new TextBlockClassThemeStylepaddingResolver());
			// Each padding side takes validity from "h_boxshadow", not "bottom", so margin sides
			// and padding sides are checked by different validity objects.
			m_CustomValidResolver.Add("padding_bottom", m_CustomValidResolver["h_boxshadow"]);
			m_AfterSetHandlersResolver.Add("padding_bottom", m_AfterSetHandlersResolver["bottom"]);
			m_CustomVisibleResolver.Add("padding_bottom", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("padding_bottom", new TextBlockClassThemeStylepadding_bottomResolver());
			m_CustomValidResolver.Add("padding_left", m_CustomValidResolver["h_boxshadow"]);
			m_AfterSetHandlersResolver.Add("padding_left", m_AfterSetHandlersResolver["bottom"]);
			m_CustomVisibleResolver.Add("padding_left", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("padding_left", new TextBlockClassThemeStylepadding_leftResolver());
			m_CustomValidResolver.Add("padding_right", m_CustomValidResolver["h_boxshadow"]);
			m_AfterSetHandlersResolver.Add("padding_right", m_AfterSetHandlersResolver["bottom"]);
			m_CustomVisibleResolver.Add("padding_right", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("padding_right", new TextBlockClassThemeStylepadding_rightResolver());
			m_CustomValidResolver.Add("padding_top", m_CustomValidResolver["h_boxshadow"]);
			m_AfterSetHandlersResolver.Add("padding_top", m_AfterSetHandlersResolver["bottom"]);
			m_CustomVisibleResolver.Add("padding_top", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("padding_top", new TextBlockClassThemeStylepadding_topResolver());
			// position is basic-only. right and top below reuse the "bottom" anchors in the same
			// way as left.
			m_BasicResolvers.Add("position", new TextBlockClassThemeStylepositionResolver());
			m_CustomValidResolver.Add("right", m_CustomValidResolver["bottom"]);
			m_AfterSetHandlersResolver.Add("right", m_AfterSetHandlersResolver["bottom"]);
			m_BasicResolvers.Add("right", new TextBlockClassThemeStylerightResolver());
			m_CustomValidResolver.Add("top", m_CustomValidResolver["bottom"]);
			m_AfterSetHandlersResolver.Add("top", m_AfterSetHandlersResolver["bottom"]);
			m_BasicResolvers.Add("top", new TextBlockClassThemeStyletopResolver());
			// visibility, display, the list_style keys, white_space and _moz_box_sizing have only
			// basic resolvers.
			m_BasicResolvers.Add("visibility", new TextBlockClassThemeStylevisibilityResolver());
			m_BasicResolvers.Add("display", new TextBlockClassThemeStyledisplayResolver());
			m_BasicResolvers.Add("list_style_image", new TextBlockClassThemeStylelist_style_imageResolver());
			m_BasicResolvers.Add("list_style_position", new TextBlockClassThemeStylelist_style_positionResolver());
			m_BasicResolvers.Add("list_style_type", new TextBlockClassThemeStylelist_style_typeResolver());
			m_BasicResolvers.Add("white_space", new TextBlockClassThemeStylewhite_spaceResolver());
			m_BasicResolvers.Add("_moz_box_sizing", new TextBlockClassThemeStyle_moz_box_sizingResolver());
			m_BasicResolvers.Add("background_color", new TextBlockClassThemeStylebackground_colorResolver());
			m_BasicResolvers.Add("background_image", new TextBlockClassThemeStylebackground_imageResolver());
			// border_color is a composite key with its own MultipleColorDefaultResolver. Its four
			// side colours below share only the visibility object and have no validity or
			// after-set entry.
			m_AfterSetHandlersResolver.Add("border_color", m_AfterSetHandlersResolver["box_shadow"]);
			m_CustomDefaultResolver.Add("border_color", new MultipleColorDefaultResolver());
			m_BasicResolvers.Add("border_color", new TextBlockClassThemeStyleborder_colorResolver());
			m_CustomVisibleResolver.Add("border_bottom_color", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("border_bottom_color", new TextBlockClassThemeStyleborder_bottom_colorResolver());
			m_CustomVisibleResolver.Add("border_left_color", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("border_left_color", new TextBlockClassThemeStyleborder_left_colorResolver());
			m_CustomVisibleResolver.Add("border_right_color", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("border_right_color", new TextBlockClassThemeStyleborder_right_colorResolver());
			m_CustomVisibleResolver.Add("border_top_color", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("border_top_color", new TextBlockClassThemeStyleborder_top_colorResolver());
			// border_style has a default resolver but no after-set handler. It is the one border
			// composite-style key that is not given the shared composite handler.
			m_CustomDefaultResolver.Add("border_style", new BorderStyleDefaultResolver());
			m_BasicResolvers.Add("border_style", new TextBlockClassThemeStyleborder_styleResolver());
			// border_width uses the length validity and the length after-set handler instead of
			// the composite handler, together with its own default resolver.
			m_CustomValidResolver.Add("border_width", m_CustomValidResolver["h_boxshadow"]);
			m_AfterSetHandlersResolver.Add("border_width", m_AfterSetHandlersResolver["bottom"]);
			m_CustomDefaultResolver.Add("border_width", new BorderWidthDefaultResolver());
			m_BasicResolvers.Add("border_width", new TextBlockClassThemeStyleborder_widthResolver());
			// border_radius is composite. Each of its four corner keys below gets the
			// "h_boxshadow" validity, the "bottom" after-set handler and the shared visibility
			// object.
			m_AfterSetHandlersResolver.Add("border_radius", m_AfterSetHandlersResolver["box_shadow"]);
			m_CustomDefaultResolver.Add("border_radius", new BorderRadiusDefaultResolver());
			m_BasicResolvers.Add("border_radius", new TextBlockClassThemeStyleborder_radiusResolver());
			m_CustomValidResolver.Add("border_top_left_radius", m_CustomValidResolver["h_boxshadow"]);
			m_AfterSetHandlersResolver.Add("border_top_left_radius", m_AfterSetHandlersResolver["bottom"]);
			m_CustomVisibleResolver.Add("border_top_left_radius", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("border_top_left_radius", new TextBlockClassThemeStyleborder_top_left_radiusResolver());
			m_CustomValidResolver.Add("border_top_right_radius", m_CustomValidResolver["h_boxshadow"]);
			m_AfterSetHandlersResolver.Add("border_top_right_radius", m_AfterSetHandlersResolver["bottom"]);
			m_CustomVisibleResolver.Add("border_top_right_radius", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("border_top_right_radius", new TextBlockClassThemeStyleborder_top_right_radiusResolver());
			m_CustomValidResolver.Add("border_bottom_right_radius", m_CustomValidResolver["h_boxshadow"]);
			m_AfterSetHandlersResolver.Add("border_bottom_right_radius", m_AfterSetHandlersResolver["bottom"]);
			m_CustomVisibleResolver.Add("border_bottom_right_radius", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("border_bottom_right_radius", new TextBlockClassThemeStyleborder_bottom_right_radiusResolver());
			m_CustomValidResolver.Add("border_bottom_left_radius", m_CustomValidResolver["h_boxshadow"]);
			m_AfterSetHandlersResolver.Add("border_bottom_left_radius", m_AfterSetHandlersResolver["bottom"]);
			m_CustomVisibleResolver.Add("border_bottom_left_radius", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("border_bottom_left_radius", new TextBlockClassThemeStyleborder_bottom_left_radiusResolver());
			// font is composite with a ThemeFontDefaultResolver. Among its parts, only font_size
			// carries validity and after-set entries; the other parts share visibility alone.
			m_AfterSetHandlersResolver.Add("font", m_AfterSetHandlersResolver["box_shadow"]);
			m_CustomDefaultResolver.Add("font", new ThemeFontDefaultResolver());
			m_BasicResolvers.Add("font", new TextBlockClassThemeStylefontResolver());
			m_CustomVisibleResolver.Add("font_family", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("font_family", new TextBlockClassThemeStylefont_familyResolver());
			m_CustomValidResolver.Add("font_size", m_CustomValidResolver["h_boxshadow"]);
			m_AfterSetHandlersResolver.Add("font_size", m_AfterSetHandlersResolver["bottom"]);
			m_CustomVisibleResolver.Add("font_size", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("font_size", new TextBlockClassThemeStylefont_sizeResolver());
			m_CustomVisibleResolver.Add("font_style", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("font_style", new TextBlockClassThemeStylefont_styleResolver());
			m_CustomVisibleResolver.Add("font_variant", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("font_variant", new TextBlockClassThemeStylefont_variantResolver());
			m_CustomVisibleResolver.Add("font_weight", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("font_weight", new TextBlockClassThemeStylefont_weightResolver());
			m_CustomVisibleResolver.Add("text_decoration", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("text_decoration", new TextBlockClassThemeStyletext_decorationResolver());
			// color is basic-only and, unlike the part keys beside it, has no visibility entry.
			m_BasicResolvers.Add("color", new TextBlockClassThemeStylecolorResolver());
			// height and width reuse the "bottom" anchors. The max and min keys below keep the
			// "bottom" after-set handler but get different validity objects.
			m_CustomValidResolver.Add("height", m_CustomValidResolver["bottom"]);
			m_AfterSetHandlersResolver.Add("height", m_AfterSetHandlersResolver["bottom"]);
			m_BasicResolvers.Add("height", new TextBlockClassThemeStyleheightResolver());
			m_CustomValidResolver.Add("max_height", new NoneLengthPropertyValidResolver());
			m_AfterSetHandlersResolver.Add("max_height", m_AfterSetHandlersResolver["bottom"]);
			m_BasicResolvers.Add("max_height", new TextBlockClassThemeStylemax_heightResolver());
			m_CustomValidResolver.Add("min_height", new InheritLengthPropertyValidResolver());
			m_AfterSetHandlersResolver.Add("min_height", m_AfterSetHandlersResolver["bottom"]);
			m_BasicResolvers.Add("min_height", new TextBlockClassThemeStylemin_heightResolver());
			m_CustomValidResolver.Add("width", m_CustomValidResolver["bottom"]);
			m_AfterSetHandlersResolver.Add("width", m_AfterSetHandlersResolver["bottom"]);
			m_BasicResolvers.Add("width", new TextBlockClassThemeStylewidthResolver());
			m_CustomValidResolver.Add("max_width", m_CustomValidResolver["max_height"]);
			m_AfterSetHandlersResolver.Add("max_width", m_AfterSetHandlersResolver["bottom"]);
			m_BasicResolvers.Add("max_width", new TextBlockClassThemeStylemax_widthResolver());
			m_CustomValidResolver.Add("min_width", m_CustomValidResolver["min_height"]);
			m_AfterSetHandlersResolver.Add("min_width", m_AfterSetHandlersResolver["bottom"]);
			m_BasicResolvers.Add("min_width", new TextBlockClassThemeStylemin_widthResolver());
			// ime_mode and cursor are basic-only keys.
			m_BasicResolvers.Add("ime_mode", new TextBlockClassThemeStyleime_modeResolver());
			m_BasicResolvers.Add("cursor", new TextBlockClassThemeStylecursorResolver());
			// letter_spacing, text_indent and word_spacing use the "h_boxshadow" validity and
			// "bottom" after-set pair without any visibility entry, so they are not tied to the
			// shared visibility object.
			m_CustomValidResolver.Add("letter_spacing", m_CustomValidResolver["h_boxshadow"]);
			m_AfterSetHandlersResolver.Add("letter_spacing", m_AfterSetHandlersResolver["bottom"]);
			m_BasicResolvers.Add("letter_spacing", new TextBlockClassThemeStyleletter_spacingResolver());
			// text_align, text_transform, vertical_align and text_overflow are basic-only keys.
			m_BasicResolvers.Add("text_align", new TextBlockClassThemeStyletext_alignResolver());
			m_CustomValidResolver.Add("text_indent", m_CustomValidResolver["h_boxshadow"]);
			m_AfterSetHandlersResolver.Add("text_indent", m_AfterSetHandlersResolver["bottom"]);
			m_BasicResolvers.Add("text_indent", new TextBlockClassThemeStyletext_indentResolver());
			m_BasicResolvers.Add("text_transform", new TextBlockClassThemeStyletext_transformResolver());
			m_BasicResolvers.Add("vertical_align", new TextBlockClassThemeStylevertical_alignResolver());
			m_CustomValidResolver.Add("word_spacing", m_CustomValidResolver["h_boxshadow"]);
			m_AfterSetHandlersResolver.Add("word_spacing", m_AfterSetHandlersResolver["bottom"]);
			m_BasicResolvers.Add("word_spacing", new TextBlockClassThemeStyleword_spacingResolver());
			m_BasicResolvers.Add("text_overflow", new TextBlockClassThemeStyletext_overflowResolver());
			// text_shadow is the last composite key: it has a MultipleShadowDefaultResolver and
			// the shared composite handler. Its parts below repeat the box_shadow part pattern,
			// with length checks on h_shadow, v_shadow and blur.
			m_AfterSetHandlersResolver.Add("text_shadow", m_AfterSetHandlersResolver["box_shadow"]);
			m_CustomDefaultResolver.Add("text_shadow", new MultipleShadowDefaultResolver());
			m_BasicResolvers.Add("text_shadow", new TextBlockClassThemeStyletext_shadowResolver());
			m_CustomValidResolver.Add("h_shadow", m_CustomValidResolver["h_boxshadow"]);
			m_AfterSetHandlersResolver.Add("h_shadow", m_AfterSetHandlersResolver["bottom"]);
			m_CustomVisibleResolver.Add("h_shadow", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("h_shadow", new TextBlockClassThemeStyleh_shadowResolver());
			m_CustomValidResolver.Add("v_shadow", m_CustomValidResolver["h_boxshadow"]);
			m_AfterSetHandlersResolver.Add("v_shadow", m_AfterSetHandlersResolver["bottom"]);
			m_CustomVisibleResolver.Add("v_shadow", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("v_shadow", new TextBlockClassThemeStylev_shadowResolver());
			m_CustomValidResolver.Add("blur", m_CustomValidResolver["h_boxshadow"]);
			m_AfterSetHandlersResolver.Add("blur", m_AfterSetHandlersResolver["bottom"]);
			m_CustomVisibleResolver.Add("blur", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("blur", new TextBlockClassThemeStyleblurResolver());
			// shadow_color shares only the visibility object, as boxshadow_color does.
			m_CustomVisibleResolver.Add("shadow_color", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("shadow_color", new TextBlockClassThemeStyleshadow_colorResolver());
			// The text content and customCssProperties keys close the table as basic-only entries.
			m_BasicResolvers.Add("textContentBefore", new TextBlockClassThemeStyletextContentBeforeResolver());
			m_BasicResolvers.Add("textContentAfter", new TextBlockClassThemeStyletextContentAfterResolver());
			m_BasicResolvers.Add("customCssProperties", new TextBlockClassThemeStylecustomCssPropertiesResolver());
			// The context resolver is a single new ContextResolverBase for the whole factory
			// rather than a per-key entry. It is set last, after all keyed collections are filled.
			m_ContextResolver = new ContextResolverBase();
		}
	}
}
