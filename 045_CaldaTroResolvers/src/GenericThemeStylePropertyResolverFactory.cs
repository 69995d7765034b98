/*
 * Fills the property lookup tables of a theme style resolver factory, keyed by property name
 * strings: the identity fields of the style first, then a long run of CSS-like properties, then a
 * free-form custom properties entry. Every name gets a basic resolver. Some names also get entries
 * in the visibility, validation, default-value, read-only or after-set-handler tables inherited
 * from the base factory. Many names reuse an instance that is read back from a table by an earlier
 * key, so the order of registration matters. The context resolver is assigned last, after every
 * per-property table is filled.
 */
namespace CaldaTro.Resolvers
{
	#region Factory Definition
	
	/// <summary>
	/// Sealed factory whose only member is its constructor, so all behaviour beyond filling the
	/// tables comes from the base factory.
	/// </summary>
	public sealed class GenericThemeStylePropertyResolverFactory : CaldaTro.Common.Resolvers.ResolverFactoryBase
	{
		/// <summary>
		/// The base constructor runs first, and every Add below relies on the inherited tables
		/// already existing when it returns.
		/// </summary>
		public GenericThemeStylePropertyResolverFactory () : base ()
		{
			// The style name is the one key with a custom read-only resolver and with its own
			// dedicated after-set handler. Both sit beside its basic resolver under the same key,
			// so the base factory can find them by that one name.
			this.m_BasicResolvers.Add("ThemeStyleName", new Resolvers.GenericThemeStyleThemeStyleNameResolver());
			this.m_CustomReadOnlyResolver.Add("ThemeStyleName", new CaldaTro.Common.Resolvers.ThemeStyleNameReadOnlyResolver());
			this.m_AfterSetHandlersResolver.Add("ThemeStyleName", new CaldaTro.Common.Resolvers.Handlers.ThemeStyleNameAfterSetValueHandler());
			// The description takes its default from a description resolver in a separate library
			// namespace. No other key in this factory uses that resolver.
			this.m_CustomDefaultResolver.Add("ThemeStyleDescription", new Jalnora.Architecture.Common.Resolvers.ObjectDescriptionResolver());
			this.m_BasicResolvers.Add("ThemeStyleDescription", new Resolvers.GenericThemeStyleThemeStyleDescriptionResolver());
			// This visibility rule, keyed by ThemeStyleCanRename, is the instance that most later
			// property names reuse. It must stay above every line that reads it back by this key,
			// or those indexer reads would not find it.
			this.m_CustomVisibleResolver.Add("ThemeStyleCanRename", new CaldaTro.Common.Resolvers.IsDebugVisibleResolver());
			this.m_BasicResolvers.Add("ThemeStyleCanRename", new Resolvers.GenericThemeStyleThemeStyleCanRenameResolver());
			// Reads the visibility rule registered just above, so ResponsiveRuleId and
			// ThemeStyleCanRename share one resolver instance and are shown or hidden together.
			this.m_CustomVisibleResolver.Add("ResponsiveRuleId", this.m_CustomVisibleResolver["ThemeStyleCanRename"]);
			this.m_BasicResolvers.Add("ResponsiveRuleId", new Resolvers.GenericThemeStyleResponsiveRuleIdResolver());
			// The external class name has its own visibility rule, unlike the HTML tag, class, id
			// and pseudo-class entries that follow, which all reuse the ThemeStyleCanRename rule.
			this.m_CustomVisibleResolver.Add("ThemeStyleExternalClass", new CaldaTro.Common.Resolvers.ThemeStyleExternalClassVisibleResolver());
			this.m_BasicResolvers.Add("ThemeStyleExternalClass", new Resolvers.GenericThemeStyleThemeStyleExternalClassResolver());
			this.m_CustomVisibleResolver.Add("ThemeStyleHtmlTag", this.m_CustomVisibleResolver["ThemeStyleCanRename"]);
			this.m_BasicResolvers.Add("ThemeStyleHtmlTag", new Resolvers.GenericThemeStyleThemeStyleHtmlTagResolver());
			this.m_CustomVisibleResolver.Add("ThemeStyleHtmlClass", this.m_CustomVisibleResolver["ThemeStyleCanRename"]);
			this.m_BasicResolvers.Add("ThemeStyleHtmlClass", new Resolvers.GenericThemeStyleThemeStyleHtmlClassResolver());
			this.m_CustomVisibleResolver.Add("ThemeStyleHtmlId", this.m_CustomVisibleResolver["ThemeStyleCanRename"]);
			this.m_BasicResolvers.Add("ThemeStyleHtmlId", new Resolvers.GenericThemeStyleThemeStyleHtmlIdResolver());
			this.m_CustomVisibleResolver.Add("ThemeStyleHtmlPseudoClass", this.m_CustomVisibleResolver["ThemeStyleCanRename"]);
			this.m_BasicResolvers.Add("ThemeStyleHtmlPseudoClass", new Resolvers.GenericThemeStyleThemeStyleHtmlPseudoClassResolver());
			// The background properties and border_bottom get only a basic resolver. With no entry
			// in the other tables, they rely on whatever the base factory does for a name that has
			// no custom rule.
			this.m_BasicResolvers.Add("background_attachment", new Resolvers.GenericThemeStylebackground_attachmentResolver());
			this.m_BasicResolvers.Add("background_color", new Resolvers.GenericThemeStylebackground_colorResolver());
			this.m_BasicResolvers.Add("background_image", new Resolvers.GenericThemeStylebackground_imageResolver());
			this.m_BasicResolvers.Add("background_position", new Resolvers.GenericThemeStylebackground_positionResolver());
			this.m_BasicResolvers.Add("background_repeat", new Resolvers.GenericThemeStylebackground_repeatResolver());
			this.m_BasicResolvers.Add("border_bottom", new Resolvers.GenericThemeStyleborder_bottomResolver());
			// This composite after-set handler, stored under border_color, is later reused by
			// border_radius, box_shadow, margin, padding, font and text_shadow. Each of those
			// seven keys also gets its own custom default resolver, so the composite properties
			// pair a shared after-set handler with a default that suits their type.
			this.m_AfterSetHandlersResolver.Add("border_color", new CaldaTro.Common.Resolvers.Handlers.CompositeTypeAfterSetValueHandler());
			this.m_CustomDefaultResolver.Add("border_color", new CaldaTro.Common.Resolvers.MultipleColorDefaultResolver());
			this.m_BasicResolvers.Add("border_color", new Resolvers.GenericThemeStyleborder_colorResolver());
			// The four per-side colour entries reuse the ThemeStyleCanRename visibility rule.
			// border_color itself gets no visibility entry, so the per-side colours are the ones
			// that switch on that rule.
			this.m_CustomVisibleResolver.Add("border_bottom_color", this.m_CustomVisibleResolver["ThemeStyleCanRename"]);
			this.m_BasicResolvers.Add("border_bottom_color", new Resolvers.GenericThemeStyleborder_bottom_colorResolver());
			this.m_CustomVisibleResolver.Add("border_left_color", this.m_CustomVisibleResolver["ThemeStyleCanRename"]);
			this.m_BasicResolvers.Add("border_left_color", new Resolvers.GenericThemeStyleborder_left_colorResolver());
			this.m_CustomVisibleResolver.Add("border_right_color", this.m_CustomVisibleResolver["ThemeStyleCanRename"]);
			this.m_BasicResolvers.Add("border_right_color", new Resolvers.GenericThemeStyleborder_right_colorResolver());
			this.m_CustomVisibleResolver.Add("border_top_color", this.m_CustomVisibleResolver["ThemeStyleCanRename"]);
			this.m_BasicResolvers.Add("border_top_color", new Resolvers.GenericThemeStyleborder_top_colorResolver());
			// Like border_bottom, the left, right and top border entries have only basic
			// resolvers, with no default, visibility or validation rule.
			this.m_BasicResolvers.Add("border_left", new Resolvers.GenericThemeStyleborder_leftResolver());
			this.m_BasicResolvers.Add("border_right", new Resolvers.GenericThemeStyleborder_rightResolver());
			// border_style gets a custom default but no validation or after-set handler.
			this.m_CustomDefaultResolver.Add("border_style", new CaldaTro.Common.Resolvers.BorderStyleDefaultResolver());
			this.m_BasicResolvers.Add("border_style", new Resolvers.GenericThemeStyleborder_styleResolver());
			this.m_BasicResolvers.Add("border_top", new Resolvers.GenericThemeStyleborder_topResolver());
			// border_width sets up the length family. Its validator and after-set handler are the
			// instances that many later length properties read back by the key border_width. Every
			// key in this file that gets a length validator of any kind also gets this after-set
			// handler.
			this.m_CustomValidResolver.Add("border_width", new CaldaTro.Common.Resolvers.LengthPropertyValidResolver());
			this.m_AfterSetHandlersResolver.Add("border_width", new CaldaTro.Common.Resolvers.Handlers.LengthPropertyAfterSetValueHandler());
			this.m_CustomDefaultResolver.Add("border_width", new CaldaTro.Common.Resolvers.BorderWidthDefaultResolver());
			this.m_BasicResolvers.Add("border_width", new Resolvers.GenericThemeStyleborder_widthResolver());
			// border_radius shares border_color's composite handler rather than the length
			// handler, while each of its four corner entries below uses the length validator and
			// length handler.
			this.m_AfterSetHandlersResolver.Add("border_radius", this.m_AfterSetHandlersResolver["border_color"]);
			this.m_CustomDefaultResolver.Add("border_radius", new CaldaTro.Common.Resolvers.BorderRadiusDefaultResolver());
			this.m_BasicResolvers.Add("border_radius", new Resolvers.GenericThemeStyleborder_radiusResolver());
			// The corner radii reuse all three border_width entries as well as the
			// ThemeStyleCanRename visibility rule. All four corners follow the same four-line
			// pattern: validator, handler, visibility, basic.
			this.m_CustomValidResolver.Add("border_top_left_radius", this.m_CustomValidResolver["border_width"]);
			this.m_AfterSetHandlersResolver.Add("border_top_left_radius", this.m_AfterSetHandlersResolver["border_width"]);
			this.m_CustomVisibleResolver.Add("border_top_left_radius", this.m_CustomVisibleResolver["ThemeStyleCanRename"]);
			this.m_BasicResolvers.Add("border_top_left_radius", new Resolvers.GenericThemeStyleborder_top_left_radiusResolver());
			this.m_CustomValidResolver.Add("border_top_right_radius", this.m_CustomValidResolver["border_width"]);
			this.m_AfterSetHandlersResolver.Add("border_top_right_radius", this.m_AfterSetHandlersResolver["border_width"]);
			this.m_CustomVisibleResolver.Add("border_top_right_radius", this.m_CustomVisibleResolver["ThemeStyleCanRename"]);
			this.m_BasicResolvers.Add("border_top_right_radius", new Resolvers.GenericThemeStyleborder_top_right_radiusResolver());
			this.m_CustomValidResolver.Add("border_bottom_right_radius", this.m_CustomValidResolver["border_width"]);
			this.m_AfterSetHandlersResolver.Add("border_bottom_right_radius", this.m_AfterSetHandlersResolver["border_width"]);
			this.m_CustomVisibleResolver.Add("border_bottom_right_radius", this.m_CustomVisibleResolver["ThemeStyleCanRename"]);
			this.m_BasicResolvers.Add("border_bottom_right_radius", new Resolvers.GenericThemeStyleborder_bottom_right_radiusResolver());
			this.m_CustomValidResolver.Add("border_bottom_left_radius", this.m_CustomValidResolver["border_width"]);
			this.m_AfterSetHandlersResolver.Add("border_bottom_left_radius", this.m_AfterSetHandlersResolver["border_width"]);
			this.m_CustomVisibleResolver.Add("border_bottom_left_radius", this.m_CustomVisibleResolver["ThemeStyleCanRename"]);
			this.m_BasicResolvers.Add("border_bottom_left_radius", new Resolvers.GenericThemeStyleborder_bottom_left_radiusResolver());
			// bottom introduces a second validator, stored under bottom, that left, right, top,
			// height, width and the four margin sides read back later. It pairs with the
			// border_width length handler, not with a handler of its own.
			this.m_CustomValidResolver.Add("bottom", new CaldaTro.Common.Resolvers.AutoLengthPropertyValidResolver());
			this.m_AfterSetHandlersResolver.Add("bottom", this.m_AfterSetHandlersResolver["border_width"]);
			this.m_BasicResolvers.Add("bottom", new Resolvers.GenericThemeStylebottomResolver());
			this.m_BasicResolvers.Add("box_sizing", new Resolvers.GenericThemeStylebox_sizingResolver());
			// box_shadow is a composite entry: it takes the composite handler and has its own
			// default resolver. Its component values that follow are registered as separate keys.
			this.m_AfterSetHandlersResolver.Add("box_shadow", this.m_AfterSetHandlersResolver["border_color"]);
			this.m_CustomDefaultResolver.Add("box_shadow", new CaldaTro.Common.Resolvers.MultipleBoxShadowDefaultResolver());
			this.m_BasicResolvers.Add("box_shadow", new Resolvers.GenericThemeStylebox_shadowResolver());
			// The horizontal, vertical, blur and spread shadow components each reuse the
			// border_width validator, the border_width handler and the ThemeStyleCanRename
			// visibility rule. Colour and inset, below, reuse only the visibility rule.
			this.m_CustomValidResolver.Add("h_boxshadow", this.m_CustomValidResolver["border_width"]);
			this.m_AfterSetHandlersResolver.Add("h_boxshadow", this.m_AfterSetHandlersResolver["border_width"]);
			this.m_CustomVisibleResolver.Add("h_boxshadow", this.m_CustomVisibleResolver["ThemeStyleCanRename"]);
			this.m_BasicResolvers.Add("h_boxshadow", new Resolvers.GenericThemeStyleh_boxshadowResolver());
			this.m_CustomValidResolver.Add("v_boxshadow", this.m_CustomValidResolver["border_width"]);
			this.m_AfterSetHandlersResolver.Add("v_boxshadow", this.m_AfterSetHandlersResolver["border_width"]);
			this.m_CustomVisibleResolver.Add("v_boxshadow", this.m_CustomVisibleResolver["ThemeStyleCanRename"]);
			this.m_BasicResolvers.Add("v_boxshadow", new Resolvers.GenericThemeStylev_boxshadowResolver());
			this.m_CustomValidResolver.Add("boxblur", this.m_CustomValidResolver["border_width"]);
			this.m_AfterSetHandlersResolver.Add("boxblur", this.m_AfterSetHandlersResolver["border_width"]);
			this.m_CustomVisibleResolver.Add("boxblur", this.m_CustomVisibleResolver["ThemeStyleCanRename"]);
			this.m_BasicResolvers.Add("boxblur", new Resolvers.GenericThemeStyleboxblurResolver());
			this.m_CustomValidResolver.Add("boxspread", this.m_CustomValidResolver["border_width"]);
			this.m_AfterSetHandlersResolver.Add("boxspread", this.m_AfterSetHandlersResolver["border_width"]);
			this.m_CustomVisibleResolver.Add("boxspread", this.m_CustomVisibleResolver["ThemeStyleCanRename"]);
			this.m_BasicResolvers.Add("boxspread", new Resolvers.GenericThemeStyleboxspreadResolver());
			this.m_CustomVisibleResolver.Add("boxshadow_color", this.m_CustomVisibleResolver["ThemeStyleCanRename"]);
			this.m_BasicResolvers.Add("boxshadow_color", new Resolvers.GenericThemeStyleboxshadow_colorResolver());
			this.m_CustomVisibleResolver.Add("boxshadow_inset", this.m_CustomVisibleResolver["ThemeStyleCanRename"]);
			this.m_BasicResolvers.Add("boxshadow_inset", new Resolvers.GenericThemeStyleboxshadow_insetResolver());
			// clear, float and ime_mode get only basic resolvers.
			this.m_BasicResolvers.Add("clear", new Resolvers.GenericThemeStyleclearResolver());
			this.m_BasicResolvers.Add("float", new Resolvers.GenericThemeStylefloatResolver());
			this.m_BasicResolvers.Add("ime_mode", new Resolvers.GenericThemeStyleime_modeResolver());
			// left reuses the validator stored under bottom and the border_width handler. Like
			// right, top, height and width, it has no visibility entry.
			this.m_CustomValidResolver.Add("left", this.m_CustomValidResolver["bottom"]);
			this.m_AfterSetHandlersResolver.Add("left", this.m_AfterSetHandlersResolver["border_width"]);
			this.m_BasicResolvers.Add("left", new Resolvers.GenericThemeStyleleftResolver());
			// margin registers its default before its handler, while padding further down
			// registers them the other way round. The two steps target different tables, so either
			// order gives the same result.
			this.m_CustomDefaultResolver.Add("margin", new CaldaTro.Common.Resolvers.MultipleMarginDefaultResolver());
			this.m_AfterSetHandlersResolver.Add("margin", this.m_AfterSetHandlersResolver["border_color"]);
			this.m_BasicResolvers.Add("margin", new Resolvers.GenericThemeStylemarginResolver());
			// Each margin side uses the bottom validator, whereas each padding side below uses the
			// border_width validator, so margins and paddings validate their values with different
			// resolvers.
			this.m_CustomValidResolver.Add("margin_bottom", this.m_CustomValidResolver["bottom"]);
			this.m_AfterSetHandlersResolver.Add("margin_bottom", this.m_AfterSetHandlersResolver["border_width"]);
			this.m_CustomVisibleResolver.Add("margin_bottom", this.m_CustomVisibleResolver["ThemeStyleCanRename"]);
			this.m_BasicResolvers.Add("margin_bottom", new Resolvers.GenericThemeStylemargin_bottomResolver());
			this.m_CustomValidResolver.Add("margin_left", this.m_CustomValidResolver["bottom"]);
			this.m_AfterSetHandlersResolver.Add("margin_left", this.m_AfterSetHandlersResolver["border_width"]);
			this.m_CustomVisibleResolver.Add("margin_left", this.m_CustomVisibleResolver["ThemeStyleCanRename"]);
			this.m_BasicResolvers.Add("margin_left", new Resolvers.GenericThemeStylemargin_leftResolver());
			this.m_CustomValidResolver.Add("margin_right", this.m_CustomValidResolver["bottom"]);
			this.m_AfterSetHandlersResolver.Add("margin_right", this.m_AfterSetHandlersResolver["border_width"]);
			this.m_CustomVisibleResolver.Add("margin_right", this.m_CustomVisibleResolver["ThemeStyleCanRename"]);
			this.m_BasicResolvers.Add("margin_right", new Resolvers.GenericThemeStylemargin_rightResolver());
			this.m_CustomValidResolver.Add("margin_top", this.m_CustomValidResolver["bottom"]);
			this.m_AfterSetHandlersResolver.Add("margin_top", this.m_AfterSetHandlersResolver["border_width"]);
			this.m_CustomVisibleResolver.Add("margin_top", this.m_CustomVisibleResolver["ThemeStyleCanRename"]);
			this.m_BasicResolvers.Add("margin_top", new Resolvers.GenericThemeStylemargin_topResolver());
			// overflow gets only a basic resolver.
			this.m_BasicResolvers.Add("overflow", new Resolvers.GenericThemeStyleoverflowResolver());
			// padding reuses border_color's composite handler and has its own default resolver,
			// the same pairing as margin.
			this.m_AfterSetHandlersResolver.Add("padding", this.m_AfterSetHandlersResolver["border_color"]);
			this.m_CustomDefaultResolver.Add("padding", new CaldaTro.Common.Resolvers.MultiplePaddingDefaultResolver());
			this.m_BasicResolvers.Add("padding", new Resolvers.GenericThemeStylepaddingResolver());
			// Each padding side reuses the border_width validator and handler plus the
			// ThemeStyleCanRename visibility rule, the same pattern the margin sides follow apart
			// from the validator.
			this.m_CustomValidResolver.Add("padding_bottom", this.m_CustomValidResolver["border_width"]);
			this.m_AfterSetHandlersResolver.Add("padding_bottom", this.m_AfterSetHandlersResolver["border_width"]);
			this.m_CustomVisibleResolver.Add("padding_bottom", this.m_CustomVisibleResolver["ThemeStyleCanRename"]);
			this.m_BasicResolvers.Add("padding_bottom", new Resolvers.GenericThemeStylepadding_bottomResolver());
			this.m_CustomValidResolver.Add("padding_left", this.m_CustomValidResolver["border_width"]);
			this.m_AfterSetHandlersResolver.Add("padding_left", this.m_AfterSetHandlersResolver["border_width"]);
			this.m_CustomVisibleResolver.Add("padding_left", this.m_CustomVisibleResolver["ThemeStyleCanRename"]);
			this.m_BasicResolvers.Add("padding_left", new Resolvers.GenericThemeStylepadding_leftResolver());
			this.m_CustomValidResolver.Add("padding_right", this.m_CustomValidResolver["border_width"]);
			this.m_AfterSetHandlersResolver.Add("padding_right", this.m_AfterSetHandlersResolver["border_width"]);
			this.m_CustomVisibleResolver.Add("padding_right", this.m_CustomVisibleResolver["ThemeStyleCanRename"]);
			this.m_BasicResolvers.Add("padding_right", new Resolvers.GenericThemeStylepadding_rightResolver());
			this.m_CustomValidResolver.Add("padding_top", this.m_CustomValidResolver["border_width"]);
			this.m_AfterSetHandlersResolver.Add("padding_top", this.m_AfterSetHandlersResolver["border_width"]);
			this.m_CustomVisibleResolver.Add("padding_top", this.m_CustomVisibleResolver["ThemeStyleCanRename"]);
			this.m_BasicResolvers.Add("padding_top", new Resolvers.GenericThemeStylepadding_topResolver());
			// position, z_index and visibility have only basic resolvers. The right and top
			// entries between them reuse the bottom validator and the border_width handler.
			this.m_BasicResolvers.Add("position", new Resolvers.GenericThemeStylepositionResolver());
			this.m_CustomValidResolver.Add("right", this.m_CustomValidResolver["bottom"]);
			this.m_AfterSetHandlersResolver.Add("right", this.m_AfterSetHandlersResolver["border_width"]);
			this.m_BasicResolvers.Add("right", new Resolvers.GenericThemeStylerightResolver());
			this.m_CustomValidResolver.Add("top", this.m_CustomValidResolver["bottom"]);
			this.m_AfterSetHandlersResolver.Add("top", this.m_AfterSetHandlersResolver["border_width"]);
			this.m_BasicResolvers.Add("top", new Resolvers.GenericThemeStyletopResolver());
			this.m_BasicResolvers.Add("z_index", new Resolvers.GenericThemeStylez_indexResolver());
			this.m_BasicResolvers.Add("visibility", new Resolvers.GenericThemeStylevisibilityResolver());
			// height and width reuse the bottom validator and the border_width handler.
			this.m_CustomValidResolver.Add("height", this.m_CustomValidResolver["bottom"]);
			this.m_AfterSetHandlersResolver.Add("height", this.m_AfterSetHandlersResolver["border_width"]);
			this.m_BasicResolvers.Add("height", new Resolvers.GenericThemeStyleheightResolver());
			// max_height introduces a third validator, stored under max_height, which max_width
			// reads back further down. Its handler is still the border_width length handler.
			this.m_CustomValidResolver.Add("max_height", new CaldaTro.Common.Resolvers.NoneLengthPropertyValidResolver());
			this.m_AfterSetHandlersResolver.Add("max_height", this.m_AfterSetHandlersResolver["border_width"]);
			this.m_BasicResolvers.Add("max_height", new Resolvers.GenericThemeStylemax_heightResolver());
			// min_height introduces a fourth validator, stored under min_height, which min_width
			// reads back. This gives four validator instances in the length family, each paired
			// with the border_width handler.
			this.m_CustomValidResolver.Add("min_height", new CaldaTro.Common.Resolvers.InheritLengthPropertyValidResolver());
			this.m_AfterSetHandlersResolver.Add("min_height", this.m_AfterSetHandlersResolver["border_width"]);
			this.m_BasicResolvers.Add("min_height", new Resolvers.GenericThemeStylemin_heightResolver());
			this.m_CustomValidResolver.Add("width", this.m_CustomValidResolver["bottom"]);
			this.m_AfterSetHandlersResolver.Add("width", this.m_AfterSetHandlersResolver["border_width"]);
			this.m_BasicResolvers.Add("width", new Resolvers.GenericThemeStylewidthResolver());
			// max_width and min_width reuse the validators stored under max_height and min_height,
			// so those two registrations must stay above these lines.
			this.m_CustomValidResolver.Add("max_width", this.m_CustomValidResolver["max_height"]);
			this.m_AfterSetHandlersResolver.Add("max_width", this.m_AfterSetHandlersResolver["border_width"]);
			this.m_BasicResolvers.Add("max_width", new Resolvers.GenericThemeStylemax_widthResolver());
			this.m_CustomValidResolver.Add("min_width", this.m_CustomValidResolver["min_height"]);
			this.m_AfterSetHandlersResolver.Add("min_width", this.m_AfterSetHandlersResolver["border_width"]);
			this.m_BasicResolvers.Add("min_width", new Resolvers.GenericThemeStylemin_widthResolver());
			// The display, list style, white space, box sizing and cursor entries get only basic
			// resolvers.
			this.m_BasicResolvers.Add("display", new Resolvers.GenericThemeStyledisplayResolver());
			this.m_BasicResolvers.Add("list_style_image", new Resolvers.GenericThemeStylelist_style_imageResolver());
			this.m_BasicResolvers.Add("list_style_position", new Resolvers.GenericThemeStylelist_style_positionResolver());
			this.m_BasicResolvers.Add("list_style_type", new Resolvers.GenericThemeStylelist_style_typeResolver());
			this.m_BasicResolvers.Add("white_space", new Resolvers.GenericThemeStylewhite_spaceResolver());
			this.m_BasicResolvers.Add("_moz_box_sizing", new Resolvers.GenericThemeStyle_moz_box_sizingResolver());
			this.m_BasicResolvers.Add("cursor", new Resolvers.GenericThemeStylecursorResolver());
			// font is the last composite that reuses border_color's handler, and it has its own
			// theme font default.
			this.m_AfterSetHandlersResolver.Add("font", this.m_AfterSetHandlersResolver["border_color"]);
			this.m_CustomDefaultResolver.Add("font", new CaldaTro.Common.Resolvers.ThemeFontDefaultResolver());
			this.m_BasicResolvers.Add("font", new Resolvers.GenericThemeStylefontResolver());
			// The font sub-properties reuse the ThemeStyleCanRename visibility rule. Only
			// font_size also takes the border_width validator and handler.
			this.m_CustomVisibleResolver.Add("font_family", this.m_CustomVisibleResolver["ThemeStyleCanRename"]);
			this.m_BasicResolvers.Add("font_family", new Resolvers.GenericThemeStylefont_familyResolver());
			this.m_CustomValidResolver.Add("font_size", this.m_CustomValidResolver["border_width"]);
			this.m_AfterSetHandlersResolver.Add("font_size", this.m_AfterSetHandlersResolver["border_width"]);
			this.m_CustomVisibleResolver.Add("font_size", this.m_CustomVisibleResolver["ThemeStyleCanRename"]);
			this.m_BasicResolvers.Add("font_size", new Resolvers.GenericThemeStylefont_sizeResolver());
			this.m_CustomVisibleResolver.Add("font_style", this.m_CustomVisibleResolver["ThemeStyleCanRename"]);
			this.m_BasicResolvers.Add("font_style", new Resolvers.GenericThemeStylefont_styleResolver());
			this.m_CustomVisibleResolver.Add("font_variant", this.m_CustomVisibleResolver["ThemeStyleCanRename"]);
			this.m_BasicResolvers.Add("font_variant", new Resolvers.GenericThemeStylefont_variantResolver());
			this.m_CustomVisibleResolver.Add("font_weight", this.m_CustomVisibleResolver["ThemeStyleCanRename"]);
			this.m_BasicResolvers.Add("font_weight", new Resolvers.GenericThemeStylefont_weightResolver());
			this.m_CustomVisibleResolver.Add("text_decoration", this.m_CustomVisibleResolver["ThemeStyleCanRename"]);
			this.m_BasicResolvers.Add("text_decoration", new Resolvers.GenericThemeStyletext_decorationResolver());
			// color gets only a basic resolver.
			this.m_BasicResolvers.Add("color", new Resolvers.GenericThemeStylecolorResolver());
			// letter_spacing, text_indent and word_spacing reuse the border_width validator and
			// handler but have no visibility entry.
			this.m_CustomValidResolver.Add("letter_spacing", this.m_CustomValidResolver["border_width"]);
			this.m_AfterSetHandlersResolver.Add("letter_spacing", this.m_AfterSetHandlersResolver["border_width"]);
			this.m_BasicResolvers.Add("letter_spacing", new Resolvers.GenericThemeStyleletter_spacingResolver());
			// text_align, text_transform, vertical_align and text_overflow get only basic
			// resolvers.
			this.m_BasicResolvers.Add("text_align", new Resolvers.GenericThemeStyletext_alignResolver());
			this.m_CustomValidResolver.Add("text_indent", this.m_CustomValidResolver["border_width"]);
			this.m_AfterSetHandlersResolver.Add("text_indent", this.m_AfterSetHandlersResolver["border_width"]);
			this.m_BasicResolvers.Add("text_indent", new Resolvers.GenericThemeStyletext_indentResolver());
			this.m_BasicResolvers.Add("text_transform", new Resolvers.GenericThemeStyletext_transformResolver());
			this.m_BasicResolvers.Add("vertical_align", new Resolvers.GenericThemeStylevertical_alignResolver());
			this.m_CustomValidResolver.Add("word_spacing", this.m_CustomValidResolver["border_width"]);
			this.m_AfterSetHandlersResolver.Add("word_spacing", this.m_AfterSetHandlersResolver["border_width"]);
			this.m_BasicResolvers.Add("word_spacing", new Resolvers.GenericThemeStyleword_spacingResolver());
			this.m_BasicResolvers.Add("text_overflow", new Resolvers.GenericThemeStyletext_overflowResolver());
			// text_shadow follows the box_shadow pattern: it takes the composite handler and its
			// own default. Its horizontal, vertical and blur components reuse the border_width
			// validator and handler plus the ThemeStyleCanRename visibility rule.
			this.m_AfterSetHandlersResolver.Add("text_shadow", this.m_AfterSetHandlersResolver["border_color"]);
			this.m_CustomDefaultResolver.Add("text_shadow", new CaldaTro.Common.Resolvers.MultipleShadowDefaultResolver());
			this.m_BasicResolvers.Add("text_shadow", new Resolvers.GenericThemeStyletext_shadowResolver());
			this.m_CustomValidResolver.Add("h_shadow", this.m_CustomValidResolver["border_width"]);
			this.m_AfterSetHandlersResolver.Add("h_shadow", this.m_AfterSetHandlersResolver["border_width"]);
			this.m_CustomVisibleResolver.Add("h_shadow", this.m_CustomVisibleResolver["ThemeStyleCanRename"]);
			this.m_BasicResolvers.Add("h_shadow", new Resolvers.GenericThemeStyleh_shadowResolver());
			this.m_CustomValidResolver.Add("v_shadow", this.m_CustomValidResolver["border_width"]);
			this.m_AfterSetHandlersResolver.Add("v_shadow", this.m_AfterSetHandlersResolver["border_width"]);
			this.m_CustomVisibleResolver.Add("v_shadow", this.m_CustomVisibleResolver["ThemeStyleCanRename"]);
			this.m_BasicResolvers.Add("v_shadow", new Resolvers.GenericThemeStylev_shadowResolver());
			this.m_CustomValidResolver.Add("blur", this.m_CustomValidResolver["border_width"]);
			this.m_AfterSetHandlersResolver.Add("blur", this.m_AfterSetHandlersResolver["border_width"]);
			this.m_CustomVisibleResolver.Add("blur", this.m_CustomVisibleResolver["ThemeStyleCanRename"]);
			this.m_BasicResolvers.Add("blur", new Resolvers.GenericThemeStyleblurResolver());
			// shadow_color, like boxshadow_color, takes only the ThemeStyleCanRename visibility
			// rule and a basic resolver, with no validator.
			this.m_CustomVisibleResolver.Add("shadow_color", this.m_CustomVisibleResolver["ThemeStyleCanRename"]);
			this.m_BasicResolvers.Add("shadow_color", new Resolvers.GenericThemeStyleshadow_colorResolver());
			// customCssProperties is the final key. It gets only a basic resolver, so it has no
			// visibility, validation, default or after-set rules.
			this.m_BasicResolvers.Add("customCssProperties", new Resolvers.GenericThemeStylecustomCssPropertiesResolver());
			// The context resolver is a single instance for the whole factory rather than a
			// per-name entry. It is assigned after every per-property table has been filled.
			this.m_ContextResolver = new CaldaTro.Common.Resolvers.ContextResolverBase();
		}
	}
	
	#endregion Factory Definition
}
