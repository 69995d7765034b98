/*
 * Fills, at construction, the per-property resolver tables inherited from ResolverFactoryBase for
 * a form class theme style, keyed by property name strings such as "margin_left" or
 * "ThemeStyleName". Every key gets an entry in the basic table, and some keys also get entries in
 * the validity, visibility, default, applicability, read-only or after-set tables. Many entries do
 * not create a new object but read back the entry stored for an earlier key in the same table, so
 * the order of the Add calls matters within each table. Composite keys such as margin or font and
 * their component keys such as margin_left or font_size are registered side by side. The
 * constructor takes no arguments and ends by assigning the context resolver.
 */
using Jalnora.Architecture.Common.Resolvers;
using CaldaTro.Common.Resolvers;
using CaldaTro.Common.Resolvers.Default;
using CaldaTro.Common.Resolvers.Handlers;

namespace CaldaTro.Resolvers
{
	/// <summary>
	/// Declares no fields or methods of its own; all it adds to ResolverFactoryBase is the table
	/// contents written by its constructor, and being sealed it cannot be subclassed to alter them.
	/// </summary>
	public sealed class FormClassThemeStylePropertyResolverFactory: ResolverFactoryBase
	{
		/// <summary>
		/// Each key is added at most once per table, but a key may appear in several tables. The
		/// reuse lines index a table by an earlier key, so that source key must already be present
		/// when the line runs; moving a reuse line above the Add for its source key breaks the
		/// constructor.
		/// </summary>
		public FormClassThemeStylePropertyResolverFactory()
		{
			// ThemeStyleName is the only key with a read-only resolver, and it also has its own
			// after-set handler type, not shared with any other key.
			m_BasicResolvers.Add("ThemeStyleName", new FormClassThemeStyleThemeStyleNameResolver());
			m_CustomReadOnlyResolver.Add("ThemeStyleName", new ThemeStyleNameReadOnlyResolver());
			m_AfterSetHandlersResolver.Add("ThemeStyleName", new ThemeStyleNameAfterSetValueHandler());
			// ThemeStyleDescription has a default resolver but no validity or visibility entry.
			m_CustomDefaultResolver.Add("ThemeStyleDescription", new ObjectDescriptionResolver());
			m_BasicResolvers.Add("ThemeStyleDescription", new FormClassThemeStyleThemeStyleDescriptionResolver());
			// This visibility resolver, stored under ThemeStyleCanRename, is the source read back
			// by every later visibility entry in the constructor except ThemeStyleExternalClass,
			// so this line must stay above all of them and the key must not be renamed on its own.
			m_CustomVisibleResolver.Add("ThemeStyleCanRename", new IsDebugVisibleResolver());
			m_BasicResolvers.Add("ThemeStyleCanRename", new FormClassThemeStyleThemeStyleCanRenameResolver());
			// ResponsiveRuleId reads the visibility entry stored just above, so it follows the
			// same visibility rule as ThemeStyleCanRename.
			m_CustomVisibleResolver.Add("ResponsiveRuleId", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("ResponsiveRuleId", new FormClassThemeStyleResponsiveRuleIdResolver());
			// ThemeStyleExternalClass is the one visibility entry that gets its own resolver type
			// instead of the ThemeStyleCanRename entry.
			m_CustomVisibleResolver.Add("ThemeStyleExternalClass", new ThemeStyleExternalClassVisibleResolver());
			m_BasicResolvers.Add("ThemeStyleExternalClass", new FormClassThemeStyleThemeStyleExternalClassResolver());
			// The CompositeTypeAfterSetValueHandler stored here is reused as the after-set handler
			// for close_effect_composite, box_shadow, margin, padding, border_color,
			// border_radius, font and text_shadow, which are exactly the keys that read back the
			// enter_effect_composite entry.
			m_AfterSetHandlersResolver.Add("enter_effect_composite", new CompositeTypeAfterSetValueHandler());
			// Each composite key pairs that shared after-set handler with a default resolver of
			// its own type; here it is EnterEffectDefaultResolver.
			m_CustomDefaultResolver.Add("enter_effect_composite", new EnterEffectDefaultResolver());
			m_BasicResolvers.Add("enter_effect_composite", new FormClassThemeStyleenter_effect_compositeResolver());
			m_CustomVisibleResolver.Add("enter_effect", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("enter_effect", new FormClassThemeStyleenter_effectResolver());
			// NonEmptyLengthValidResolver is read back only by close_effect_length, at the line
			// that indexes the validity table by enter_effect_length.
			m_CustomValidResolver.Add("enter_effect_length", new NonEmptyLengthValidResolver());
			// The LengthPropertyAfterSetValueHandler stored under enter_effect_length becomes the
			// after-set handler for every length-like key below, from close_effect_length through
			// word_spacing and the text shadow offsets.
			m_AfterSetHandlersResolver.Add("enter_effect_length", new LengthPropertyAfterSetValueHandler());
			// Only enter_effect_length and close_effect_length have applicability entries, and
			// each has its own resolver type.
			m_CustomApplicableResolver.Add("enter_effect_length", new EnterEffectLengthApplyResolver());
			m_CustomVisibleResolver.Add("enter_effect_length", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("enter_effect_length", new FormClassThemeStyleenter_effect_lengthResolver());
			// NonEmptyTimeValidResolver and the time after-set handler on the next line are stored
			// under enter_effect_duration and are read back by close_effect_duration.
			m_CustomValidResolver.Add("enter_effect_duration", new NonEmptyTimeValidResolver());
			m_AfterSetHandlersResolver.Add("enter_effect_duration", new TimePropertyAfterSetValueHandler());
			m_CustomVisibleResolver.Add("enter_effect_duration", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("enter_effect_duration", new FormClassThemeStyleenter_effect_durationResolver());
			// The opacity key has a basic resolver, a validity entry and a visibility entry but no
			// after-set handler; close_effect_opacity repeats that shape by reading back the
			// validity entry.
			m_BasicResolvers.Add("enter_effect_opacity", new FormClassThemeStyleenter_effect_opacityResolver());
			m_CustomValidResolver.Add("enter_effect_opacity", new NonEmptyOpacityValidResolver());
			m_CustomVisibleResolver.Add("enter_effect_opacity", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			// close_effect_composite reads back the composite after-set handler but gets its own
			// default resolver type, CloseEffectDefaultResolver, instead of the enter one.
			m_AfterSetHandlersResolver.Add("close_effect_composite", m_AfterSetHandlersResolver["enter_effect_composite"]);
			m_CustomDefaultResolver.Add("close_effect_composite", new CloseEffectDefaultResolver());
			m_BasicResolvers.Add("close_effect_composite", new FormClassThemeStyleclose_effect_compositeResolver());
			m_BasicResolvers.Add("close_effect", new FormClassThemeStyleclose_effectResolver());
			m_CustomDefaultResolver.Add("close_effect", new TransitionsDefaultResolver());
			m_CustomVisibleResolver.Add("close_effect", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_CustomValidResolver.Add("close_effect_length", m_CustomValidResolver["enter_effect_length"]);
			m_AfterSetHandlersResolver.Add("close_effect_length", m_AfterSetHandlersResolver["enter_effect_length"]);
			// Unlike the validity and after-set entries, the applicability entry for
			// close_effect_length is a separate ExitEffectLengthApplyResolver, not read back from
			// enter_effect_length.
			m_CustomApplicableResolver.Add("close_effect_length", new ExitEffectLengthApplyResolver());
			m_CustomVisibleResolver.Add("close_effect_length", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("close_effect_length", new FormClassThemeStyleclose_effect_lengthResolver());
			m_CustomValidResolver.Add("close_effect_duration", m_CustomValidResolver["enter_effect_duration"]);
			m_AfterSetHandlersResolver.Add("close_effect_duration", m_AfterSetHandlersResolver["enter_effect_duration"]);
			m_CustomVisibleResolver.Add("close_effect_duration", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("close_effect_duration", new FormClassThemeStyleclose_effect_durationResolver());
			m_BasicResolvers.Add("close_effect_opacity", new FormClassThemeStyleclose_effect_opacityResolver());
			m_CustomValidResolver.Add("close_effect_opacity", m_CustomValidResolver["enter_effect_opacity"]);
			m_CustomVisibleResolver.Add("close_effect_opacity", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			// The background and border side keys from here through border_top are registered in
			// the basic table only, with no validity, visibility, default or after-set entries
			// from this factory.
			m_BasicResolvers.Add("background_attachment", new FormClassThemeStylebackground_attachmentResolver());
			m_BasicResolvers.Add("background_position", new FormClassThemeStylebackground_positionResolver());
			m_BasicResolvers.Add("background_repeat", new FormClassThemeStylebackground_repeatResolver());
			m_BasicResolvers.Add("border_bottom", new FormClassThemeStyleborder_bottomResolver());
			m_BasicResolvers.Add("border_left", new FormClassThemeStyleborder_leftResolver());
			m_BasicResolvers.Add("border_right", new FormClassThemeStyleborder_rightResolver());
			m_BasicResolvers.Add("border_top", new FormClassThemeStyleborder_topResolver());
			// The AutoLengthPropertyValidResolver stored under bottom is the validity source for
			// left, right, top, height, width and the four margin sides, so all of these read it
			// back through the bottom key.
			m_CustomValidResolver.Add("bottom", new AutoLengthPropertyValidResolver());
			// bottom takes the length after-set handler from enter_effect_length but, unlike
			// margin_bottom, gets no visibility entry.
			m_AfterSetHandlersResolver.Add("bottom", m_AfterSetHandlersResolver["enter_effect_length"]);
			m_BasicResolvers.Add("bottom", new FormClassThemeStylebottomResolver());
			m_BasicResolvers.Add("box_sizing", new FormClassThemeStylebox_sizingResolver());
			// box_shadow is a composite: shared composite after-set handler plus its own
			// MultipleBoxShadowDefaultResolver.
			m_AfterSetHandlersResolver.Add("box_shadow", m_AfterSetHandlersResolver["enter_effect_composite"]);
			m_CustomDefaultResolver.Add("box_shadow", new MultipleBoxShadowDefaultResolver());
			m_BasicResolvers.Add("box_shadow", new FormClassThemeStylebox_shadowResolver());
			// The LengthPropertyValidResolver stored under h_boxshadow is the validity source for
			// the other box shadow lengths and also for padding sides, border_width, corner radii,
			// font_size, letter_spacing, text_indent, word_spacing, h_shadow, v_shadow and blur.
			m_CustomValidResolver.Add("h_boxshadow", new LengthPropertyValidResolver());
			m_AfterSetHandlersResolver.Add("h_boxshadow", m_AfterSetHandlersResolver["enter_effect_length"]);
			m_CustomVisibleResolver.Add("h_boxshadow", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("h_boxshadow", new FormClassThemeStyleh_boxshadowResolver());
			// Each box shadow length component gets validity from h_boxshadow, the length
			// after-set handler and the ThemeStyleCanRename visibility entry.
			m_CustomValidResolver.Add("v_boxshadow", m_CustomValidResolver["h_boxshadow"]);
			m_AfterSetHandlersResolver.Add("v_boxshadow", m_AfterSetHandlersResolver["enter_effect_length"]);
			m_CustomVisibleResolver.Add("v_boxshadow", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("v_boxshadow", new FormClassThemeStylev_boxshadowResolver());
			m_CustomValidResolver.Add("boxblur", m_CustomValidResolver["h_boxshadow"]);
			m_AfterSetHandlersResolver.Add("boxblur", m_AfterSetHandlersResolver["enter_effect_length"]);
			m_CustomVisibleResolver.Add("boxblur", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("boxblur", new FormClassThemeStyleboxblurResolver());
			m_CustomValidResolver.Add("boxspread", m_CustomValidResolver["h_boxshadow"]);
			m_AfterSetHandlersResolver.Add("boxspread", m_AfterSetHandlersResolver["enter_effect_length"]);
			m_CustomVisibleResolver.Add("boxspread", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("boxspread", new FormClassThemeStyleboxspreadResolver());
			// The box shadow color and inset components get the shared visibility entry but no
			// validity or after-set entry.
			m_CustomVisibleResolver.Add("boxshadow_color", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("boxshadow_color", new FormClassThemeStyleboxshadow_colorResolver());
			m_CustomVisibleResolver.Add("boxshadow_inset", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("boxshadow_inset", new FormClassThemeStyleboxshadow_insetResolver());
			// clear, float and ime_mode are registered in the basic table only.
			m_BasicResolvers.Add("clear", new FormClassThemeStyleclearResolver());
			m_BasicResolvers.Add("float", new FormClassThemeStylefloatResolver());
			m_BasicResolvers.Add("ime_mode", new FormClassThemeStyleime_modeResolver());
			// left is validated through the bottom key and, like bottom, has no visibility entry.
			m_CustomValidResolver.Add("left", m_CustomValidResolver["bottom"]);
			m_AfterSetHandlersResolver.Add("left", m_AfterSetHandlersResolver["enter_effect_length"]);
			m_BasicResolvers.Add("left", new FormClassThemeStyleleftResolver());
			// margin is a composite with its own MultipleMarginDefaultResolver and the shared
			// composite after-set handler.
			m_CustomDefaultResolver.Add("margin", new MultipleMarginDefaultResolver());
			m_AfterSetHandlersResolver.Add("margin", m_AfterSetHandlersResolver["enter_effect_composite"]);
			m_BasicResolvers.Add("margin", new FormClassThemeStylemarginResolver());
			// The margin sides read validity from bottom, the AutoLengthPropertyValidResolver,
			// while the padding sides below read it from h_boxshadow, the
			// LengthPropertyValidResolver; the two groups therefore use different validity
			// resolver types.
			m_CustomValidResolver.Add("margin_bottom", m_CustomValidResolver["bottom"]);
			m_AfterSetHandlersResolver.Add("margin_bottom", m_AfterSetHandlersResolver["enter_effect_length"]);
			m_CustomVisibleResolver.Add("margin_bottom", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("margin_bottom", new FormClassThemeStylemargin_bottomResolver());
			m_CustomValidResolver.Add("margin_left", m_CustomValidResolver["bottom"]);
			m_AfterSetHandlersResolver.Add("margin_left", m_AfterSetHandlersResolver["enter_effect_length"]);
			m_CustomVisibleResolver.Add("margin_left", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("margin_left", new FormClassThemeStylemargin_leftResolver());
			m_CustomValidResolver.Add("margin_right", m_CustomValidResolver["bottom"]);
			m_AfterSetHandlersResolver.Add("margin_right", m_AfterSetHandlersResolver["enter_effect_length"]);
			m_CustomVisibleResolver.Add("margin_right", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("margin_right", new FormClassThemeStylemargin_rightResolver());
			m_CustomValidResolver.Add("margin_top", m_CustomValidResolver["bottom"]);
			m_AfterSetHandlersResolver.Add("margin_top", m_AfterSetHandlersResolver["enter_effect_length"]);
			m_CustomVisibleResolver.Add("margin_top", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("margin_top", new FormClassThemeStylemargin_topResolver());
			// overflow has only a basic resolver.
			m_BasicResolvers.Add("overflow", new FormClassThemeStyleoverflowResolver());
			// padding repeats the composite shape of margin with its own
			// MultiplePaddingDefaultResolver.
			m_AfterSetHandlersResolver.Add("padding", m_AfterSetHandlersResolver["enter_effect_composite"]);
			m_CustomDefaultResolver.Add("padding", new MultiplePaddingDefaultResolver());
			m_BasicResolvers.Add("padding", new FormClassThemeStylepaddingResolver());
			m_CustomValidResolver.Add("padding_bottom", m_CustomValidResolver["h_boxshadow"]);
			m_AfterSetHandlersResolver.Add("padding_bottom", m_AfterSetHandlersResolver["enter_effect_length"]);
			m_CustomVisibleResolver.Add("padding_bottom", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("padding_bottom", new FormClassThemeStylepadding_bottomResolver());
			m_CustomValidResolver.Add("padding_left", m_CustomValidResolver["h_boxshadow"]);
			m_AfterSetHandlersResolver.Add("padding_left", m_AfterSetHandlersResolver["enter_effect_length"]);
			m_CustomVisibleResolver.Add("padding_left", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("padding_left", new FormClassThemeStylepadding_leftResolver());
			m_CustomValidResolver.Add("padding_right", m_CustomValidResolver["h_boxshadow"]);
			m_AfterSetHandlersResolver.Add("padding_right", m_AfterSetHandlersResolver["enter_effect_length"]);
			m_CustomVisibleResolver.Add("padding_right", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("padding_right", new FormClassThemeStylepadding_rightResolver());
			m_CustomValidResolver.Add("padding_top", m_CustomValidResolver["h_boxshadow"]);
			m_AfterSetHandlersResolver.Add("padding_top", m_AfterSetHandlersResolver["enter_effect_length"]);
			m_CustomVisibleResolver.Add("padding_top", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("padding_top", new FormClassThemeStylepadding_topResolver());
			// position has only a basic resolver.
			m_BasicResolvers.Add("position", new FormClassThemeStylepositionResolver());
			// right and top follow the shape of bottom and left: validity via bottom and the
			// length after-set handler, with no visibility entry.
			m_CustomValidResolver.Add("right", m_CustomValidResolver["bottom"]);
			m_AfterSetHandlersResolver.Add("right", m_AfterSetHandlersResolver["enter_effect_length"]);
			m_BasicResolvers.Add("right", new FormClassThemeStylerightResolver());
			m_CustomValidResolver.Add("top", m_CustomValidResolver["bottom"]);
			m_AfterSetHandlersResolver.Add("top", m_AfterSetHandlersResolver["enter_effect_length"]);
			m_BasicResolvers.Add("top", new FormClassThemeStyletopResolver());
			// The keys from visibility through background_image are registered in the basic table
			// only.
			m_BasicResolvers.Add("visibility", new FormClassThemeStylevisibilityResolver());
			m_BasicResolvers.Add("display", new FormClassThemeStyledisplayResolver());
			m_BasicResolvers.Add("list_style_image", new FormClassThemeStylelist_style_imageResolver());
			m_BasicResolvers.Add("list_style_position", new FormClassThemeStylelist_style_positionResolver());
			m_BasicResolvers.Add("list_style_type", new FormClassThemeStylelist_style_typeResolver());
			m_BasicResolvers.Add("white_space", new FormClassThemeStylewhite_spaceResolver());
			m_BasicResolvers.Add("_moz_box_sizing", new FormClassThemeStyle_moz_box_sizingResolver());
			m_BasicResolvers.Add("background_color", new FormClassThemeStylebackground_colorResolver());
			m_BasicResolvers.Add("background_image", new FormClassThemeStylebackground_imageResolver());
			// border_color is a composite with a MultipleColorDefaultResolver; its four side
			// colors below get only the shared visibility entry.
			m_AfterSetHandlersResolver.Add("border_color", m_AfterSetHandlersResolver["enter_effect_composite"]);
			m_CustomDefaultResolver.Add("border_color", new MultipleColorDefaultResolver());
			m_BasicResolvers.Add("border_color", new FormClassThemeStyleborder_colorResolver());
			m_CustomVisibleResolver.Add("border_bottom_color", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("border_bottom_color", new FormClassThemeStyleborder_bottom_colorResolver());
			m_CustomVisibleResolver.Add("border_left_color", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("border_left_color", new FormClassThemeStyleborder_left_colorResolver());
			m_CustomVisibleResolver.Add("border_right_color", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("border_right_color", new FormClassThemeStyleborder_right_colorResolver());
			m_CustomVisibleResolver.Add("border_top_color", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("border_top_color", new FormClassThemeStyleborder_top_colorResolver());
			// border_style has a default resolver but no after-set handler, unlike the composite
			// keys.
			m_CustomDefaultResolver.Add("border_style", new BorderStyleDefaultResolver());
			m_BasicResolvers.Add("border_style", new FormClassThemeStyleborder_styleResolver());
			// border_width is the only key here that combines a validity entry, the length
			// after-set handler and its own default resolver.
			m_CustomValidResolver.Add("border_width", m_CustomValidResolver["h_boxshadow"]);
			m_AfterSetHandlersResolver.Add("border_width", m_AfterSetHandlersResolver["enter_effect_length"]);
			m_CustomDefaultResolver.Add("border_width", new BorderWidthDefaultResolver());
			m_BasicResolvers.Add("border_width", new FormClassThemeStyleborder_widthResolver());
			// border_radius is a composite with a BorderRadiusDefaultResolver; each corner below
			// gets validity from h_boxshadow, the length after-set handler and the shared
			// visibility entry.
			m_AfterSetHandlersResolver.Add("border_radius", m_AfterSetHandlersResolver["enter_effect_composite"]);
			m_CustomDefaultResolver.Add("border_radius", new BorderRadiusDefaultResolver());
			m_BasicResolvers.Add("border_radius", new FormClassThemeStyleborder_radiusResolver());
			m_CustomValidResolver.Add("border_top_left_radius", m_CustomValidResolver["h_boxshadow"]);
			m_AfterSetHandlersResolver.Add("border_top_left_radius", m_AfterSetHandlersResolver["enter_effect_length"]);
			m_CustomVisibleResolver.Add("border_top_left_radius", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("border_top_left_radius", new FormClassThemeStyleborder_top_left_radiusResolver());
			m_CustomValidResolver.Add("border_top_right_radius", m_CustomValidResolver["h_boxshadow"]);
			m_AfterSetHandlersResolver.Add("border_top_right_radius", m_AfterSetHandlersResolver["enter_effect_length"]);
			m_CustomVisibleResolver.Add("border_top_right_radius", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("border_top_right_radius", new FormClassThemeStyleborder_top_right_radiusResolver());
			m_CustomValidResolver.Add("border_bottom_right_radius", m_CustomValidResolver["h_boxshadow"]);
			m_AfterSetHandlersResolver.Add("border_bottom_right_radius", m_AfterSetHandlersResolver["enter_effect_length"]);
			m_CustomVisibleResolver.Add("border_bottom_right_radius", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("border_bottom_right_radius", new FormClassThemeStyleborder_bottom_right_radiusResolver());
			m_CustomValidResolver.Add("border_bottom_left_radius", m_CustomValidResolver["h_boxshadow"]);
			m_AfterSetHandlersResolver.Add("border_bottom_left_radius", m_AfterSetHandlersResolver["enter_effect_length"]);
			m_CustomVisibleResolver.Add("border_bottom_left_radius", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("border_bottom_left_radius", new FormClassThemeStyleborder_bottom_left_radiusResolver());
			// font is a composite with a ThemeFontDefaultResolver; among its components only
			// font_size gets validity and a length after-set handler, the others get only the
			// shared visibility entry.
			m_AfterSetHandlersResolver.Add("font", m_AfterSetHandlersResolver["enter_effect_composite"]);
			m_CustomDefaultResolver.Add("font", new ThemeFontDefaultResolver());
			m_BasicResolvers.Add("font", new FormClassThemeStylefontResolver());
			m_CustomVisibleResolver.Add("font_family", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("font_family", new FormClassThemeStylefont_familyResolver());
			m_CustomValidResolver.Add("font_size", m_CustomValidResolver["h_boxshadow"]);
			m_AfterSetHandlersResolver.Add("font_size", m_AfterSetHandlersResolver["enter_effect_length"]);
			m_CustomVisibleResolver.Add("font_size", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("font_size", new FormClassThemeStylefont_sizeResolver());
			m_CustomVisibleResolver.Add("font_style", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("font_style", new FormClassThemeStylefont_styleResolver());
			m_CustomVisibleResolver.Add("font_variant", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("font_variant", new FormClassThemeStylefont_variantResolver());
			m_CustomVisibleResolver.Add("font_weight", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("font_weight", new FormClassThemeStylefont_weightResolver());
			m_CustomVisibleResolver.Add("text_decoration", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("text_decoration", new FormClassThemeStyletext_decorationResolver());
			// color has only a basic resolver.
			m_BasicResolvers.Add("color", new FormClassThemeStylecolorResolver());
			// height and width are validated through the bottom key, the same entry used by the
			// position offsets.
			m_CustomValidResolver.Add("height", m_CustomValidResolver["bottom"]);
			m_AfterSetHandlersResolver.Add("height", m_AfterSetHandlersResolver["enter_effect_length"]);
			m_BasicResolvers.Add("height", new FormClassThemeStyleheightResolver());
			// The NoneLengthPropertyValidResolver stored under max_height is read back by
			// max_width.
			m_CustomValidResolver.Add("max_height", new NoneLengthPropertyValidResolver());
			m_AfterSetHandlersResolver.Add("max_height", m_AfterSetHandlersResolver["enter_effect_length"]);
			m_BasicResolvers.Add("max_height", new FormClassThemeStylemax_heightResolver());
			// The InheritLengthPropertyValidResolver stored under min_height is read back by
			// min_width, so the max and min keys use different validity types from height and
			// width.
			m_CustomValidResolver.Add("min_height", new InheritLengthPropertyValidResolver());
			m_AfterSetHandlersResolver.Add("min_height", m_AfterSetHandlersResolver["enter_effect_length"]);
			m_BasicResolvers.Add("min_height", new FormClassThemeStylemin_heightResolver());
			m_CustomValidResolver.Add("width", m_CustomValidResolver["bottom"]);
			m_AfterSetHandlersResolver.Add("width", m_AfterSetHandlersResolver["enter_effect_length"]);
			m_BasicResolvers.Add("width", new FormClassThemeStylewidthResolver());
			m_CustomValidResolver.Add("max_width", m_CustomValidResolver["max_height"]);
			m_AfterSetHandlersResolver.Add("max_width", m_AfterSetHandlersResolver["enter_effect_length"]);
			m_BasicResolvers.Add("max_width", new FormClassThemeStylemax_widthResolver());
			m_CustomValidResolver.Add("min_width", m_CustomValidResolver["min_height"]);
			m_AfterSetHandlersResolver.Add("min_width", m_AfterSetHandlersResolver["enter_effect_length"]);
			m_BasicResolvers.Add("min_width", new FormClassThemeStylemin_widthResolver());
			// cursor has only a basic resolver.
			m_BasicResolvers.Add("cursor", new FormClassThemeStylecursorResolver());
			// letter_spacing, text_indent and word_spacing reuse the h_boxshadow validity entry
			// and the length after-set handler, with no visibility entry.
			m_CustomValidResolver.Add("letter_spacing", m_CustomValidResolver["h_boxshadow"]);
			m_AfterSetHandlersResolver.Add("letter_spacing", m_AfterSetHandlersResolver["enter_effect_length"]);
			m_BasicResolvers.Add("letter_spacing", new FormClassThemeStyleletter_spacingResolver());
			m_BasicResolvers.Add("text_align", new FormClassThemeStyletext_alignResolver());
			m_CustomValidResolver.Add("text_indent", m_CustomValidResolver["h_boxshadow"]);
			m_AfterSetHandlersResolver.Add("text_indent", m_AfterSetHandlersResolver["enter_effect_length"]);
			m_BasicResolvers.Add("text_indent", new FormClassThemeStyletext_indentResolver());
			m_BasicResolvers.Add("text_transform", new FormClassThemeStyletext_transformResolver());
			m_BasicResolvers.Add("vertical_align", new FormClassThemeStylevertical_alignResolver());
			m_CustomValidResolver.Add("word_spacing", m_CustomValidResolver["h_boxshadow"]);
			m_AfterSetHandlersResolver.Add("word_spacing", m_AfterSetHandlersResolver["enter_effect_length"]);
			m_BasicResolvers.Add("word_spacing", new FormClassThemeStyleword_spacingResolver());
			m_BasicResolvers.Add("text_overflow", new FormClassThemeStyletext_overflowResolver());
			// text_shadow is a composite whose default type is MultipleShadowDefaultResolver, a
			// different type from the MultipleBoxShadowDefaultResolver used by box_shadow.
			m_AfterSetHandlersResolver.Add("text_shadow", m_AfterSetHandlersResolver["enter_effect_composite"]);
			m_CustomDefaultResolver.Add("text_shadow", new MultipleShadowDefaultResolver());
			m_BasicResolvers.Add("text_shadow", new FormClassThemeStyletext_shadowResolver());
			// The text shadow lengths h_shadow, v_shadow and blur take validity from h_boxshadow,
			// so they are tied to that key even though they belong to the text shadow group.
			m_CustomValidResolver.Add("h_shadow", m_CustomValidResolver["h_boxshadow"]);
			m_AfterSetHandlersResolver.Add("h_shadow", m_AfterSetHandlersResolver["enter_effect_length"]);
			m_CustomVisibleResolver.Add("h_shadow", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("h_shadow", new FormClassThemeStyleh_shadowResolver());
			m_CustomValidResolver.Add("v_shadow", m_CustomValidResolver["h_boxshadow"]);
			m_AfterSetHandlersResolver.Add("v_shadow", m_AfterSetHandlersResolver["enter_effect_length"]);
			m_CustomVisibleResolver.Add("v_shadow", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("v_shadow", new FormClassThemeStylev_shadowResolver());
			m_CustomValidResolver.Add("blur", m_CustomValidResolver["h_boxshadow"]);
			m_AfterSetHandlersResolver.Add("blur", m_AfterSetHandlersResolver["enter_effect_length"]);
			m_CustomVisibleResolver.Add("blur", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("blur", new FormClassThemeStyleblurResolver());
			m_CustomVisibleResolver.Add("shadow_color", m_CustomVisibleResolver["ThemeStyleCanRename"]);
			m_BasicResolvers.Add("shadow_color", new FormClassThemeStyleshadow_colorResolver());
			// customCssProperties is registered in the basic table only.
			m_BasicResolvers.Add("customCssProperties", new FormClassThemeStylecustomCssPropertiesResolver());
			// The context resolver is a single field set by plain assignment, not a keyed table
			// entry, and it is the last step, after all table entries are in place.
			m_ContextResolver = new ContextResolverBase();
		}
	}
}
