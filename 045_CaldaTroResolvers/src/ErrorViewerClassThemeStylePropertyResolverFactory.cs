/*
 * Fills the lookup maps inherited from ResolverFactoryBase with per-property resolver objects for
 * one theme style, keyed by property name strings such as "ThemeStyleName", "margin" or
 * "border_top_left_radius". Every key gets a basic resolver of its own class. Some keys also get
 * an entry in one or more of the separate read-only, default, visible, valid and after-set maps.
 * Many of those extra entries are not new objects: they are read back from an entry added a few
 * lines earlier, so one instance serves a whole family of keys. All of this work happens in the
 * constructor, and its last step installs a context resolver.
 */
using CaldaTro.Common.Resolvers;
using Jalnora.Common.Properties;

using Jalnora.Architecture.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	/// <summary>
	/// Sealed, and it has no members besides its constructor, so the keys and the objects behind
	/// them are fixed once construction ends; reading the maps is left to inherited members.
	/// </summary>
	public sealed class ErrorViewerClassThemeStylePropertyResolverFactory: ResolverFactoryBase
	{
		/// <summary>
		/// The body writes into the maps right after the parameterless base constructor runs, so
		/// they must already exist by then. Order among the Add calls matters only where a later
		/// line reads an entry back by key: that key must have been added above it, or the lookup
		/// has nothing to return.
		/// </summary>
		public ErrorViewerClassThemeStylePropertyResolverFactory()
			: base()
		{
		   // ThemeStyleName is the only key given a read-only resolver here. It also gets its own
		   // after-set handler rather than one of the shared length or composite handlers used
		   // further down.
		   m_BasicResolvers.Add("ThemeStyleName", new  ErrorViewerClassThemeStyleThemeStyleNameResolver());
		   m_CustomReadOnlyResolver.Add ("ThemeStyleName", new ThemeStyleNameReadOnlyResolver());
		   m_AfterSetHandlersResolver.Add ("ThemeStyleName", new CaldaTro.Common.Resolvers.Handlers.ThemeStyleNameAfterSetValueHandler());
		   // The description gets a custom default resolver but no entry in the read-only, visible
		   // or after-set maps.
		   m_CustomDefaultResolver.Add ("ThemeStyleDescription", new ObjectDescriptionResolver());
		   m_BasicResolvers.Add("ThemeStyleDescription", new  ErrorViewerClassThemeStyleThemeStyleDescriptionResolver());
		   // This IsDebugVisibleResolver instance is read back by later lines for
		   // ResponsiveRuleId, the box-shadow and text-shadow parts, the margin and padding sides,
		   // the border side colors, the corner radii, the font parts and text_decoration.
		   // Renaming this key, or moving the line below those reads, breaks every one of them.
		   m_CustomVisibleResolver.Add ("ThemeStyleCanRename", new IsDebugVisibleResolver());
		   m_BasicResolvers.Add("ThemeStyleCanRename", new  ErrorViewerClassThemeStyleThemeStyleCanRenameResolver());
		   // The indexer returns the object added one line earlier, so ResponsiveRuleId and
		   // ThemeStyleCanRename are hidden or shown by the same instance, and any state it holds
		   // is common to both.
		   m_CustomVisibleResolver.Add ("ResponsiveRuleId", m_CustomVisibleResolver["ThemeStyleCanRename"]);
		   m_BasicResolvers.Add("ResponsiveRuleId", new  ErrorViewerClassThemeStyleResponsiveRuleIdResolver());
		   // ThemeStyleExternalClass is the only key after ThemeStyleCanRename whose visibility
		   // comes from a new resolver object rather than the shared one.
		   m_CustomVisibleResolver.Add ("ThemeStyleExternalClass", new ThemeStyleExternalClassVisibleResolver());
		   m_BasicResolvers.Add("ThemeStyleExternalClass", new  ErrorViewerClassThemeStyleThemeStyleExternalClassResolver());
		   // Keys given only a basic resolver, such as these background and border-side entries,
		   // have no validator, default or after-set handler registered in this constructor.
		   m_BasicResolvers.Add("background_attachment", new  ErrorViewerClassThemeStylebackground_attachmentResolver());
		   m_BasicResolvers.Add("background_position", new  ErrorViewerClassThemeStylebackground_positionResolver());
		   m_BasicResolvers.Add("background_repeat", new  ErrorViewerClassThemeStylebackground_repeatResolver());
		   m_BasicResolvers.Add("border_bottom", new  ErrorViewerClassThemeStyleborder_bottomResolver());
		   m_BasicResolvers.Add("border_left", new  ErrorViewerClassThemeStyleborder_leftResolver());
		   m_BasicResolvers.Add("border_right", new  ErrorViewerClassThemeStyleborder_rightResolver());
		   m_BasicResolvers.Add("border_top", new  ErrorViewerClassThemeStyleborder_topResolver());
		   // bottom is the source of two shared objects. Its AutoLengthPropertyValidResolver is
		   // read back for left, right, top, height, width and the four margin sides. Its
		   // LengthPropertyAfterSetValueHandler is read back for the single-length keys below,
		   // from h_boxshadow through blur.
		   m_CustomValidResolver.Add ("bottom", new AutoLengthPropertyValidResolver());
		   m_AfterSetHandlersResolver.Add ("bottom", new CaldaTro.Common.Resolvers.Handlers.LengthPropertyAfterSetValueHandler());
		   m_BasicResolvers.Add("bottom", new  ErrorViewerClassThemeStylebottomResolver());
		   m_BasicResolvers.Add("box_sizing", new  ErrorViewerClassThemeStylebox_sizingResolver());
		   // box_shadow owns the CompositeTypeAfterSetValueHandler that later lines reuse for
		   // margin, padding, border_color, border_radius, font and text_shadow. Each of those
		   // keys pairs it with a default resolver of its own class instead of sharing one.
		   m_AfterSetHandlersResolver.Add ("box_shadow", new CaldaTro.Common.Resolvers.Handlers.CompositeTypeAfterSetValueHandler());
		   m_CustomDefaultResolver.Add ("box_shadow", new MultipleBoxShadowDefaultResolver());
		   m_BasicResolvers.Add("box_shadow", new  ErrorViewerClassThemeStylebox_shadowResolver());
		   // h_boxshadow introduces a second shared validator, reused for the other box-shadow
		   // lengths, the padding sides, border_width, the corner radii, font_size,
		   // letter_spacing, text_indent, word_spacing and the text-shadow lengths. It is a
		   // different object, of a different class, from the validator under bottom.
		   m_CustomValidResolver.Add ("h_boxshadow", new LengthPropertyValidResolver());
		   // Reading "bottom" gives the very handler instance registered for bottom, so setting
		   // h_boxshadow and setting bottom go through one shared handler object.
		   m_AfterSetHandlersResolver.Add ("h_boxshadow", m_AfterSetHandlersResolver["bottom"]);
		   m_CustomVisibleResolver.Add ("h_boxshadow", m_CustomVisibleResolver["ThemeStyleCanRename"]);
		   m_BasicResolvers.Add("h_boxshadow", new  ErrorViewerClassThemeStyleh_boxshadowResolver());
		   // Traced for v_boxshadow after these four lines: valid is the h_boxshadow validator,
		   // after-set is the bottom handler, visible is the ThemeStyleCanRename resolver, and
		   // only the basic resolver is a new object. boxblur and boxspread below follow the same
		   // four-line pattern.
		   m_CustomValidResolver.Add ("v_boxshadow", m_CustomValidResolver["h_boxshadow"]);
		   m_AfterSetHandlersResolver.Add ("v_boxshadow", m_AfterSetHandlersResolver["bottom"]);
		   m_CustomVisibleResolver.Add ("v_boxshadow", m_CustomVisibleResolver["ThemeStyleCanRename"]);
		   m_BasicResolvers.Add("v_boxshadow", new  ErrorViewerClassThemeStylev_boxshadowResolver());
		   m_CustomValidResolver.Add ("boxblur", m_CustomValidResolver["h_boxshadow"]);
		   m_AfterSetHandlersResolver.Add ("boxblur", m_AfterSetHandlersResolver["bottom"]);
		   m_CustomVisibleResolver.Add ("boxblur", m_CustomVisibleResolver["ThemeStyleCanRename"]);
		   m_BasicResolvers.Add("boxblur", new  ErrorViewerClassThemeStyleboxblurResolver());
		   m_CustomValidResolver.Add ("boxspread", m_CustomValidResolver["h_boxshadow"]);
		   m_AfterSetHandlersResolver.Add ("boxspread", m_AfterSetHandlersResolver["bottom"]);
		   m_CustomVisibleResolver.Add ("boxspread", m_CustomVisibleResolver["ThemeStyleCanRename"]);
		   m_BasicResolvers.Add("boxspread", new  ErrorViewerClassThemeStyleboxspreadResolver());
		   // The color and inset parts of the box shadow take the shared visibility resolver but
		   // no validator or after-set handler, unlike the length parts just above.
		   m_CustomVisibleResolver.Add ("boxshadow_color", m_CustomVisibleResolver["ThemeStyleCanRename"]);
		   m_BasicResolvers.Add("boxshadow_color", new  ErrorViewerClassThemeStyleboxshadow_colorResolver());
		   m_CustomVisibleResolver.Add ("boxshadow_inset", m_CustomVisibleResolver["ThemeStyleCanRename"]);
		   m_BasicResolvers.Add("boxshadow_inset", new  ErrorViewerClassThemeStyleboxshadow_insetResolver());
		   m_BasicResolvers.Add("clear", new  ErrorViewerClassThemeStyleclearResolver());
		   m_BasicResolvers.Add("float", new  ErrorViewerClassThemeStylefloatResolver());
		   m_BasicResolvers.Add("ime_mode", new  ErrorViewerClassThemeStyleime_modeResolver());
		   // left takes the bottom validator rather than the h_boxshadow one. Unlike the margin
		   // sides below, it has no visibility entry.
		   m_CustomValidResolver.Add ("left", m_CustomValidResolver["bottom"]);
		   m_AfterSetHandlersResolver.Add ("left", m_AfterSetHandlersResolver["bottom"]);
		   m_BasicResolvers.Add("left", new  ErrorViewerClassThemeStyleleftResolver());
		   // margin is a composite key: its after-set handler is the one from box_shadow and its
		   // default comes from MultipleMarginDefaultResolver. The margin_* side keys that follow
		   // use the single-length handler from bottom instead.
		   m_CustomDefaultResolver.Add ("margin", new MultipleMarginDefaultResolver());
		   m_AfterSetHandlersResolver.Add ("margin", m_AfterSetHandlersResolver["box_shadow"]);
		   m_BasicResolvers.Add("margin", new  ErrorViewerClassThemeStylemarginResolver());
		   // The margin sides borrow the validator registered under bottom, while the padding
		   // sides further down borrow the one under h_boxshadow. So the two families are checked
		   // by different validator objects even though they share the same after-set and
		   // visibility objects.
		   m_CustomValidResolver.Add ("margin_bottom", m_CustomValidResolver["bottom"]);
		   m_AfterSetHandlersResolver.Add ("margin_bottom", m_AfterSetHandlersResolver["bottom"]);
		   m_CustomVisibleResolver.Add ("margin_bottom", m_CustomVisibleResolver["ThemeStyleCanRename"]);
		   m_BasicResolvers.Add("margin_bottom", new  ErrorViewerClassThemeStylemargin_bottomResolver());
		   m_CustomValidResolver.Add ("margin_left", m_CustomValidResolver["bottom"]);
		   m_AfterSetHandlersResolver.Add ("margin_left", m_AfterSetHandlersResolver["bottom"]);
		   m_CustomVisibleResolver.Add ("margin_left", m_CustomVisibleResolver["ThemeStyleCanRename"]);
		   m_BasicResolvers.Add("margin_left", new  ErrorViewerClassThemeStylemargin_leftResolver());
		   m_CustomValidResolver.Add ("margin_right", m_CustomValidResolver["bottom"]);
		   m_AfterSetHandlersResolver.Add ("margin_right", m_AfterSetHandlersResolver["bottom"]);
		   m_CustomVisibleResolver.Add ("margin_right", m_CustomVisibleResolver["ThemeStyleCanRename"]);
		   m_BasicResolvers.Add("margin_right", new  ErrorViewerClassThemeStylemargin_rightResolver());
		   m_CustomValidResolver.Add ("margin_top", m_CustomValidResolver["bottom"]);
		   m_AfterSetHandlersResolver.Add ("margin_top", m_AfterSetHandlersResolver["bottom"]);
		   m_CustomVisibleResolver.Add ("margin_top", m_CustomVisibleResolver["ThemeStyleCanRename"]);
		   m_BasicResolvers.Add("margin_top", new  ErrorViewerClassThemeStylemargin_topResolver());
		   m_BasicResolvers.Add("overflow", new  ErrorViewerClassThemeStyleoverflowResolver());
		   // Here the after-set handler is added before the default resolver, the reverse of
		   // margin. The two go into different maps and neither line reads the other, so their
		   // order changes nothing.
		   m_AfterSetHandlersResolver.Add ("padding", m_AfterSetHandlersResolver["box_shadow"]);
		   m_CustomDefaultResolver.Add ("padding", new MultiplePaddingDefaultResolver());
		   m_BasicResolvers.Add("padding", new  ErrorViewerClassThemeStylepaddingResolver());
		   m_CustomValidResolver.Add ("padding_bottom", m_CustomValidResolver["h_boxshadow"]);
		   m_AfterSetHandlersResolver.Add ("padding_bottom", m_AfterSetHandlersResolver["bottom"]);
		   m_CustomVisibleResolver.Add ("padding_bottom", m_CustomVisibleResolver["ThemeStyleCanRename"]);
		   m_BasicResolvers.Add("padding_bottom", new  ErrorViewerClassThemeStylepadding_bottomResolver());
		   m_CustomValidResolver.Add ("padding_left", m_CustomValidResolver["h_boxshadow"]);
		   m_AfterSetHandlersResolver.Add ("padding_left", m_AfterSetHandlersResolver["bottom"]);
		   m_CustomVisibleResolver.Add ("padding_left", m_CustomVisibleResolver["ThemeStyleCanRename"]);
		   m_BasicResolvers.Add("padding_left", new  ErrorViewerClassThemeStylepadding_leftResolver());
		   m_CustomValidResolver.Add ("padding_right", m_CustomValidResolver["h_boxshadow"]);
		   m_AfterSetHandlersResolver.Add ("padding_right", m_AfterSetHandlersResolver["bottom"]);
		   m_CustomVisibleResolver.Add ("padding_right", m_CustomVisibleResolver["ThemeStyleCanRename"]);
		   m_BasicResolvers.Add("padding_right", new  ErrorViewerClassThemeStylepadding_rightResolver());
		   m_CustomValidResolver.Add ("padding_top", m_CustomValidResolver["h_boxshadow"]);
		   m_AfterSetHandlersResolver.Add ("padding_top", m_AfterSetHandlersResolver["bottom"]);
		   m_CustomVisibleResolver.Add ("padding_top", m_CustomVisibleResolver["ThemeStyleCanRename"]);
		   m_BasicResolvers.Add("padding_top", new  ErrorViewerClassThemeStylepadding_topResolver());
		   m_BasicResolvers.Add("position", new  ErrorViewerClassThemeStylepositionResolver());
		   m_CustomValidResolver.Add ("right", m_CustomValidResolver["bottom"]);
		   m_AfterSetHandlersResolver.Add ("right", m_AfterSetHandlersResolver["bottom"]);
		   m_BasicResolvers.Add("right", new  ErrorViewerClassThemeStylerightResolver());
		   m_CustomValidResolver.Add ("top", m_CustomValidResolver["bottom"]);
		   m_AfterSetHandlersResolver.Add ("top", m_AfterSetHandlersResolver["bottom"]);
		   m_BasicResolvers.Add("top", new  ErrorViewerClassThemeStyletopResolver());
		   m_BasicResolvers.Add("visibility", new  ErrorViewerClassThemeStylevisibilityResolver());
		   m_BasicResolvers.Add("display", new  ErrorViewerClassThemeStyledisplayResolver());
		   m_BasicResolvers.Add("list_style_image", new  ErrorViewerClassThemeStylelist_style_imageResolver());
		   m_BasicResolvers.Add("list_style_position", new  ErrorViewerClassThemeStylelist_style_positionResolver());
		   m_BasicResolvers.Add("list_style_type", new  ErrorViewerClassThemeStylelist_style_typeResolver());
		   m_BasicResolvers.Add("white_space", new  ErrorViewerClassThemeStylewhite_spaceResolver());
		   m_BasicResolvers.Add("_moz_box_sizing", new  ErrorViewerClassThemeStyle_moz_box_sizingResolver());
		   m_BasicResolvers.Add("background_color", new  ErrorViewerClassThemeStylebackground_colorResolver());
		   m_BasicResolvers.Add("background_image", new  ErrorViewerClassThemeStylebackground_imageResolver());
		   // border_color is composite like margin, with MultipleColorDefaultResolver as its
		   // default. Its four side colors below take only the shared visibility resolver, with no
		   // validator or after-set handler.
		   m_AfterSetHandlersResolver.Add ("border_color", m_AfterSetHandlersResolver["box_shadow"]);
		   m_CustomDefaultResolver.Add ("border_color", new MultipleColorDefaultResolver());
		   m_BasicResolvers.Add("border_color", new  ErrorViewerClassThemeStyleborder_colorResolver());
		   m_CustomVisibleResolver.Add ("border_bottom_color", m_CustomVisibleResolver["ThemeStyleCanRename"]);
		   m_BasicResolvers.Add("border_bottom_color", new  ErrorViewerClassThemeStyleborder_bottom_colorResolver());
		   m_CustomVisibleResolver.Add ("border_left_color", m_CustomVisibleResolver["ThemeStyleCanRename"]);
		   m_BasicResolvers.Add("border_left_color", new  ErrorViewerClassThemeStyleborder_left_colorResolver());
		   m_CustomVisibleResolver.Add ("border_right_color", m_CustomVisibleResolver["ThemeStyleCanRename"]);
		   m_BasicResolvers.Add("border_right_color", new  ErrorViewerClassThemeStyleborder_right_colorResolver());
		   m_CustomVisibleResolver.Add ("border_top_color", m_CustomVisibleResolver["ThemeStyleCanRename"]);
		   m_BasicResolvers.Add("border_top_color", new  ErrorViewerClassThemeStyleborder_top_colorResolver());
		   // border_style gets a default resolver but no validator, visibility or after-set entry,
		   // and this constructor registers no per-side style keys.
		   m_CustomDefaultResolver.Add ("border_style", new BorderStyleDefaultResolver());
		   m_BasicResolvers.Add("border_style", new  ErrorViewerClassThemeStyleborder_styleResolver());
		   // border_width uses the single-length objects from h_boxshadow and bottom, yet also has
		   // its own BorderWidthDefaultResolver. It is the only key here that pairs a custom
		   // default resolver with the bottom after-set handler.
		   m_CustomValidResolver.Add ("border_width", m_CustomValidResolver["h_boxshadow"]);
		   m_AfterSetHandlersResolver.Add ("border_width", m_AfterSetHandlersResolver["bottom"]);
		   m_CustomDefaultResolver.Add ("border_width", new BorderWidthDefaultResolver());
		   m_BasicResolvers.Add("border_width", new  ErrorViewerClassThemeStyleborder_widthResolver());
		   // border_radius is composite, while the four corner keys that follow are single
		   // lengths, validated by the h_boxshadow resolver and shown or hidden by the shared
		   // visibility resolver.
		   m_AfterSetHandlersResolver.Add ("border_radius", m_AfterSetHandlersResolver["box_shadow"]);
		   m_CustomDefaultResolver.Add ("border_radius", new BorderRadiusDefaultResolver());
		   m_BasicResolvers.Add("border_radius", new  ErrorViewerClassThemeStyleborder_radiusResolver());
		   m_CustomValidResolver.Add ("border_top_left_radius", m_CustomValidResolver["h_boxshadow"]);
		   m_AfterSetHandlersResolver.Add ("border_top_left_radius", m_AfterSetHandlersResolver["bottom"]);
		   m_CustomVisibleResolver.Add ("border_top_left_radius", m_CustomVisibleResolver["ThemeStyleCanRename"]);
		   m_BasicResolvers.Add("border_top_left_radius", new  ErrorViewerClassThemeStyleborder_top_left_radiusResolver());
		   m_CustomValidResolver.Add ("border_top_right_radius", m_CustomValidResolver["h_boxshadow"]);
		   m_AfterSetHandlersResolver.Add ("border_top_right_radius", m_AfterSetHandlersResolver["bottom"]);
		   m_CustomVisibleResolver.Add ("border_top_right_radius", m_CustomVisibleResolver["ThemeStyleCanRename"]);
		   m_BasicResolvers.Add("border_top_right_radius", new  ErrorViewerClassThemeStyleborder_top_right_radiusResolver());
		   m_CustomValidResolver.Add ("border_bottom_right_radius", m_CustomValidResolver["h_boxshadow"]);
		   m_AfterSetHandlersResolver.Add ("border_bottom_right_radius", m_AfterSetHandlersResolver["bottom"]);
		   m_CustomVisibleResolver.Add ("border_bottom_right_radius", m_CustomVisibleResolver["ThemeStyleCanRename"]);
		   m_BasicResolvers.Add("border_bottom_right_radius", new  ErrorViewerClassThemeStyleborder_bottom_right_radiusResolver());
		   m_CustomValidResolver.Add ("border_bottom_left_radius", m_CustomValidResolver["h_boxshadow"]);
		   m_AfterSetHandlersResolver.Add ("border_bottom_left_radius", m_AfterSetHandlersResolver["bottom"]);
		   m_CustomVisibleResolver.Add ("border_bottom_left_radius", m_CustomVisibleResolver["ThemeStyleCanRename"]);
		   m_BasicResolvers.Add("border_bottom_left_radius", new  ErrorViewerClassThemeStyleborder_bottom_left_radiusResolver());
		   // font is composite with ThemeFontDefaultResolver. Of its parts, only font_size gets a
		   // validator and an after-set handler; font_family, font_style, font_variant and
		   // font_weight get just the shared visibility resolver.
		   m_AfterSetHandlersResolver.Add ("font", m_AfterSetHandlersResolver["box_shadow"]);
		   m_CustomDefaultResolver.Add ("font", new ThemeFontDefaultResolver());
		   m_BasicResolvers.Add("font", new  ErrorViewerClassThemeStylefontResolver());
		   m_CustomVisibleResolver.Add ("font_family", m_CustomVisibleResolver["ThemeStyleCanRename"]);
		   m_BasicResolvers.Add("font_family", new  ErrorViewerClassThemeStylefont_familyResolver());
		   m_CustomValidResolver.Add ("font_size", m_CustomValidResolver["h_boxshadow"]);
		   m_AfterSetHandlersResolver.Add ("font_size", m_AfterSetHandlersResolver["bottom"]);
		   m_CustomVisibleResolver.Add ("font_size", m_CustomVisibleResolver["ThemeStyleCanRename"]);
		   m_BasicResolvers.Add("font_size", new  ErrorViewerClassThemeStylefont_sizeResolver());
		   m_CustomVisibleResolver.Add ("font_style", m_CustomVisibleResolver["ThemeStyleCanRename"]);
		   m_BasicResolvers.Add("font_style", new  ErrorViewerClassThemeStylefont_styleResolver());
		   m_CustomVisibleResolver.Add ("font_variant", m_CustomVisibleResolver["ThemeStyleCanRename"]);
		   m_BasicResolvers.Add("font_variant", new  ErrorViewerClassThemeStylefont_variantResolver());
		   m_CustomVisibleResolver.Add ("font_weight", m_CustomVisibleResolver["ThemeStyleCanRename"]);
		   m_BasicResolvers.Add("font_weight", new  ErrorViewerClassThemeStylefont_weightResolver());
		   m_CustomVisibleResolver.Add ("text_decoration", m_CustomVisibleResolver["ThemeStyleCanRename"]);
		   m_BasicResolvers.Add("text_decoration", new  ErrorViewerClassThemeStyletext_decorationResolver());
		   // color gets only a basic resolver and no visibility entry, so it is outside the family
		   // shown or hidden by the ThemeStyleCanRename resolver.
		   m_BasicResolvers.Add("color", new  ErrorViewerClassThemeStylecolorResolver());
		   m_CustomValidResolver.Add ("height", m_CustomValidResolver["bottom"]);
		   m_AfterSetHandlersResolver.Add ("height", m_AfterSetHandlersResolver["bottom"]);
		   m_BasicResolvers.Add("height", new  ErrorViewerClassThemeStyleheightResolver());
		   // height and width reuse the bottom validator, but the max and min keys do not.
		   // max_height adds a NoneLengthPropertyValidResolver and min_height an
		   // InheritLengthPropertyValidResolver, and max_width and min_width later read those
		   // back.
		   m_CustomValidResolver.Add ("max_height", new NoneLengthPropertyValidResolver());
		   m_AfterSetHandlersResolver.Add ("max_height", m_AfterSetHandlersResolver["bottom"]);
		   m_BasicResolvers.Add("max_height", new  ErrorViewerClassThemeStylemax_heightResolver());
		   m_CustomValidResolver.Add ("min_height", new InheritLengthPropertyValidResolver());
		   m_AfterSetHandlersResolver.Add ("min_height", m_AfterSetHandlersResolver["bottom"]);
		   m_BasicResolvers.Add("min_height", new  ErrorViewerClassThemeStylemin_heightResolver());
		   m_CustomValidResolver.Add ("width", m_CustomValidResolver["bottom"]);
		   m_AfterSetHandlersResolver.Add ("width", m_AfterSetHandlersResolver["bottom"]);
		   m_BasicResolvers.Add("width", new  ErrorViewerClassThemeStylewidthResolver());
		   // max_width reads its validator from max_height, not from width, so it shares the
		   // NoneLengthPropertyValidResolver instance. Pointing it at "width" would switch it to
		   // the bottom validator.
		   m_CustomValidResolver.Add ("max_width", m_CustomValidResolver["max_height"]);
		   m_AfterSetHandlersResolver.Add ("max_width", m_AfterSetHandlersResolver["bottom"]);
		   m_BasicResolvers.Add("max_width", new  ErrorViewerClassThemeStylemax_widthResolver());
		   // min_width shares the InheritLengthPropertyValidResolver registered for min_height, so
		   // the min_height lines must stay above this one.
		   m_CustomValidResolver.Add ("min_width", m_CustomValidResolver["min_height"]);
		   m_AfterSetHandlersResolver.Add ("min_width", m_AfterSetHandlersResolver["bottom"]);
		   m_BasicResolvers.Add("min_width", new  ErrorViewerClassThemeStylemin_widthResolver());
		   m_BasicResolvers.Add("cursor", new  ErrorViewerClassThemeStylecursorResolver());
		   // letter_spacing, text_indent and word_spacing are single lengths with the h_boxshadow
		   // validator and the bottom handler, but unlike the box-shadow parts they get no
		   // visibility entry.
		   m_CustomValidResolver.Add ("letter_spacing", m_CustomValidResolver["h_boxshadow"]);
		   m_AfterSetHandlersResolver.Add ("letter_spacing", m_AfterSetHandlersResolver["bottom"]);
		   m_BasicResolvers.Add("letter_spacing", new  ErrorViewerClassThemeStyleletter_spacingResolver());
		   m_BasicResolvers.Add("text_align", new  ErrorViewerClassThemeStyletext_alignResolver());
		   m_CustomValidResolver.Add ("text_indent", m_CustomValidResolver["h_boxshadow"]);
		   m_AfterSetHandlersResolver.Add ("text_indent", m_AfterSetHandlersResolver["bottom"]);
		   m_BasicResolvers.Add("text_indent", new  ErrorViewerClassThemeStyletext_indentResolver());
		   m_BasicResolvers.Add("text_transform", new  ErrorViewerClassThemeStyletext_transformResolver());
		   m_BasicResolvers.Add("vertical_align", new  ErrorViewerClassThemeStylevertical_alignResolver());
		   m_CustomValidResolver.Add ("word_spacing", m_CustomValidResolver["h_boxshadow"]);
		   m_AfterSetHandlersResolver.Add ("word_spacing", m_AfterSetHandlersResolver["bottom"]);
		   m_BasicResolvers.Add("word_spacing", new  ErrorViewerClassThemeStyleword_spacingResolver());
		   m_BasicResolvers.Add("text_overflow", new  ErrorViewerClassThemeStyletext_overflowResolver());
		   // text_shadow mirrors box_shadow: the composite handler plus a
		   // MultipleShadowDefaultResolver default. It is followed by h_shadow, v_shadow and blur
		   // with the single-length objects and shared visibility, and by shadow_color with
		   // visibility only. No spread or inset key is registered for the text shadow.
		   m_AfterSetHandlersResolver.Add ("text_shadow", m_AfterSetHandlersResolver["box_shadow"]);
		   m_CustomDefaultResolver.Add ("text_shadow", new MultipleShadowDefaultResolver());
		   m_BasicResolvers.Add("text_shadow", new  ErrorViewerClassThemeStyletext_shadowResolver());
		   m_CustomValidResolver.Add ("h_shadow", m_CustomValidResolver["h_boxshadow"]);
		   m_AfterSetHandlersResolver.Add ("h_shadow", m_AfterSetHandlersResolver["bottom"]);
		   m_CustomVisibleResolver.Add ("h_shadow", m_CustomVisibleResolver["ThemeStyleCanRename"]);
		   m_BasicResolvers.Add("h_shadow", new  ErrorViewerClassThemeStyleh_shadowResolver());
		   m_CustomValidResolver.Add ("v_shadow", m_CustomValidResolver["h_boxshadow"]);
		   m_AfterSetHandlersResolver.Add ("v_shadow", m_AfterSetHandlersResolver["bottom"]);
		   m_CustomVisibleResolver.Add ("v_shadow", m_CustomVisibleResolver["ThemeStyleCanRename"]);
		   m_BasicResolvers.Add("v_shadow", new  ErrorViewerClassThemeStylev_shadowResolver());
		   m_CustomValidResolver.Add ("blur", m_CustomValidResolver["h_boxshadow"]);
		   m_AfterSetHandlersResolver.Add ("blur", m_AfterSetHandlersResolver["bottom"]);
		   m_CustomVisibleResolver.Add ("blur", m_CustomVisibleResolver["ThemeStyleCanRename"]);
		   m_BasicResolvers.Add("blur", new  ErrorViewerClassThemeStyleblurResolver());
		   m_CustomVisibleResolver.Add ("shadow_color", m_CustomVisibleResolver["ThemeStyleCanRename"]);
		   m_BasicResolvers.Add("shadow_color", new  ErrorViewerClassThemeStyleshadow_colorResolver());
		   // customCssProperties is the last property key and, like several others, has only a
		   // basic resolver.
		   m_BasicResolvers.Add("customCssProperties", new  ErrorViewerClassThemeStylecustomCssPropertiesResolver());

		   // The context resolver is a single object assigned to a field rather than added under a
		   // key, so it is not tied to any property. None of the Add calls above reads it.
		   m_ContextResolver = new ContextResolverBase();
		}
	}
}
