/*
 * Builds the per-property resolver tables for a table-class theme style. The constructor fills
 * keyed collections inherited from ResolverFactoryBase: one basic resolver per property key, plus
 * optional custom default, validity, visibility, read-only and after-set entries. Many keys do not
 * get a new instance. They read one back from the same collection under an earlier key, so the Add
 * calls depend on their order: a lookup such as m_CustomValidResolver["bottom"] needs "bottom"
 * added above it. Composite keys such as box_shadow, margin and padding are followed by their part
 * keys, and the parts share a small set of instances. The context resolver is assigned last.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common;
using CaldaTro.Common.Resolvers;
using CaldaTro.Common.Resolvers.Handlers;
using Jalnora.Architecture.Common.Resolvers;


namespace CaldaTro.Resolvers
{
	/// <summary>
	/// Sealed factory whose state lives entirely in the inherited collections; it declares nothing
	/// but the constructor, so all per-property behaviour for this style comes from which resolver
	/// instances are registered under which string keys.
	/// </summary>
	public sealed class TableClassThemeStylePropertyResolverFactory : ResolverFactoryBase
	{
		/// <summary>
		/// Fills every table once per factory instance. Each key below gets exactly one
		/// m_BasicResolvers entry, while the other tables only hold keys that need more than the
		/// basic resolver. Keys are plain strings, so the compiler does not catch a spelling that
		/// differs between tables or between a lookup and its registration.
		/// </summary>
		public TableClassThemeStylePropertyResolverFactory()
		{
			// ThemeStyleName is the only key given a read-only resolver. It also gets its own
			// after-set handler instance rather than the shared length or composite handlers used
			// further down.
			m_BasicResolvers.Add("ThemeStyleName", new TableClassThemeStyleThemeStyleNameResolver());
				m_CustomReadOnlyResolver.Add("ThemeStyleName", new ThemeStyleNameReadOnlyResolver());
				m_AfterSetHandlersResolver.Add("ThemeStyleName", new ThemeStyleNameAfterSetValueHandler());
					// ThemeStyleDescription takes its default from ObjectDescriptionResolver and
					// has no validity, visibility or after-set entry.
					m_CustomDefaultResolver.Add("ThemeStyleDescription", new ObjectDescriptionResolver());
				m_BasicResolvers.Add("ThemeStyleDescription", new TableClassThemeStyleThemeStyleDescriptionResolver());
					// This IsDebugVisibleResolver instance, created under ThemeStyleCanRename, is
					// the visibility resolver that a large number of later keys read back through
					// m_CustomVisibleResolver["ThemeStyleCanRename"]. This key must therefore be
					// added before any of those lookups. Replacing this one instance changes
					// visibility for all of them at once.
					m_CustomVisibleResolver.Add("ThemeStyleCanRename", new IsDebugVisibleResolver());
				m_BasicResolvers.Add("ThemeStyleCanRename", new TableClassThemeStyleThemeStyleCanRenameResolver());
						// ResponsiveRuleId reuses the ThemeStyleCanRename visibility instance
						// instead of creating its own.
						m_CustomVisibleResolver.Add("ResponsiveRuleId", m_CustomVisibleResolver["ThemeStyleCanRename"]);
					m_BasicResolvers.Add("ResponsiveRuleId", new TableClassThemeStyleResponsiveRuleIdResolver());
						// ThemeStyleExternalClass gets the only visibility resolver in this
						// constructor that is not the instance shared with ThemeStyleCanRename.
						m_CustomVisibleResolver.Add("ThemeStyleExternalClass", new ThemeStyleExternalClassVisibleResolver());
					m_BasicResolvers.Add("ThemeStyleExternalClass", new TableClassThemeStyleThemeStyleExternalClassResolver());
			// Keys registered like these, with a basic resolver alone, get no custom default,
			// validity, visibility or after-set entry from this constructor.
			m_BasicResolvers.Add("background_attachment", new TableClassThemeStylebackground_attachmentResolver());
			m_BasicResolvers.Add("background_position", new TableClassThemeStylebackground_positionResolver());
			m_BasicResolvers.Add("background_repeat", new TableClassThemeStylebackground_repeatResolver());
				m_BasicResolvers.Add("border_bottom", new TableClassThemeStyleborder_bottomResolver());
				m_BasicResolvers.Add("border_left", new TableClassThemeStyleborder_leftResolver());
				m_BasicResolvers.Add("border_right", new TableClassThemeStyleborder_rightResolver());
				m_BasicResolvers.Add("border_top", new TableClassThemeStyleborder_topResolver());
					// The AutoLengthPropertyValidResolver and LengthPropertyAfterSetValueHandler
					// instances are created here under "bottom". left, right, top, height, width
					// and the four margin_* keys read the validator back by this key. The handler
					// is reused by the length-validated keys further down. Moving these two lines
					// below any of those lookups would make them read a key that is not yet
					// present.
					m_CustomValidResolver.Add("bottom", new AutoLengthPropertyValidResolver());
					m_AfterSetHandlersResolver.Add("bottom", new LengthPropertyAfterSetValueHandler());
				m_BasicResolvers.Add("bottom", new TableClassThemeStylebottomResolver());
			m_BasicResolvers.Add("box_sizing", new TableClassThemeStylebox_sizingResolver());
					// box_shadow creates the CompositeTypeAfterSetValueHandler that margin,
					// padding, border_color, border_radius, lines_font and text_shadow read back
					// under "box_shadow". Each of those composite keys pairs the shared handler
					// with its own default resolver. None of them gets a validity entry.
					m_AfterSetHandlersResolver.Add("box_shadow", new CompositeTypeAfterSetValueHandler());
					m_CustomDefaultResolver.Add("box_shadow", new MultipleBoxShadowDefaultResolver());
				m_BasicResolvers.Add("box_shadow", new TableClassThemeStylebox_shadowResolver());
					// h_boxshadow creates the LengthPropertyValidResolver instance that many later
					// part keys read back under "h_boxshadow". This validator differs from the
					// AutoLengthPropertyValidResolver kept under "bottom". The after-set handler
					// comes from "bottom" and the visibility resolver from "ThemeStyleCanRename",
					// so this part key mixes instances from three earlier keys.
					m_CustomValidResolver.Add("h_boxshadow", new LengthPropertyValidResolver());
					m_AfterSetHandlersResolver.Add("h_boxshadow", m_AfterSetHandlersResolver["bottom"]);
					m_CustomVisibleResolver.Add("h_boxshadow", m_CustomVisibleResolver["ThemeStyleCanRename"]);
				m_BasicResolvers.Add("h_boxshadow", new TableClassThemeStyleh_boxshadowResolver());
					// v_boxshadow, boxblur and boxspread repeat the h_boxshadow pattern by lookup
					// only, with no new instances. The validator lookup therefore depends on
					// h_boxshadow being registered just above.
					m_CustomValidResolver.Add("v_boxshadow", m_CustomValidResolver["h_boxshadow"]);
					m_AfterSetHandlersResolver.Add("v_boxshadow", m_AfterSetHandlersResolver["bottom"]);
					m_CustomVisibleResolver.Add("v_boxshadow", m_CustomVisibleResolver["ThemeStyleCanRename"]);
				m_BasicResolvers.Add("v_boxshadow", new TableClassThemeStylev_boxshadowResolver());
					m_CustomValidResolver.Add("boxblur", m_CustomValidResolver["h_boxshadow"]);
					m_AfterSetHandlersResolver.Add("boxblur", m_AfterSetHandlersResolver["bottom"]);
					m_CustomVisibleResolver.Add("boxblur", m_CustomVisibleResolver["ThemeStyleCanRename"]);
				m_BasicResolvers.Add("boxblur", new TableClassThemeStyleboxblurResolver());
					m_CustomValidResolver.Add("boxspread", m_CustomValidResolver["h_boxshadow"]);
					m_AfterSetHandlersResolver.Add("boxspread", m_AfterSetHandlersResolver["bottom"]);
					m_CustomVisibleResolver.Add("boxspread", m_CustomVisibleResolver["ThemeStyleCanRename"]);
				m_BasicResolvers.Add("boxspread", new TableClassThemeStyleboxspreadResolver());
					// The color and inset parts of box_shadow are registered with the shared
					// visibility resolver only. Neither gets a validator or an after-set handler
					// in this constructor.
					m_CustomVisibleResolver.Add("boxshadow_color", m_CustomVisibleResolver["ThemeStyleCanRename"]);
				m_BasicResolvers.Add("boxshadow_color", new TableClassThemeStyleboxshadow_colorResolver());
					m_CustomVisibleResolver.Add("boxshadow_inset", m_CustomVisibleResolver["ThemeStyleCanRename"]);
				m_BasicResolvers.Add("boxshadow_inset", new TableClassThemeStyleboxshadow_insetResolver());
			m_BasicResolvers.Add("clear", new TableClassThemeStyleclearResolver());
			m_BasicResolvers.Add("float", new TableClassThemeStylefloatResolver());
			m_BasicResolvers.Add("ime_mode", new TableClassThemeStyleime_modeResolver());
					// left copies bottom's validator and after-set handler but, unlike the
					// margin_* parts, gets no visibility entry.
					m_CustomValidResolver.Add("left", m_CustomValidResolver["bottom"]);
					m_AfterSetHandlersResolver.Add("left", m_AfterSetHandlersResolver["bottom"]);
				m_BasicResolvers.Add("left", new TableClassThemeStyleleftResolver());
					// margin is a composite key with its own MultipleMarginDefaultResolver. Its
					// four margin_* parts validate with bottom's AutoLengthPropertyValidResolver.
					// The padding_* parts further down use h_boxshadow's
					// LengthPropertyValidResolver instead, so the key a lookup reads decides which
					// validator a part gets.
					m_CustomDefaultResolver.Add("margin", new MultipleMarginDefaultResolver());
					m_AfterSetHandlersResolver.Add("margin", m_AfterSetHandlersResolver["box_shadow"]);
				m_BasicResolvers.Add("margin", new TableClassThemeStylemarginResolver());
					m_CustomValidResolver.Add("margin_bottom", m_CustomValidResolver["bottom"]);
					m_AfterSetHandlersResolver.Add("margin_bottom", m_AfterSetHandlersResolver["bottom"]);
					m_CustomVisibleResolver.Add("margin_bottom", m_CustomVisibleResolver["ThemeStyleCanRename"]);
				m_BasicResolvers.Add("margin_bottom", new TableClassThemeStylemargin_bottomResolver());
					m_CustomValidResolver.Add("margin_left", m_CustomValidResolver["bottom"]);
					m_AfterSetHandlersResolver.Add("margin_left", m_AfterSetHandlersResolver["bottom"]);
					m_CustomVisibleResolver.Add("margin_left", m_CustomVisibleResolver["ThemeStyleCanRename"]);
				m_BasicResolvers.Add("margin_left", new TableClassThemeStylemargin_leftResolver());
					m_CustomValidResolver.Add("margin_right", m_CustomValidResolver["bottom"]);
					m_AfterSetHandlersResolver.Add("margin_right", m_AfterSetHandlersResolver["bottom"]);
					m_CustomVisibleResolver.Add("margin_right", m_CustomVisibleResolver["ThemeStyleCanRename"]);
				m_BasicResolvers.Add("margin_right", new TableClassThemeStylemargin_rightResolver());
					m_CustomValidResolver.Add("margin_top", m_CustomValidResolver["bottom"]);
					m_AfterSetHandlersResolver.Add("margin_top", m_AfterSetHandlersResolver["bottom"]);
					m_CustomVisibleResolver.Add("margin_top", m_CustomVisibleResolver["ThemeStyleCanRename"]);
				m_BasicResolvers.Add("margin_top", new TableClassThemeStylemargin_topResolver());
			m_BasicResolvers.Add("overflow", new TableClassThemeStyleoverflowResolver());
					// padding adds its after-set handler before its default, the reverse of
					// margin. Each call targets a separate collection, so the two orders register
					// the same result.
					m_AfterSetHandlersResolver.Add("padding", m_AfterSetHandlersResolver["box_shadow"]);
					m_CustomDefaultResolver.Add("padding", new MultiplePaddingDefaultResolver());
				m_BasicResolvers.Add("padding", new TableClassThemeStylepaddingResolver());
					// The four padding_* parts take the h_boxshadow validator, the bottom
					// after-set handler and the shared visibility resolver. They mirror the
					// margin_* parts except for the validator.
					m_CustomValidResolver.Add("padding_bottom", m_CustomValidResolver["h_boxshadow"]);
					m_AfterSetHandlersResolver.Add("padding_bottom", m_AfterSetHandlersResolver["bottom"]);
					m_CustomVisibleResolver.Add("padding_bottom", m_CustomVisibleResolver["ThemeStyleCanRename"]);
				m_BasicResolvers.Add("padding_bottom", new TableClassThemeStylepadding_bottomResolver());
					m_CustomValidResolver.Add("padding_left", m_CustomValidResolver["h_boxshadow"]);
					m_AfterSetHandlersResolver.Add("padding_left", m_AfterSetHandlersResolver["bottom"]);
					m_CustomVisibleResolver.Add("padding_left", m_CustomVisibleResolver["ThemeStyleCanRename"]);
				m_BasicResolvers.Add("padding_left", new TableClassThemeStylepadding_leftResolver());
					m_CustomValidResolver.Add("padding_right", m_CustomValidResolver["h_boxshadow"]);
					m_AfterSetHandlersResolver.Add("padding_right", m_AfterSetHandlersResolver["bottom"]);
					m_CustomVisibleResolver.Add("padding_right", m_CustomVisibleResolver["ThemeStyleCanRename"]);
				m_BasicResolvers.Add("padding_right", new TableClassThemeStylepadding_rightResolver());
					m_CustomValidResolver.Add("padding_top", m_CustomValidResolver["h_boxshadow"]);
					m_AfterSetHandlersResolver.Add("padding_top", m_AfterSetHandlersResolver["bottom"]);
					m_CustomVisibleResolver.Add("padding_top", m_CustomVisibleResolver["ThemeStyleCanRename"]);
				m_BasicResolvers.Add("padding_top", new TableClassThemeStylepadding_topResolver());
			m_BasicResolvers.Add("position", new TableClassThemeStylepositionResolver());
					// right and top follow the left pattern: bottom's validator and handler, with
					// no visibility entry.
					m_CustomValidResolver.Add("right", m_CustomValidResolver["bottom"]);
					m_AfterSetHandlersResolver.Add("right", m_AfterSetHandlersResolver["bottom"]);
				m_BasicResolvers.Add("right", new TableClassThemeStylerightResolver());
					m_CustomValidResolver.Add("top", m_CustomValidResolver["bottom"]);
					m_AfterSetHandlersResolver.Add("top", m_AfterSetHandlersResolver["bottom"]);
				m_BasicResolvers.Add("top", new TableClassThemeStyletopResolver());
			m_BasicResolvers.Add("z_index", new TableClassThemeStylez_indexResolver());
			m_BasicResolvers.Add("visibility", new TableClassThemeStylevisibilityResolver());
			m_BasicResolvers.Add("display", new TableClassThemeStyledisplayResolver());
			m_BasicResolvers.Add("list_style_image", new TableClassThemeStylelist_style_imageResolver());
			m_BasicResolvers.Add("list_style_position", new TableClassThemeStylelist_style_positionResolver());
			m_BasicResolvers.Add("list_style_type", new TableClassThemeStylelist_style_typeResolver());
			m_BasicResolvers.Add("white_space", new TableClassThemeStylewhite_spaceResolver());
			m_BasicResolvers.Add("_moz_box_sizing", new TableClassThemeStyle_moz_box_sizingResolver());
			m_BasicResolvers.Add("background_color", new TableClassThemeStylebackground_colorResolver());
			m_BasicResolvers.Add("background_image", new TableClassThemeStylebackground_imageResolver());
					// border_color is a composite key with MultipleColorDefaultResolver. Its four
					// side parts below get only the shared visibility resolver, with no validator
					// or after-set handler.
					m_AfterSetHandlersResolver.Add("border_color", m_AfterSetHandlersResolver["box_shadow"]);
					m_CustomDefaultResolver.Add("border_color", new MultipleColorDefaultResolver());
				m_BasicResolvers.Add("border_color", new TableClassThemeStyleborder_colorResolver());
					m_CustomVisibleResolver.Add("border_bottom_color", m_CustomVisibleResolver["ThemeStyleCanRename"]);
				m_BasicResolvers.Add("border_bottom_color", new TableClassThemeStyleborder_bottom_colorResolver());
					m_CustomVisibleResolver.Add("border_left_color", m_CustomVisibleResolver["ThemeStyleCanRename"]);
				m_BasicResolvers.Add("border_left_color", new TableClassThemeStyleborder_left_colorResolver());
					m_CustomVisibleResolver.Add("border_right_color", m_CustomVisibleResolver["ThemeStyleCanRename"]);
				m_BasicResolvers.Add("border_right_color", new TableClassThemeStyleborder_right_colorResolver());
					m_CustomVisibleResolver.Add("border_top_color", m_CustomVisibleResolver["ThemeStyleCanRename"]);
				m_BasicResolvers.Add("border_top_color", new TableClassThemeStyleborder_top_colorResolver());
					// border_style gets a custom default resolver and nothing else. It takes
					// neither the composite nor the length after-set handler.
					m_CustomDefaultResolver.Add("border_style", new BorderStyleDefaultResolver());
				m_BasicResolvers.Add("border_style", new TableClassThemeStyleborder_styleResolver());
					// border_width is the only key here that combines a custom default resolver
					// with the length after-set handler from "bottom" rather than the composite
					// one. It also uses the h_boxshadow validator.
					m_CustomValidResolver.Add("border_width", m_CustomValidResolver["h_boxshadow"]);
					m_AfterSetHandlersResolver.Add("border_width", m_AfterSetHandlersResolver["bottom"]);
					m_CustomDefaultResolver.Add("border_width", new BorderWidthDefaultResolver());
				m_BasicResolvers.Add("border_width", new TableClassThemeStyleborder_widthResolver());
					// border_radius is a composite key with BorderRadiusDefaultResolver. Each of
					// its four corner parts below takes the h_boxshadow validator, the bottom
					// handler and the shared visibility resolver.
					m_AfterSetHandlersResolver.Add("border_radius", m_AfterSetHandlersResolver["box_shadow"]);
					m_CustomDefaultResolver.Add("border_radius", new BorderRadiusDefaultResolver());
				m_BasicResolvers.Add("border_radius", new TableClassThemeStyleborder_radiusResolver());
					m_CustomValidResolver.Add("border_top_left_radius", m_CustomValidResolver["h_boxshadow"]);
					m_AfterSetHandlersResolver.Add("border_top_left_radius", m_AfterSetHandlersResolver["bottom"]);
					m_CustomVisibleResolver.Add("border_top_left_radius", m_CustomVisibleResolver["ThemeStyleCanRename"]);
				m_BasicResolvers.Add("border_top_left_radius", new TableClassThemeStyleborder_top_left_radiusResolver());
					m_CustomValidResolver.Add("border_top_right_radius", m_CustomValidResolver["h_boxshadow"]);
					m_AfterSetHandlersResolver.Add("border_top_right_radius", m_AfterSetHandlersResolver["bottom"]);
					m_CustomVisibleResolver.Add("border_top_right_radius", m_CustomVisibleResolver["ThemeStyleCanRename"]);
				m_BasicResolvers.Add("border_top_right_radius", new TableClassThemeStyleborder_top_right_radiusResolver());
					m_CustomValidResolver.Add("border_bottom_right_radius", m_CustomValidResolver["h_boxshadow"]);
					m_AfterSetHandlersResolver.Add("border_bottom_right_radius", m_AfterSetHandlersResolver["bottom"]);
					m_CustomVisibleResolver.Add("border_bottom_right_radius", m_CustomVisibleResolver["ThemeStyleCanRename"]);
				m_BasicResolvers.Add("border_bottom_right_radius", new TableClassThemeStyleborder_bottom_right_radiusResolver());
					m_CustomValidResolver.Add("border_bottom_left_radius", m_CustomValidResolver["h_boxshadow"]);
					m_AfterSetHandlersResolver.Add("border_bottom_left_radius", m_AfterSetHandlersResolver["bottom"]);
					m_CustomVisibleResolver.Add("border_bottom_left_radius", m_CustomVisibleResolver["ThemeStyleCanRename"]);
				m_BasicResolvers.Add("border_bottom_left_radius", new TableClassThemeStyleborder_bottom_left_radiusResolver());
					// lines_font is a composite key with ThemeLinesFontDefaultResolver. Among its
					// parts that follow, only lines_font_size gets a validator and an after-set
					// handler. The others get the shared visibility resolver alone.
					m_AfterSetHandlersResolver.Add("lines_font", m_AfterSetHandlersResolver["box_shadow"]);
					m_CustomDefaultResolver.Add("lines_font", new ThemeLinesFontDefaultResolver());
				m_BasicResolvers.Add("lines_font", new TableClassThemeStylelines_fontResolver());
					m_CustomVisibleResolver.Add("lines_font_family", m_CustomVisibleResolver["ThemeStyleCanRename"]);
				m_BasicResolvers.Add("lines_font_family", new TableClassThemeStylelines_font_familyResolver());
					m_CustomValidResolver.Add("lines_font_size", m_CustomValidResolver["h_boxshadow"]);
					m_AfterSetHandlersResolver.Add("lines_font_size", m_AfterSetHandlersResolver["bottom"]);
					m_CustomVisibleResolver.Add("lines_font_size", m_CustomVisibleResolver["ThemeStyleCanRename"]);
				m_BasicResolvers.Add("lines_font_size", new TableClassThemeStylelines_font_sizeResolver());
					m_CustomVisibleResolver.Add("lines_font_style", m_CustomVisibleResolver["ThemeStyleCanRename"]);
				m_BasicResolvers.Add("lines_font_style", new TableClassThemeStylelines_font_styleResolver());
					m_CustomVisibleResolver.Add("lines_font_variant", m_CustomVisibleResolver["ThemeStyleCanRename"]);
				m_BasicResolvers.Add("lines_font_variant", new TableClassThemeStylelines_font_variantResolver());
					m_CustomVisibleResolver.Add("lines_font_weight", m_CustomVisibleResolver["ThemeStyleCanRename"]);
				m_BasicResolvers.Add("lines_font_weight", new TableClassThemeStylelines_font_weightResolver());
					m_CustomVisibleResolver.Add("lines_text_decoration", m_CustomVisibleResolver["ThemeStyleCanRename"]);
				m_BasicResolvers.Add("lines_text_decoration", new TableClassThemeStylelines_text_decorationResolver());
			// lines_color has only a basic resolver, with no visibility entry, unlike the
			// lines_font_* keys registered just above it.
			m_BasicResolvers.Add("lines_color", new TableClassThemeStylelines_colorResolver());
					// height and width reuse bottom's AutoLengthPropertyValidResolver, while their
					// max_ and min_ variants each use a different validator.
					m_CustomValidResolver.Add("height", m_CustomValidResolver["bottom"]);
					m_AfterSetHandlersResolver.Add("height", m_AfterSetHandlersResolver["bottom"]);
				m_BasicResolvers.Add("height", new TableClassThemeStyleheightResolver());
					// max_height creates the NoneLengthPropertyValidResolver that max_width reads
					// back further down. The after-set handler is still the shared one from
					// "bottom".
					m_CustomValidResolver.Add("max_height", new NoneLengthPropertyValidResolver());
					m_AfterSetHandlersResolver.Add("max_height", m_AfterSetHandlersResolver["bottom"]);
				m_BasicResolvers.Add("max_height", new TableClassThemeStylemax_heightResolver());
					// min_height creates the InheritLengthPropertyValidResolver that min_width
					// reads back further down. max_height and min_height must therefore stay above
					// their width counterparts.
					m_CustomValidResolver.Add("min_height", new InheritLengthPropertyValidResolver());
					m_AfterSetHandlersResolver.Add("min_height", m_AfterSetHandlersResolver["bottom"]);
				m_BasicResolvers.Add("min_height", new TableClassThemeStylemin_heightResolver());
					m_CustomValidResolver.Add("width", m_CustomValidResolver["bottom"]);
					m_AfterSetHandlersResolver.Add("width", m_AfterSetHandlersResolver["bottom"]);
				m_BasicResolvers.Add("width", new TableClassThemeStylewidthResolver());
					m_CustomValidResolver.Add("max_width", m_CustomValidResolver["max_height"]);
					m_AfterSetHandlersResolver.Add("max_width", m_AfterSetHandlersResolver["bottom"]);
				m_BasicResolvers.Add("max_width", new TableClassThemeStylemax_widthResolver());
					m_CustomValidResolver.Add("min_width", m_CustomValidResolver["min_height"]);
					m_AfterSetHandlersResolver.Add("min_width", m_AfterSetHandlersResolver["bottom"]);
				m_BasicResolvers.Add("min_width", new TableClassThemeStylemin_widthResolver());
			m_BasicResolvers.Add("cursor", new TableClassThemeStylecursorResolver());
					// letter_spacing, text_indent and word_spacing take the h_boxshadow validator
					// and bottom's handler, but no visibility entry.
					m_CustomValidResolver.Add("letter_spacing", m_CustomValidResolver["h_boxshadow"]);
					m_AfterSetHandlersResolver.Add("letter_spacing", m_AfterSetHandlersResolver["bottom"]);
				m_BasicResolvers.Add("letter_spacing", new TableClassThemeStyleletter_spacingResolver());
			m_BasicResolvers.Add("text_align", new TableClassThemeStyletext_alignResolver());
					m_CustomValidResolver.Add("text_indent", m_CustomValidResolver["h_boxshadow"]);
					m_AfterSetHandlersResolver.Add("text_indent", m_AfterSetHandlersResolver["bottom"]);
				m_BasicResolvers.Add("text_indent", new TableClassThemeStyletext_indentResolver());
			m_BasicResolvers.Add("text_transform", new TableClassThemeStyletext_transformResolver());
			m_BasicResolvers.Add("vertical_align", new TableClassThemeStylevertical_alignResolver());
					m_CustomValidResolver.Add("word_spacing", m_CustomValidResolver["h_boxshadow"]);
					m_AfterSetHandlersResolver.Add("word_spacing", m_AfterSetHandlersResolver["bottom"]);
				m_BasicResolvers.Add("word_spacing", new TableClassThemeStyleword_spacingResolver());
			m_BasicResolvers.Add("text_overflow", new TableClassThemeStyletext_overflowResolver());
					// text_shadow is a composite key with MultipleShadowDefaultResolver. Its parts
					// below mirror h_boxshadow, v_boxshadow, boxblur and boxshadow_color by
					// lookup, with no spread or inset counterpart.
					m_AfterSetHandlersResolver.Add("text_shadow", m_AfterSetHandlersResolver["box_shadow"]);
					m_CustomDefaultResolver.Add("text_shadow", new MultipleShadowDefaultResolver());
				m_BasicResolvers.Add("text_shadow", new TableClassThemeStyletext_shadowResolver());
					m_CustomValidResolver.Add("h_shadow", m_CustomValidResolver["h_boxshadow"]);
					m_AfterSetHandlersResolver.Add("h_shadow", m_AfterSetHandlersResolver["bottom"]);
					m_CustomVisibleResolver.Add("h_shadow", m_CustomVisibleResolver["ThemeStyleCanRename"]);
				m_BasicResolvers.Add("h_shadow", new TableClassThemeStyleh_shadowResolver());
					m_CustomValidResolver.Add("v_shadow", m_CustomValidResolver["h_boxshadow"]);
					m_AfterSetHandlersResolver.Add("v_shadow", m_AfterSetHandlersResolver["bottom"]);
					m_CustomVisibleResolver.Add("v_shadow", m_CustomVisibleResolver["ThemeStyleCanRename"]);
				m_BasicResolvers.Add("v_shadow", new TableClassThemeStylev_shadowResolver());
					m_CustomValidResolver.Add("blur", m_CustomValidResolver["h_boxshadow"]);
					m_AfterSetHandlersResolver.Add("blur", m_AfterSetHandlersResolver["bottom"]);
					m_CustomVisibleResolver.Add("blur", m_CustomVisibleResolver["ThemeStyleCanRename"]);
				m_BasicResolvers.Add("blur", new TableClassThemeStyleblurResolver());
					m_CustomVisibleResolver.Add("shadow_color", m_CustomVisibleResolver["ThemeStyleCanRename"]);
				m_BasicResolvers.Add("shadow_color", new TableClassThemeStyleshadow_colorResolver());
			// customCssProperties is registered with a basic resolver alone, like the other
			// single-entry keys.
			m_BasicResolvers.Add("customCssProperties", new TableClassThemeStylecustomCssPropertiesResolver());

			// The context resolver is a plain ContextResolverBase instance. It is assigned once
			// all keyed tables are filled, and no key-specific registration refers to it.
			m_ContextResolver = new ContextResolverBase();
		}

	}
}
