/*
 * Builds the lookup tables that map each theme-style property name to the resolver objects
 * handling it. Every name gets one basic resolver, and some also get read-only, default-value,
 * visibility, validity or after-set handlers. The tables and the context resolver are inherited
 * from ResolverFactoryBase; this class only fills them, and how they are queried is left to the
 * base and its callers. Many entries reuse an instance already stored under another key by reading
 * it back from the same table. So one object can serve many properties, and the order of the Add
 * calls matters. Composite properties and their component properties are grouped so that each
 * group shares the same handlers.
 */
#region Using Directives
using Jalnora.Common.Properties;
using Jalnora.Architecture.Common.Resolvers;
using CaldaTro.Common.Resolvers;
using CaldaTro.Common.Resolvers.Handlers;
#endregion

namespace CaldaTro.Resolvers
{
	/// <summary>
	/// Holds no fields of its own; all configuration happens in the parameterless constructor, so
	/// every instance ends up with equivalent tables built from fresh resolver objects.
	/// </summary>
	public sealed class ActionGroupClassThemeStylePropertyResolverFactory : ResolverFactoryBase
	{
		#region Constructor
		/// <summary>
		/// Registration runs top to bottom. Each read of an existing entry, such as
		/// this.m_CustomVisibleResolver["ThemeStyleCanRename"], must come after the Add that stores
		/// that key. Moving a sharing line above its source would look up a key that is not yet
		/// present. Each key is added only once per table here, which is worth keeping when adding
		/// new properties.
		/// </summary>
		public ActionGroupClassThemeStylePropertyResolverFactory()
		{
            // The style name is the only key here given a custom read-only resolver. It also gets
            // its own after-set handler, so a change to the name goes through a handler distinct
            // from the length and composite handlers used further down.
            this.m_BasicResolvers.Add("ThemeStyleName", new ActionGroupClassThemeStyleThemeStyleNameResolver());
            this.m_CustomReadOnlyResolver.Add("ThemeStyleName", new ThemeStyleNameReadOnlyResolver());
            this.m_AfterSetHandlersResolver.Add("ThemeStyleName", new ThemeStyleNameAfterSetValueHandler());
            // The description gets a custom default from ObjectDescriptionResolver but no
            // visibility, validity or after-set entry.
            this.m_CustomDefaultResolver.Add("ThemeStyleDescription", new ObjectDescriptionResolver());
            this.m_BasicResolvers.Add("ThemeStyleDescription", new ActionGroupClassThemeStyleThemeStyleDescriptionResolver());
            // The visibility resolver created here becomes the shared instance for the rest of the
            // constructor. Every later m_CustomVisibleResolver entry except
            // ThemeStyleExternalClass reads it back from this key instead of creating a new one.
            // Replacing the instance on this line therefore changes visibility handling for all of
            // those properties at once.
            this.m_CustomVisibleResolver.Add("ThemeStyleCanRename", new IsDebugVisibleResolver());
            this.m_BasicResolvers.Add("ThemeStyleCanRename", new ActionGroupClassThemeStyleThemeStyleCanRenameResolver());
            // First reuse of the shared visibility instance; the lookup only works because the
            // ThemeStyleCanRename entry was added two lines earlier.
            this.m_CustomVisibleResolver.Add("ResponsiveRuleId", this.m_CustomVisibleResolver["ThemeStyleCanRename"]);
            this.m_BasicResolvers.Add("ResponsiveRuleId", new ActionGroupClassThemeStyleResponsiveRuleIdResolver());
            // The one key given its own visibility resolver rather than the shared
            // ThemeStyleCanRename instance.
            this.m_CustomVisibleResolver.Add("ThemeStyleExternalClass", new ThemeStyleExternalClassVisibleResolver());
            this.m_BasicResolvers.Add("ThemeStyleExternalClass", new ActionGroupClassThemeStyleThemeStyleExternalClassResolver());
            // The background properties and border_bottom register only a basic resolver and have
            // no entry in any of the custom tables.
            this.m_BasicResolvers.Add("background_attachment", new ActionGroupClassThemeStylebackground_attachmentResolver());
            this.m_BasicResolvers.Add("background_color", new ActionGroupClassThemeStylebackground_colorResolver());
            this.m_BasicResolvers.Add("background_image", new ActionGroupClassThemeStylebackground_imageResolver());
            this.m_BasicResolvers.Add("background_position", new ActionGroupClassThemeStylebackground_positionResolver());
            this.m_BasicResolvers.Add("background_repeat", new ActionGroupClassThemeStylebackground_repeatResolver());
            this.m_BasicResolvers.Add("border_bottom", new ActionGroupClassThemeStyleborder_bottomResolver());
            // border_color is the first composite key. The CompositeTypeAfterSetValueHandler
            // created here is read back later for border_radius, box_shadow, margin, padding, font
            // and text_shadow. Each of those composites also gets its own default resolver, such
            // as MultipleColorDefaultResolver here.
            this.m_AfterSetHandlersResolver.Add("border_color", new CompositeTypeAfterSetValueHandler());
            this.m_CustomDefaultResolver.Add("border_color", new MultipleColorDefaultResolver());
            this.m_BasicResolvers.Add("border_color", new ActionGroupClassThemeStyleborder_colorResolver());
            // The four per-side colours are components of border_color. They register only the
            // shared visibility resolver and a new basic resolver, with no default or after-set
            // handler.
            this.m_CustomVisibleResolver.Add("border_bottom_color", this.m_CustomVisibleResolver["ThemeStyleCanRename"]);
            this.m_BasicResolvers.Add("border_bottom_color", new ActionGroupClassThemeStyleborder_bottom_colorResolver());
            this.m_CustomVisibleResolver.Add("border_left_color", this.m_CustomVisibleResolver["ThemeStyleCanRename"]);
            this.m_BasicResolvers.Add("border_left_color", new ActionGroupClassThemeStyleborder_left_colorResolver());
            this.m_CustomVisibleResolver.Add("border_right_color", this.m_CustomVisibleResolver["ThemeStyleCanRename"]);
            this.m_BasicResolvers.Add("border_right_color", new ActionGroupClassThemeStyleborder_right_colorResolver());
            this.m_CustomVisibleResolver.Add("border_top_color", this.m_CustomVisibleResolver["ThemeStyleCanRename"]);
            this.m_BasicResolvers.Add("border_top_color", new ActionGroupClassThemeStyleborder_top_colorResolver());
            // The remaining border sides, like border_bottom above, carry only a basic resolver.
            this.m_BasicResolvers.Add("border_left", new ActionGroupClassThemeStyleborder_leftResolver());
            this.m_BasicResolvers.Add("border_right", new ActionGroupClassThemeStyleborder_rightResolver());
            // border_style gets its own default resolver and no other custom entry.
            this.m_CustomDefaultResolver.Add("border_style", new BorderStyleDefaultResolver());
            this.m_BasicResolvers.Add("border_style", new ActionGroupClassThemeStyleborder_styleResolver());
            this.m_BasicResolvers.Add("border_top", new ActionGroupClassThemeStyleborder_topResolver());
            // border_width creates the two length helpers that most numeric properties below
            // reuse. LengthPropertyValidResolver is read back under this key for the corner radii,
            // the box-shadow lengths, the padding sides, font_size, letter_spacing, text_indent,
            // word_spacing and the text-shadow lengths. LengthPropertyAfterSetValueHandler is read
            // back for every key that receives any valid resolver in this constructor.
            this.m_CustomValidResolver.Add("border_width", new LengthPropertyValidResolver());
            this.m_AfterSetHandlersResolver.Add("border_width", new LengthPropertyAfterSetValueHandler());
            this.m_CustomDefaultResolver.Add("border_width", new BorderWidthDefaultResolver());
            this.m_BasicResolvers.Add("border_width", new ActionGroupClassThemeStyleborder_widthResolver());
            // border_radius follows the composite pattern: it shares the border_color after-set
            // handler and has its own BorderRadiusDefaultResolver.
            this.m_AfterSetHandlersResolver.Add("border_radius", this.m_AfterSetHandlersResolver["border_color"]);
            this.m_CustomDefaultResolver.Add("border_radius", new BorderRadiusDefaultResolver());
            this.m_BasicResolvers.Add("border_radius", new ActionGroupClassThemeStyleborder_radiusResolver());
            // Each corner combines three shared instances taken from earlier keys: the length
            // validity resolver and the length after-set handler from border_width, and the
            // visibility resolver from ThemeStyleCanRename. Only the basic resolver is new.
            this.m_CustomValidResolver.Add("border_top_left_radius", this.m_CustomValidResolver["border_width"]);
            this.m_AfterSetHandlersResolver.Add("border_top_left_radius", this.m_AfterSetHandlersResolver["border_width"]);
            this.m_CustomVisibleResolver.Add("border_top_left_radius", this.m_CustomVisibleResolver["ThemeStyleCanRename"]);
            this.m_BasicResolvers.Add("border_top_left_radius", new ActionGroupClassThemeStyleborder_top_left_radiusResolver());
            this.m_CustomValidResolver.Add("border_top_right_radius", this.m_CustomValidResolver["border_width"]);
            this.m_AfterSetHandlersResolver.Add("border_top_right_radius", this.m_AfterSetHandlersResolver["border_width"]);
            this.m_CustomVisibleResolver.Add("border_top_right_radius", this.m_CustomVisibleResolver["ThemeStyleCanRename"]);
            this.m_BasicResolvers.Add("border_top_right_radius", new ActionGroupClassThemeStyleborder_top_right_radiusResolver());
            this.m_CustomValidResolver.Add("border_bottom_right_radius", this.m_CustomValidResolver["border_width"]);
            this.m_AfterSetHandlersResolver.Add("border_bottom_right_radius", this.m_AfterSetHandlersResolver["border_width"]);
            this.m_CustomVisibleResolver.Add("border_bottom_right_radius", this.m_CustomVisibleResolver["ThemeStyleCanRename"]);
            this.m_BasicResolvers.Add("border_bottom_right_radius", new ActionGroupClassThemeStyleborder_bottom_right_radiusResolver());
            this.m_CustomValidResolver.Add("border_bottom_left_radius", this.m_CustomValidResolver["border_width"]);
            this.m_AfterSetHandlersResolver.Add("border_bottom_left_radius", this.m_AfterSetHandlersResolver["border_width"]);
            this.m_CustomVisibleResolver.Add("border_bottom_left_radius", this.m_CustomVisibleResolver["ThemeStyleCanRename"]);
            this.m_BasicResolvers.Add("border_bottom_left_radius", new ActionGroupClassThemeStyleborder_bottom_left_radiusResolver());
            // bottom creates AutoLengthPropertyValidResolver. That instance is reused by left,
            // right, top, the margin sides, height and width, each paired with the border_width
            // after-set handler.
            this.m_CustomValidResolver.Add("bottom", new AutoLengthPropertyValidResolver());
            this.m_AfterSetHandlersResolver.Add("bottom", this.m_AfterSetHandlersResolver["border_width"]);
            this.m_BasicResolvers.Add("bottom", new ActionGroupClassThemeStylebottomResolver());
            // box_sizing carries only a basic resolver.
            this.m_BasicResolvers.Add("box_sizing", new ActionGroupClassThemeStylebox_sizingResolver());
            // box_shadow is a composite: it takes the shared border_color after-set handler plus
            // its own MultipleBoxShadowDefaultResolver.
            this.m_AfterSetHandlersResolver.Add("box_shadow", this.m_AfterSetHandlersResolver["border_color"]);
            this.m_CustomDefaultResolver.Add("box_shadow", new MultipleBoxShadowDefaultResolver());
            this.m_BasicResolvers.Add("box_shadow", new ActionGroupClassThemeStylebox_shadowResolver());
            // The box-shadow offset, blur and spread entries repeat the corner pattern: shared
            // length validity, shared length after-set handler and shared visibility around a new
            // basic resolver.
            this.m_CustomValidResolver.Add("h_boxshadow", this.m_CustomValidResolver["border_width"]);
            this.m_AfterSetHandlersResolver.Add("h_boxshadow", this.m_AfterSetHandlersResolver["border_width"]);
            this.m_CustomVisibleResolver.Add("h_boxshadow", this.m_CustomVisibleResolver["ThemeStyleCanRename"]);
            this.m_BasicResolvers.Add("h_boxshadow", new ActionGroupClassThemeStyleh_boxshadowResolver());
            this.m_CustomValidResolver.Add("v_boxshadow", this.m_CustomValidResolver["border_width"]);
            this.m_AfterSetHandlersResolver.Add("v_boxshadow", this.m_AfterSetHandlersResolver["border_width"]);
            this.m_CustomVisibleResolver.Add("v_boxshadow", this.m_CustomVisibleResolver["ThemeStyleCanRename"]);
            this.m_BasicResolvers.Add("v_boxshadow", new ActionGroupClassThemeStylev_boxshadowResolver());
            this.m_CustomValidResolver.Add("boxblur", this.m_CustomValidResolver["border_width"]);
            this.m_AfterSetHandlersResolver.Add("boxblur", this.m_AfterSetHandlersResolver["border_width"]);
            this.m_CustomVisibleResolver.Add("boxblur", this.m_CustomVisibleResolver["ThemeStyleCanRename"]);
            this.m_BasicResolvers.Add("boxblur", new ActionGroupClassThemeStyleboxblurResolver());
            this.m_CustomValidResolver.Add("boxspread", this.m_CustomValidResolver["border_width"]);
            this.m_AfterSetHandlersResolver.Add("boxspread", this.m_AfterSetHandlersResolver["border_width"]);
            this.m_CustomVisibleResolver.Add("boxspread", this.m_CustomVisibleResolver["ThemeStyleCanRename"]);
            this.m_BasicResolvers.Add("boxspread", new ActionGroupClassThemeStyleboxspreadResolver());
            // The box-shadow colour and inset flag are components too, but they get only the
            // shared visibility resolver. No length validity or after-set handler is registered
            // for them.
            this.m_CustomVisibleResolver.Add("boxshadow_color", this.m_CustomVisibleResolver["ThemeStyleCanRename"]);
            this.m_BasicResolvers.Add("boxshadow_color", new ActionGroupClassThemeStyleboxshadow_colorResolver());
            this.m_CustomVisibleResolver.Add("boxshadow_inset", this.m_CustomVisibleResolver["ThemeStyleCanRename"]);
            this.m_BasicResolvers.Add("boxshadow_inset", new ActionGroupClassThemeStyleboxshadow_insetResolver());
            // clear, float and ime_mode have no custom entries.
            this.m_BasicResolvers.Add("clear", new ActionGroupClassThemeStyleclearResolver());
            this.m_BasicResolvers.Add("float", new ActionGroupClassThemeStylefloatResolver());
            this.m_BasicResolvers.Add("ime_mode", new ActionGroupClassThemeStyleime_modeResolver());
            // left borrows bottom's auto-length validity, so bottom must stay registered before
            // it.
            this.m_CustomValidResolver.Add("left", this.m_CustomValidResolver["bottom"]);
            this.m_AfterSetHandlersResolver.Add("left", this.m_AfterSetHandlersResolver["border_width"]);
            this.m_BasicResolvers.Add("left", new ActionGroupClassThemeStyleleftResolver());
            // margin is a composite with its own MultipleMarginDefaultResolver and the shared
            // border_color after-set handler.
            this.m_CustomDefaultResolver.Add("margin", new MultipleMarginDefaultResolver());
            this.m_AfterSetHandlersResolver.Add("margin", this.m_AfterSetHandlersResolver["border_color"]);
            this.m_BasicResolvers.Add("margin", new ActionGroupClassThemeStylemarginResolver());
            // The margin sides validate through bottom's auto-length resolver. The padding sides
            // further down use border_width's plain length resolver instead, so changing one of
            // those two instances affects only its own group.
            this.m_CustomValidResolver.Add("margin_bottom", this.m_CustomValidResolver["bottom"]);
            this.m_AfterSetHandlersResolver.Add("margin_bottom", this.m_AfterSetHandlersResolver["border_width"]);
            this.m_CustomVisibleResolver.Add("margin_bottom", this.m_CustomVisibleResolver["ThemeStyleCanRename"]);
            this.m_BasicResolvers.Add("margin_bottom", new ActionGroupClassThemeStylemargin_bottomResolver());
            this.m_CustomValidResolver.Add("margin_left", this.m_CustomValidResolver["bottom"]);
            this.m_AfterSetHandlersResolver.Add("margin_left", this.m_AfterSetHandlersResolver["border_width"]);
            this.m_CustomVisibleResolver.Add("margin_left", this.m_CustomVisibleResolver["ThemeStyleCanRename"]);
            this.m_BasicResolvers.Add("margin_left", new ActionGroupClassThemeStylemargin_leftResolver());
            this.m_CustomValidResolver.Add("margin_right", this.m_CustomValidResolver["bottom"]);
            this.m_AfterSetHandlersResolver.Add("margin_right", this.m_AfterSetHandlersResolver["border_width"]);
            this.m_CustomVisibleResolver.Add("margin_right", this.m_CustomVisibleResolver["ThemeStyleCanRename"]);
            this.m_BasicResolvers.Add("margin_right", new ActionGroupClassThemeStylemargin_rightResolver());
            this.m_CustomValidResolver.Add("margin_top", this.m_CustomValidResolver["bottom"]);
            this.m_AfterSetHandlersResolver.Add("margin_top", this.m_AfterSetHandlersResolver["border_width"]);
            this.m_CustomVisibleResolver.Add("margin_top", this.m_CustomVisibleResolver["ThemeStyleCanRename"]);
            this.m_BasicResolvers.Add("margin_top", new ActionGroupClassThemeStylemargin_topResolver());
            // overflow carries only a basic resolver.
            this.m_BasicResolvers.Add("overflow", new ActionGroupClassThemeStyleoverflowResolver());
            // padding is the composite for the four padding sides and follows the same pattern as
            // margin.
            this.m_AfterSetHandlersResolver.Add("padding", this.m_AfterSetHandlersResolver["border_color"]);
            this.m_CustomDefaultResolver.Add("padding", new MultiplePaddingDefaultResolver());
            this.m_BasicResolvers.Add("padding", new ActionGroupClassThemeStylepaddingResolver());
            // Each padding side takes border_width's length validity, border_width's after-set
            // handler and the shared visibility resolver.
            this.m_CustomValidResolver.Add("padding_bottom", this.m_CustomValidResolver["border_width"]);
            this.m_AfterSetHandlersResolver.Add("padding_bottom", this.m_AfterSetHandlersResolver["border_width"]);
            this.m_CustomVisibleResolver.Add("padding_bottom", this.m_CustomVisibleResolver["ThemeStyleCanRename"]);
            this.m_BasicResolvers.Add("padding_bottom", new ActionGroupClassThemeStylepadding_bottomResolver());
            this.m_CustomValidResolver.Add("padding_left", this.m_CustomValidResolver["border_width"]);
            this.m_AfterSetHandlersResolver.Add("padding_left", this.m_AfterSetHandlersResolver["border_width"]);
            this.m_CustomVisibleResolver.Add("padding_left", this.m_CustomVisibleResolver["ThemeStyleCanRename"]);
            this.m_BasicResolvers.Add("padding_left", new ActionGroupClassThemeStylepadding_leftResolver());
            this.m_CustomValidResolver.Add("padding_right", this.m_CustomValidResolver["border_width"]);
            this.m_AfterSetHandlersResolver.Add("padding_right", this.m_AfterSetHandlersResolver["border_width"]);
            this.m_CustomVisibleResolver.Add("padding_right", this.m_CustomVisibleResolver["ThemeStyleCanRename"]);
            this.m_BasicResolvers.Add("padding_right", new ActionGroupClassThemeStylepadding_rightResolver());
            this.m_CustomValidResolver.Add("padding_top", this.m_CustomValidResolver["border_width"]);
            this.m_AfterSetHandlersResolver.Add("padding_top", this.m_AfterSetHandlersResolver["border_width"]);
            this.m_CustomVisibleResolver.Add("padding_top", this.m_CustomVisibleResolver["ThemeStyleCanRename"]);
            this.m_BasicResolvers.Add("padding_top", new ActionGroupClassThemeStylepadding_topResolver());
            // position has no custom entries.
            this.m_BasicResolvers.Add("position", new ActionGroupClassThemeStylepositionResolver());
            // right and top share bottom's auto-length validity and border_width's after-set
            // handler.
            this.m_CustomValidResolver.Add("right", this.m_CustomValidResolver["bottom"]);
            this.m_AfterSetHandlersResolver.Add("right", this.m_AfterSetHandlersResolver["border_width"]);
            this.m_BasicResolvers.Add("right", new ActionGroupClassThemeStylerightResolver());
            this.m_CustomValidResolver.Add("top", this.m_CustomValidResolver["bottom"]);
            this.m_AfterSetHandlersResolver.Add("top", this.m_AfterSetHandlersResolver["border_width"]);
            this.m_BasicResolvers.Add("top", new ActionGroupClassThemeStyletopResolver());
            // z_index and visibility register only basic resolvers; no validity resolver is
            // attached to z_index here.
            this.m_BasicResolvers.Add("z_index", new ActionGroupClassThemeStylez_indexResolver());
            this.m_BasicResolvers.Add("visibility", new ActionGroupClassThemeStylevisibilityResolver());
            // height uses the same auto-length validity as bottom, left, right and top.
            this.m_CustomValidResolver.Add("height", this.m_CustomValidResolver["bottom"]);
            this.m_AfterSetHandlersResolver.Add("height", this.m_AfterSetHandlersResolver["border_width"]);
            this.m_BasicResolvers.Add("height", new ActionGroupClassThemeStyleheightResolver());
            // max_height creates NoneLengthPropertyValidResolver, which max_width reads back
            // later; the after-set handler is still the shared length one.
            this.m_CustomValidResolver.Add("max_height", new NoneLengthPropertyValidResolver());
            this.m_AfterSetHandlersResolver.Add("max_height", this.m_AfterSetHandlersResolver["border_width"]);
            this.m_BasicResolvers.Add("max_height", new ActionGroupClassThemeStylemax_heightResolver());
            // min_height creates InheritLengthPropertyValidResolver, later shared with min_width.
            this.m_CustomValidResolver.Add("min_height", new InheritLengthPropertyValidResolver());
            this.m_AfterSetHandlersResolver.Add("min_height", this.m_AfterSetHandlersResolver["border_width"]);
            this.m_BasicResolvers.Add("min_height", new ActionGroupClassThemeStylemin_heightResolver());
            this.m_CustomValidResolver.Add("width", this.m_CustomValidResolver["bottom"]);
            this.m_AfterSetHandlersResolver.Add("width", this.m_AfterSetHandlersResolver["border_width"]);
            this.m_BasicResolvers.Add("width", new ActionGroupClassThemeStylewidthResolver());
            // max_width reads max_height's validity entry, so max_height must be registered before
            // this line.
            this.m_CustomValidResolver.Add("max_width", this.m_CustomValidResolver["max_height"]);
            this.m_AfterSetHandlersResolver.Add("max_width", this.m_AfterSetHandlersResolver["border_width"]);
            this.m_BasicResolvers.Add("max_width", new ActionGroupClassThemeStylemax_widthResolver());
            // min_width likewise depends on min_height having been added first.
            this.m_CustomValidResolver.Add("min_width", this.m_CustomValidResolver["min_height"]);
            this.m_AfterSetHandlersResolver.Add("min_width", this.m_AfterSetHandlersResolver["border_width"]);
            this.m_BasicResolvers.Add("min_width", new ActionGroupClassThemeStylemin_widthResolver());
            // display, the list-style entries, white_space, _moz_box_sizing and cursor register
            // basic resolvers only.
            this.m_BasicResolvers.Add("display", new ActionGroupClassThemeStyledisplayResolver());
            this.m_BasicResolvers.Add("list_style_image", new ActionGroupClassThemeStylelist_style_imageResolver());
            this.m_BasicResolvers.Add("list_style_position", new ActionGroupClassThemeStylelist_style_positionResolver());
            this.m_BasicResolvers.Add("list_style_type", new ActionGroupClassThemeStylelist_style_typeResolver());
            this.m_BasicResolvers.Add("white_space", new ActionGroupClassThemeStylewhite_spaceResolver());
            this.m_BasicResolvers.Add("_moz_box_sizing", new ActionGroupClassThemeStyle_moz_box_sizingResolver());
            this.m_BasicResolvers.Add("cursor", new ActionGroupClassThemeStylecursorResolver());
            // font is a composite with ThemeFontDefaultResolver and the shared border_color
            // after-set handler.
            this.m_AfterSetHandlersResolver.Add("font", this.m_AfterSetHandlersResolver["border_color"]);
            this.m_CustomDefaultResolver.Add("font", new ThemeFontDefaultResolver());
            this.m_BasicResolvers.Add("font", new ActionGroupClassThemeStylefontResolver());
            // Of the font components, only font_size also gets the length validity and length
            // after-set handler. family, style, variant and weight get the shared visibility
            // resolver alone.
            this.m_CustomVisibleResolver.Add("font_family", this.m_CustomVisibleResolver["ThemeStyleCanRename"]);
            this.m_BasicResolvers.Add("font_family", new ActionGroupClassThemeStylefont_familyResolver());
            this.m_CustomValidResolver.Add("font_size", this.m_CustomValidResolver["border_width"]);
            this.m_AfterSetHandlersResolver.Add("font_size", this.m_AfterSetHandlersResolver["border_width"]);
            this.m_CustomVisibleResolver.Add("font_size", this.m_CustomVisibleResolver["ThemeStyleCanRename"]);
            this.m_BasicResolvers.Add("font_size", new ActionGroupClassThemeStylefont_sizeResolver());
            this.m_CustomVisibleResolver.Add("font_style", this.m_CustomVisibleResolver["ThemeStyleCanRename"]);
            this.m_BasicResolvers.Add("font_style", new ActionGroupClassThemeStylefont_styleResolver());
            this.m_CustomVisibleResolver.Add("font_variant", this.m_CustomVisibleResolver["ThemeStyleCanRename"]);
            this.m_BasicResolvers.Add("font_variant", new ActionGroupClassThemeStylefont_variantResolver());
            this.m_CustomVisibleResolver.Add("font_weight", this.m_CustomVisibleResolver["ThemeStyleCanRename"]);
            this.m_BasicResolvers.Add("font_weight", new ActionGroupClassThemeStylefont_weightResolver());
            // text_decoration also receives the shared visibility resolver, with no other custom
            // entry.
            this.m_CustomVisibleResolver.Add("text_decoration", this.m_CustomVisibleResolver["ThemeStyleCanRename"]);
            this.m_BasicResolvers.Add("text_decoration", new ActionGroupClassThemeStyletext_decorationResolver());
            // color has no custom entries.
            this.m_BasicResolvers.Add("color", new ActionGroupClassThemeStylecolorResolver());
            // letter_spacing, text_indent and word_spacing get length validity and the length
            // after-set handler but no visibility entry, unlike the component lengths above.
            this.m_CustomValidResolver.Add("letter_spacing", this.m_CustomValidResolver["border_width"]);
            this.m_AfterSetHandlersResolver.Add("letter_spacing", this.m_AfterSetHandlersResolver["border_width"]);
            this.m_BasicResolvers.Add("letter_spacing", new ActionGroupClassThemeStyleletter_spacingResolver());
            // text_align, text_transform and vertical_align carry only basic resolvers.
            this.m_BasicResolvers.Add("text_align", new ActionGroupClassThemeStyletext_alignResolver());
            this.m_CustomValidResolver.Add("text_indent", this.m_CustomValidResolver["border_width"]);
            this.m_AfterSetHandlersResolver.Add("text_indent", this.m_AfterSetHandlersResolver["border_width"]);
            this.m_BasicResolvers.Add("text_indent", new ActionGroupClassThemeStyletext_indentResolver());
            this.m_BasicResolvers.Add("text_transform", new ActionGroupClassThemeStyletext_transformResolver());
            this.m_BasicResolvers.Add("vertical_align", new ActionGroupClassThemeStylevertical_alignResolver());
            this.m_CustomValidResolver.Add("word_spacing", this.m_CustomValidResolver["border_width"]);
            this.m_AfterSetHandlersResolver.Add("word_spacing", this.m_AfterSetHandlersResolver["border_width"]);
            this.m_BasicResolvers.Add("word_spacing", new ActionGroupClassThemeStyleword_spacingResolver());
            // text_overflow has no custom entries.
            this.m_BasicResolvers.Add("text_overflow", new ActionGroupClassThemeStyletext_overflowResolver());
            // text_shadow is the last composite: the shared border_color after-set handler plus
            // MultipleShadowDefaultResolver.
            this.m_AfterSetHandlersResolver.Add("text_shadow", this.m_AfterSetHandlersResolver["border_color"]);
            this.m_CustomDefaultResolver.Add("text_shadow", new MultipleShadowDefaultResolver());
            this.m_BasicResolvers.Add("text_shadow", new ActionGroupClassThemeStyletext_shadowResolver());
            // The text-shadow offsets and blur repeat the component-length pattern of shared
            // validity, after-set handler and visibility.
            this.m_CustomValidResolver.Add("h_shadow", this.m_CustomValidResolver["border_width"]);
            this.m_AfterSetHandlersResolver.Add("h_shadow", this.m_AfterSetHandlersResolver["border_width"]);
            this.m_CustomVisibleResolver.Add("h_shadow", this.m_CustomVisibleResolver["ThemeStyleCanRename"]);
            this.m_BasicResolvers.Add("h_shadow", new ActionGroupClassThemeStyleh_shadowResolver());
            this.m_CustomValidResolver.Add("v_shadow", this.m_CustomValidResolver["border_width"]);
            this.m_AfterSetHandlersResolver.Add("v_shadow", this.m_AfterSetHandlersResolver["border_width"]);
            this.m_CustomVisibleResolver.Add("v_shadow", this.m_CustomVisibleResolver["ThemeStyleCanRename"]);
            this.m_BasicResolvers.Add("v_shadow", new ActionGroupClassThemeStylev_shadowResolver());
            this.m_CustomValidResolver.Add("blur", this.m_CustomValidResolver["border_width"]);
            this.m_AfterSetHandlersResolver.Add("blur", this.m_AfterSetHandlersResolver["border_width"]);
            this.m_CustomVisibleResolver.Add("blur", this.m_CustomVisibleResolver["ThemeStyleCanRename"]);
            this.m_BasicResolvers.Add("blur", new ActionGroupClassThemeStyleblurResolver());
            // shadow_color, like boxshadow_color, gets only the shared visibility resolver.
            this.m_CustomVisibleResolver.Add("shadow_color", this.m_CustomVisibleResolver["ThemeStyleCanRename"]);
            this.m_BasicResolvers.Add("shadow_color", new ActionGroupClassThemeStyleshadow_colorResolver());
            // customCssProperties is the final key and carries only a basic resolver.
            this.m_BasicResolvers.Add("customCssProperties", new ActionGroupClassThemeStylecustomCssPropertiesResolver());
            // After all tables are filled, a single ContextResolverBase instance is assigned; it
            // is the only inherited member set here that is not a keyed table.
            this.m_ContextResolver = new ContextResolverBase();
		}
		#endregion
	}
} // end of namespace CaldaTro.Resolvers
