/*
 * Fills maps inherited from ResolverFactoryBase, each keyed by a style property name, with the
 * objects that serve a hyperlink class theme style. Every property gets a value resolver, and some
 * also get validity, visibility, default, read-only or after-set entries. Only a few rule objects
 * are created. Most later keys reuse one by reading it back from a map under the key where it was
 * first added, so one instance serves many properties. That is why the order of the Add calls
 * matters. The constructor ends by assigning a new context resolver.
 */
using CaldaTro.Common.Resolvers;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	/// <summary>
	/// Declares no fields of its own. All of its state is the inherited maps and context resolver,
	/// filled once in the constructor.
	/// </summary>
	public sealed class HyperlinkClassThemeStylePropertyResolverFactory : ResolverFactoryBase
	{
		/// <summary>
		/// Every key registered here gets an m_BasicResolvers entry, and the other maps hold
		/// entries only where a property needs more than its value resolver. Reads such as
		/// this.m_CustomVisibleResolver["ThemeStyleCanRename"] depend on a key added earlier in
		/// this constructor. Moving a line above the Add that creates the key it reads breaks that
		/// lookup. Sharing holds only within one factory: a second construction creates a fresh set
		/// of rule objects.
		/// </summary>
		public HyperlinkClassThemeStylePropertyResolverFactory()
		{
			// ThemeStyleName is the only key with a read-only resolver. Its after-set handler is
			// the only one that no other key reuses.
			this.m_BasicResolvers.Add("ThemeStyleName", new HyperlinkClassThemeStyleThemeStyleNameResolver());
			this.m_CustomReadOnlyResolver.Add("ThemeStyleName", new ThemeStyleNameReadOnlyResolver());
			this.m_AfterSetHandlersResolver.Add("ThemeStyleName", new global::CaldaTro.Common.Resolvers.Handlers.ThemeStyleNameAfterSetValueHandler());
			// ThemeStyleDescription takes its default from ObjectDescriptionResolver, and its
			// value resolver is registered separately in m_BasicResolvers.
			this.m_CustomDefaultResolver.Add("ThemeStyleDescription", new global::Jalnora.Architecture.Common.Resolvers.ObjectDescriptionResolver());
			this.m_BasicResolvers.Add("ThemeStyleDescription", new HyperlinkClassThemeStyleThemeStyleDescriptionResolver());
			// This IsDebugVisibleResolver instance, stored under ThemeStyleCanRename, becomes the
			// shared visibility rule. Many later keys read it back from this key instead of
			// creating their own: ResponsiveRuleId, the shadow parts, margin and padding sides,
			// side border colours, radius corners, font sub-properties and text_decoration.
			this.m_CustomVisibleResolver.Add("ThemeStyleCanRename", new global::CaldaTro.Common.Resolvers.IsDebugVisibleResolver());
			this.m_BasicResolvers.Add("ThemeStyleCanRename", new HyperlinkClassThemeStyleThemeStyleCanRenameResolver());
			// Stores the same visibility object under a second key, so any state it holds is
			// common to both keys and to every later key that reads it.
			this.m_CustomVisibleResolver.Add("ResponsiveRuleId", this.m_CustomVisibleResolver["ThemeStyleCanRename"]);
			this.m_BasicResolvers.Add("ResponsiveRuleId", new HyperlinkClassThemeStyleResponsiveRuleIdResolver());
			// ThemeStyleExternalClass is the only key whose visibility resolver is neither the
			// ThemeStyleCanRename instance nor read from it.
			this.m_CustomVisibleResolver.Add("ThemeStyleExternalClass", new global::CaldaTro.Common.Resolvers.ThemeStyleExternalClassVisibleResolver());
			this.m_BasicResolvers.Add("ThemeStyleExternalClass", new HyperlinkClassThemeStyleThemeStyleExternalClassResolver());
			// Plain properties such as these get only a value resolver and have no entry in the
			// validity, visibility, default or after-set maps.
			this.m_BasicResolvers.Add("background_attachment", new HyperlinkClassThemeStylebackground_attachmentResolver());
			this.m_BasicResolvers.Add("background_position", new HyperlinkClassThemeStylebackground_positionResolver());
			this.m_BasicResolvers.Add("background_repeat", new HyperlinkClassThemeStylebackground_repeatResolver());
			this.m_BasicResolvers.Add("border_bottom", new HyperlinkClassThemeStyleborder_bottomResolver());
			this.m_BasicResolvers.Add("border_left", new HyperlinkClassThemeStyleborder_leftResolver());
			this.m_BasicResolvers.Add("border_right", new HyperlinkClassThemeStyleborder_rightResolver());
			this.m_BasicResolvers.Add("border_top", new HyperlinkClassThemeStyleborder_topResolver());
			// bottom is where two shared objects are first created. The
			// AutoLengthPropertyValidResolver later validates left, right, top, height, width and
			// the four margin sides. The LengthPropertyAfterSetValueHandler is read back from
			// bottom by nearly every length-like key below. Both Adds must stay above their first
			// reuse.
			this.m_CustomValidResolver.Add("bottom", new global::CaldaTro.Common.Resolvers.AutoLengthPropertyValidResolver());
			this.m_AfterSetHandlersResolver.Add("bottom", new global::CaldaTro.Common.Resolvers.Handlers.LengthPropertyAfterSetValueHandler());
			this.m_BasicResolvers.Add("bottom", new HyperlinkClassThemeStylebottomResolver());
			this.m_BasicResolvers.Add("box_sizing", new HyperlinkClassThemeStylebox_sizingResolver());
			// box_shadow holds the first CompositeTypeAfterSetValueHandler. margin, padding,
			// border_color, border_radius, font and text_shadow read it back from this key. Each
			// of those keys gets its own default resolver, created per key rather than shared.
			this.m_AfterSetHandlersResolver.Add("box_shadow", new global::CaldaTro.Common.Resolvers.Handlers.CompositeTypeAfterSetValueHandler());
			this.m_CustomDefaultResolver.Add("box_shadow", new MultipleBoxShadowDefaultResolver());
			this.m_BasicResolvers.Add("box_shadow", new HyperlinkClassThemeStylebox_shadowResolver());
			// h_boxshadow creates the LengthPropertyValidResolver that many later keys reuse: the
			// other numeric shadow parts, padding sides, border_width, radius corners, font_size,
			// letter_spacing, text_indent, word_spacing, h_shadow, v_shadow and blur.
			this.m_CustomValidResolver.Add("h_boxshadow", new global::CaldaTro.Common.Resolvers.LengthPropertyValidResolver());
			// A length part of a shadow takes the after-set handler created for bottom. It does
			// not take the composite handler registered for box_shadow itself.
			this.m_AfterSetHandlersResolver.Add("h_boxshadow", this.m_AfterSetHandlersResolver["bottom"]);
			this.m_CustomVisibleResolver.Add("h_boxshadow", this.m_CustomVisibleResolver["ThemeStyleCanRename"]);
			this.m_BasicResolvers.Add("h_boxshadow", new HyperlinkClassThemeStyleh_boxshadowResolver());
			// v_boxshadow, boxblur and boxspread repeat one pattern: validity from h_boxshadow,
			// after-set from bottom, visibility from ThemeStyleCanRename, then a new value
			// resolver. Traced for boxblur, its four map lookups return those three earlier
			// instances plus a HyperlinkClassThemeStyleboxblurResolver created only for it.
			this.m_CustomValidResolver.Add("v_boxshadow", this.m_CustomValidResolver["h_boxshadow"]);
			this.m_AfterSetHandlersResolver.Add("v_boxshadow", this.m_AfterSetHandlersResolver["bottom"]);
			this.m_CustomVisibleResolver.Add("v_boxshadow", this.m_CustomVisibleResolver["ThemeStyleCanRename"]);
			this.m_BasicResolvers.Add("v_boxshadow", new HyperlinkClassThemeStylev_boxshadowResolver());
			this.m_CustomValidResolver.Add("boxblur", this.m_CustomValidResolver["h_boxshadow"]);
			this.m_AfterSetHandlersResolver.Add("boxblur", this.m_AfterSetHandlersResolver["bottom"]);
			this.m_CustomVisibleResolver.Add("boxblur", this.m_CustomVisibleResolver["ThemeStyleCanRename"]);
			this.m_BasicResolvers.Add("boxblur", new HyperlinkClassThemeStyleboxblurResolver());
			this.m_CustomValidResolver.Add("boxspread", this.m_CustomValidResolver["h_boxshadow"]);
			this.m_AfterSetHandlersResolver.Add("boxspread", this.m_AfterSetHandlersResolver["bottom"]);
			this.m_CustomVisibleResolver.Add("boxspread", this.m_CustomVisibleResolver["ThemeStyleCanRename"]);
			this.m_BasicResolvers.Add("boxspread", new HyperlinkClassThemeStyleboxspreadResolver());
			// The colour and inset parts of the box shadow share the visibility rule. Unlike the
			// numeric parts above, they have no validity or after-set entry.
			this.m_CustomVisibleResolver.Add("boxshadow_color", this.m_CustomVisibleResolver["ThemeStyleCanRename"]);
			this.m_BasicResolvers.Add("boxshadow_color", new HyperlinkClassThemeStyleboxshadow_colorResolver());
			this.m_CustomVisibleResolver.Add("boxshadow_inset", this.m_CustomVisibleResolver["ThemeStyleCanRename"]);
			this.m_BasicResolvers.Add("boxshadow_inset", new HyperlinkClassThemeStyleboxshadow_insetResolver());
			// clear, float and ime_mode are value-only keys, like the group before bottom.
			this.m_BasicResolvers.Add("clear", new HyperlinkClassThemeStyleclearResolver());
			this.m_BasicResolvers.Add("float", new HyperlinkClassThemeStylefloatResolver());
			this.m_BasicResolvers.Add("ime_mode", new HyperlinkClassThemeStyleime_modeResolver());
			// left validates with the auto-length resolver read from bottom, not the plain length
			// resolver read from h_boxshadow. right, top, height and width do the same.
			this.m_CustomValidResolver.Add("left", this.m_CustomValidResolver["bottom"]);
			this.m_AfterSetHandlersResolver.Add("left", this.m_AfterSetHandlersResolver["bottom"]);
			this.m_BasicResolvers.Add("left", new HyperlinkClassThemeStyleleftResolver());
			// margin's after-set entry is a read of box_shadow, so the box_shadow registration
			// must stay above it.
			this.m_CustomDefaultResolver.Add("margin", new MultipleMarginDefaultResolver());
			this.m_AfterSetHandlersResolver.Add("margin", this.m_AfterSetHandlersResolver["box_shadow"]);
			this.m_BasicResolvers.Add("margin", new HyperlinkClassThemeStylemarginResolver());
			// The margin sides take validity from bottom (AutoLengthPropertyValidResolver), while
			// the padding sides further down take it from h_boxshadow
			// (LengthPropertyValidResolver). Pointing a side at the other key gives it a different
			// rule object.
			this.m_CustomValidResolver.Add("margin_bottom", this.m_CustomValidResolver["bottom"]);
			this.m_AfterSetHandlersResolver.Add("margin_bottom", this.m_AfterSetHandlersResolver["bottom"]);
			this.m_CustomVisibleResolver.Add("margin_bottom", this.m_CustomVisibleResolver["ThemeStyleCanRename"]);
			this.m_BasicResolvers.Add("margin_bottom", new HyperlinkClassThemeStylemargin_bottomResolver());
			this.m_CustomValidResolver.Add("margin_left", this.m_CustomValidResolver["bottom"]);
			this.m_AfterSetHandlersResolver.Add("margin_left", this.m_AfterSetHandlersResolver["bottom"]);
			this.m_CustomVisibleResolver.Add("margin_left", this.m_CustomVisibleResolver["ThemeStyleCanRename"]);
			this.m_BasicResolvers.Add("margin_left", new HyperlinkClassThemeStylemargin_leftResolver());
			this.m_CustomValidResolver.Add("margin_right", this.m_CustomValidResolver["bottom"]);
			this.m_AfterSetHandlersResolver.Add("margin_right", this.m_AfterSetHandlersResolver["bottom"]);
			this.m_CustomVisibleResolver.Add("margin_right", this.m_CustomVisibleResolver["ThemeStyleCanRename"]);
			this.m_BasicResolvers.Add("margin_right", new HyperlinkClassThemeStylemargin_rightResolver());
			this.m_CustomValidResolver.Add("margin_top", this.m_CustomValidResolver["bottom"]);
			this.m_AfterSetHandlersResolver.Add("margin_top", this.m_AfterSetHandlersResolver["bottom"]);
			this.m_CustomVisibleResolver.Add("margin_top", this.m_CustomVisibleResolver["ThemeStyleCanRename"]);
			this.m_BasicResolvers.Add("margin_top", new HyperlinkClassThemeStylemargin_topResolver());
			this.m_BasicResolvers.Add("overflow", new HyperlinkClassThemeStyleoverflowResolver());
			// padding registers its after-set handler before its default, the reverse of margin.
			// Each Add writes to a separate map, so the order across maps for one key does not
			// change which object each map holds.
			this.m_AfterSetHandlersResolver.Add("padding", this.m_AfterSetHandlersResolver["box_shadow"]);
			this.m_CustomDefaultResolver.Add("padding", new MultiplePaddingDefaultResolver());
			this.m_BasicResolvers.Add("padding", new HyperlinkClassThemeStylepaddingResolver());
			// Padding sides repeat the margin-side pattern except for the validity source, which
			// is h_boxshadow rather than bottom.
			this.m_CustomValidResolver.Add("padding_bottom", this.m_CustomValidResolver["h_boxshadow"]);
			this.m_AfterSetHandlersResolver.Add("padding_bottom", this.m_AfterSetHandlersResolver["bottom"]);
			this.m_CustomVisibleResolver.Add("padding_bottom", this.m_CustomVisibleResolver["ThemeStyleCanRename"]);
			this.m_BasicResolvers.Add("padding_bottom", new HyperlinkClassThemeStylepadding_bottomResolver());
			this.m_CustomValidResolver.Add("padding_left", this.m_CustomValidResolver["h_boxshadow"]);
			this.m_AfterSetHandlersResolver.Add("padding_left", this.m_AfterSetHandlersResolver["bottom"]);
			this.m_CustomVisibleResolver.Add("padding_left", this.m_CustomVisibleResolver["ThemeStyleCanRename"]);
			this.m_BasicResolvers.Add("padding_left", new HyperlinkClassThemeStylepadding_leftResolver());
			this.m_CustomValidResolver.Add("padding_right", this.m_CustomValidResolver["h_boxshadow"]);
			this.m_AfterSetHandlersResolver.Add("padding_right", this.m_AfterSetHandlersResolver["bottom"]);
			this.m_CustomVisibleResolver.Add("padding_right", this.m_CustomVisibleResolver["ThemeStyleCanRename"]);
			this.m_BasicResolvers.Add("padding_right", new HyperlinkClassThemeStylepadding_rightResolver());
			this.m_CustomValidResolver.Add("padding_top", this.m_CustomValidResolver["h_boxshadow"]);
			this.m_AfterSetHandlersResolver.Add("padding_top", this.m_AfterSetHandlersResolver["bottom"]);
			this.m_CustomVisibleResolver.Add("padding_top", this.m_CustomVisibleResolver["ThemeStyleCanRename"]);
			this.m_BasicResolvers.Add("padding_top", new HyperlinkClassThemeStylepadding_topResolver());
			// position has only a value resolver, whereas right and top, the offsets registered
			// around it, get validity and after-set entries.
			this.m_BasicResolvers.Add("position", new HyperlinkClassThemeStylepositionResolver());
			this.m_CustomValidResolver.Add("right", this.m_CustomValidResolver["bottom"]);
			this.m_AfterSetHandlersResolver.Add("right", this.m_AfterSetHandlersResolver["bottom"]);
			this.m_BasicResolvers.Add("right", new HyperlinkClassThemeStylerightResolver());
			this.m_CustomValidResolver.Add("top", this.m_CustomValidResolver["bottom"]);
			this.m_AfterSetHandlersResolver.Add("top", this.m_AfterSetHandlersResolver["bottom"]);
			this.m_BasicResolvers.Add("top", new HyperlinkClassThemeStyletopResolver());
			// visibility here is a style property key stored like the others. It is unrelated to
			// the m_CustomVisibleResolver map.
			this.m_BasicResolvers.Add("visibility", new HyperlinkClassThemeStylevisibilityResolver());
			this.m_BasicResolvers.Add("display", new HyperlinkClassThemeStyledisplayResolver());
			this.m_BasicResolvers.Add("list_style_image", new HyperlinkClassThemeStylelist_style_imageResolver());
			this.m_BasicResolvers.Add("list_style_position", new HyperlinkClassThemeStylelist_style_positionResolver());
			this.m_BasicResolvers.Add("list_style_type", new HyperlinkClassThemeStylelist_style_typeResolver());
			this.m_BasicResolvers.Add("white_space", new HyperlinkClassThemeStylewhite_spaceResolver());
			// _moz_box_sizing is a key of its own, separate from box_sizing registered earlier,
			// and it has only a value resolver.
			this.m_BasicResolvers.Add("_moz_box_sizing", new HyperlinkClassThemeStyle_moz_box_sizingResolver());
			this.m_BasicResolvers.Add("background_color", new HyperlinkClassThemeStylebackground_colorResolver());
			this.m_BasicResolvers.Add("background_image", new HyperlinkClassThemeStylebackground_imageResolver());
			// border_color has the composite after-set handler and its own default. The four side
			// colours below get only the shared visibility rule: no validity or after-set entry.
			this.m_AfterSetHandlersResolver.Add("border_color", this.m_AfterSetHandlersResolver["box_shadow"]);
			this.m_CustomDefaultResolver.Add("border_color", new MultipleColorDefaultResolver());
			this.m_BasicResolvers.Add("border_color", new HyperlinkClassThemeStyleborder_colorResolver());
			this.m_CustomVisibleResolver.Add("border_bottom_color", this.m_CustomVisibleResolver["ThemeStyleCanRename"]);
			this.m_BasicResolvers.Add("border_bottom_color", new HyperlinkClassThemeStyleborder_bottom_colorResolver());
			this.m_CustomVisibleResolver.Add("border_left_color", this.m_CustomVisibleResolver["ThemeStyleCanRename"]);
			this.m_BasicResolvers.Add("border_left_color", new HyperlinkClassThemeStyleborder_left_colorResolver());
			this.m_CustomVisibleResolver.Add("border_right_color", this.m_CustomVisibleResolver["ThemeStyleCanRename"]);
			this.m_BasicResolvers.Add("border_right_color", new HyperlinkClassThemeStyleborder_right_colorResolver());
			this.m_CustomVisibleResolver.Add("border_top_color", this.m_CustomVisibleResolver["ThemeStyleCanRename"]);
			this.m_BasicResolvers.Add("border_top_color", new HyperlinkClassThemeStyleborder_top_colorResolver());
			// border_style gets its own default resolver but no validity or after-set entry.
			this.m_CustomDefaultResolver.Add("border_style", new BorderStyleDefaultResolver());
			this.m_BasicResolvers.Add("border_style", new HyperlinkClassThemeStyleborder_styleResolver());
			// border_width is the only key here that has a default resolver together with a
			// validity entry. Its validity comes from h_boxshadow and its after-set from bottom.
			this.m_CustomValidResolver.Add("border_width", this.m_CustomValidResolver["h_boxshadow"]);
			this.m_AfterSetHandlersResolver.Add("border_width", this.m_AfterSetHandlersResolver["bottom"]);
			this.m_CustomDefaultResolver.Add("border_width", new BorderWidthDefaultResolver());
			this.m_BasicResolvers.Add("border_width", new HyperlinkClassThemeStyleborder_widthResolver());
			// border_radius follows the composite pattern: after-set from box_shadow plus its own
			// default resolver.
			this.m_AfterSetHandlersResolver.Add("border_radius", this.m_AfterSetHandlersResolver["box_shadow"]);
			this.m_CustomDefaultResolver.Add("border_radius", new BorderRadiusDefaultResolver());
			this.m_BasicResolvers.Add("border_radius", new HyperlinkClassThemeStyleborder_radiusResolver());
			// Each radius corner takes validity from h_boxshadow, after-set from bottom and
			// visibility from ThemeStyleCanRename. Together the four corners mirror the composite
			// border_radius key above.
			this.m_CustomValidResolver.Add("border_top_left_radius", this.m_CustomValidResolver["h_boxshadow"]);
			this.m_AfterSetHandlersResolver.Add("border_top_left_radius", this.m_AfterSetHandlersResolver["bottom"]);
			this.m_CustomVisibleResolver.Add("border_top_left_radius", this.m_CustomVisibleResolver["ThemeStyleCanRename"]);
			this.m_BasicResolvers.Add("border_top_left_radius", new HyperlinkClassThemeStyleborder_top_left_radiusResolver());
			this.m_CustomValidResolver.Add("border_top_right_radius", this.m_CustomValidResolver["h_boxshadow"]);
			this.m_AfterSetHandlersResolver.Add("border_top_right_radius", this.m_AfterSetHandlersResolver["bottom"]);
			this.m_CustomVisibleResolver.Add("border_top_right_radius", this.m_CustomVisibleResolver["ThemeStyleCanRename"]);
			this.m_BasicResolvers.Add("border_top_right_radius", new HyperlinkClassThemeStyleborder_top_right_radiusResolver());
			this.m_CustomValidResolver.Add("border_bottom_right_radius", this.m_CustomValidResolver["h_boxshadow"]);
			this.m_AfterSetHandlersResolver.Add("border_bottom_right_radius", this.m_AfterSetHandlersResolver["bottom"]);
			this.m_CustomVisibleResolver.Add("border_bottom_right_radius", this.m_CustomVisibleResolver["ThemeStyleCanRename"]);
			this.m_BasicResolvers.Add("border_bottom_right_radius", new HyperlinkClassThemeStyleborder_bottom_right_radiusResolver());
			this.m_CustomValidResolver.Add("border_bottom_left_radius", this.m_CustomValidResolver["h_boxshadow"]);
			this.m_AfterSetHandlersResolver.Add("border_bottom_left_radius", this.m_AfterSetHandlersResolver["bottom"]);
			this.m_CustomVisibleResolver.Add("border_bottom_left_radius", this.m_CustomVisibleResolver["ThemeStyleCanRename"]);
			this.m_BasicResolvers.Add("border_bottom_left_radius", new HyperlinkClassThemeStyleborder_bottom_left_radiusResolver());
			// font takes the composite after-set handler and a ThemeFontDefaultResolver as its
			// default.
			this.m_AfterSetHandlersResolver.Add("font", this.m_AfterSetHandlersResolver["box_shadow"]);
			this.m_CustomDefaultResolver.Add("font", new ThemeFontDefaultResolver());
			this.m_BasicResolvers.Add("font", new HyperlinkClassThemeStylefontResolver());
			// Among the font parts, only font_size has validity and after-set entries.
			// font_family, font_style, font_variant and font_weight share just the visibility
			// rule.
			this.m_CustomVisibleResolver.Add("font_family", this.m_CustomVisibleResolver["ThemeStyleCanRename"]);
			this.m_BasicResolvers.Add("font_family", new HyperlinkClassThemeStylefont_familyResolver());
			this.m_CustomValidResolver.Add("font_size", this.m_CustomValidResolver["h_boxshadow"]);
			this.m_AfterSetHandlersResolver.Add("font_size", this.m_AfterSetHandlersResolver["bottom"]);
			this.m_CustomVisibleResolver.Add("font_size", this.m_CustomVisibleResolver["ThemeStyleCanRename"]);
			this.m_BasicResolvers.Add("font_size", new HyperlinkClassThemeStylefont_sizeResolver());
			this.m_CustomVisibleResolver.Add("font_style", this.m_CustomVisibleResolver["ThemeStyleCanRename"]);
			this.m_BasicResolvers.Add("font_style", new HyperlinkClassThemeStylefont_styleResolver());
			this.m_CustomVisibleResolver.Add("font_variant", this.m_CustomVisibleResolver["ThemeStyleCanRename"]);
			this.m_BasicResolvers.Add("font_variant", new HyperlinkClassThemeStylefont_variantResolver());
			this.m_CustomVisibleResolver.Add("font_weight", this.m_CustomVisibleResolver["ThemeStyleCanRename"]);
			this.m_BasicResolvers.Add("font_weight", new HyperlinkClassThemeStylefont_weightResolver());
			this.m_CustomVisibleResolver.Add("text_decoration", this.m_CustomVisibleResolver["ThemeStyleCanRename"]);
			this.m_BasicResolvers.Add("text_decoration", new HyperlinkClassThemeStyletext_decorationResolver());
			// color is value-only. Unlike the border and shadow colour parts, it has no visibility
			// entry.
			this.m_BasicResolvers.Add("color", new HyperlinkClassThemeStylecolorResolver());
			// height and width validate with the auto-length resolver read from bottom.
			this.m_CustomValidResolver.Add("height", this.m_CustomValidResolver["bottom"]);
			this.m_AfterSetHandlersResolver.Add("height", this.m_AfterSetHandlersResolver["bottom"]);
			this.m_BasicResolvers.Add("height", new HyperlinkClassThemeStyleheightResolver());
			// max_height creates a NoneLengthPropertyValidResolver that max_width later reads
			// back. Both still take their after-set handler from bottom.
			this.m_CustomValidResolver.Add("max_height", new global::CaldaTro.Common.Resolvers.NoneLengthPropertyValidResolver());
			this.m_AfterSetHandlersResolver.Add("max_height", this.m_AfterSetHandlersResolver["bottom"]);
			this.m_BasicResolvers.Add("max_height", new HyperlinkClassThemeStylemax_heightResolver());
			// min_height creates an InheritLengthPropertyValidResolver that min_width later reads
			// back. The min and max keys therefore use two different validity objects.
			this.m_CustomValidResolver.Add("min_height", new global::CaldaTro.Common.Resolvers.InheritLengthPropertyValidResolver());
			this.m_AfterSetHandlersResolver.Add("min_height", this.m_AfterSetHandlersResolver["bottom"]);
			this.m_BasicResolvers.Add("min_height", new HyperlinkClassThemeStylemin_heightResolver());
			this.m_CustomValidResolver.Add("width", this.m_CustomValidResolver["bottom"]);
			this.m_AfterSetHandlersResolver.Add("width", this.m_AfterSetHandlersResolver["bottom"]);
			this.m_BasicResolvers.Add("width", new HyperlinkClassThemeStylewidthResolver());
			// Reads max_height's validity object, so max_height must stay registered above this
			// line.
			this.m_CustomValidResolver.Add("max_width", this.m_CustomValidResolver["max_height"]);
			this.m_AfterSetHandlersResolver.Add("max_width", this.m_AfterSetHandlersResolver["bottom"]);
			this.m_BasicResolvers.Add("max_width", new HyperlinkClassThemeStylemax_widthResolver());
			// Reads min_height's validity object, so min_height must stay registered above this
			// line.
			this.m_CustomValidResolver.Add("min_width", this.m_CustomValidResolver["min_height"]);
			this.m_AfterSetHandlersResolver.Add("min_width", this.m_AfterSetHandlersResolver["bottom"]);
			this.m_BasicResolvers.Add("min_width", new HyperlinkClassThemeStylemin_widthResolver());
			// cursor, text_align, text_transform, vertical_align and text_overflow are value-only
			// keys spread through the text group.
			this.m_BasicResolvers.Add("cursor", new HyperlinkClassThemeStylecursorResolver());
			// letter_spacing, text_indent and word_spacing validate with the h_boxshadow resolver
			// and take the bottom after-set handler. They have no visibility entry.
			this.m_CustomValidResolver.Add("letter_spacing", this.m_CustomValidResolver["h_boxshadow"]);
			this.m_AfterSetHandlersResolver.Add("letter_spacing", this.m_AfterSetHandlersResolver["bottom"]);
			this.m_BasicResolvers.Add("letter_spacing", new HyperlinkClassThemeStyleletter_spacingResolver());
			this.m_BasicResolvers.Add("text_align", new HyperlinkClassThemeStyletext_alignResolver());
			this.m_CustomValidResolver.Add("text_indent", this.m_CustomValidResolver["h_boxshadow"]);
			this.m_AfterSetHandlersResolver.Add("text_indent", this.m_AfterSetHandlersResolver["bottom"]);
			this.m_BasicResolvers.Add("text_indent", new HyperlinkClassThemeStyletext_indentResolver());
			this.m_BasicResolvers.Add("text_transform", new HyperlinkClassThemeStyletext_transformResolver());
			this.m_BasicResolvers.Add("vertical_align", new HyperlinkClassThemeStylevertical_alignResolver());
			this.m_CustomValidResolver.Add("word_spacing", this.m_CustomValidResolver["h_boxshadow"]);
			this.m_AfterSetHandlersResolver.Add("word_spacing", this.m_AfterSetHandlersResolver["bottom"]);
			this.m_BasicResolvers.Add("word_spacing", new HyperlinkClassThemeStyleword_spacingResolver());
			this.m_BasicResolvers.Add("text_overflow", new HyperlinkClassThemeStyletext_overflowResolver());
			// text_shadow mirrors box_shadow: composite after-set handler read from box_shadow
			// plus its own MultipleShadowDefaultResolver.
			this.m_AfterSetHandlersResolver.Add("text_shadow", this.m_AfterSetHandlersResolver["box_shadow"]);
			this.m_CustomDefaultResolver.Add("text_shadow", new MultipleShadowDefaultResolver());
			this.m_BasicResolvers.Add("text_shadow", new HyperlinkClassThemeStyletext_shadowResolver());
			// The text-shadow parts h_shadow, v_shadow and blur repeat the box-shadow part
			// pattern. There is no counterpart here to boxspread or boxshadow_inset.
			this.m_CustomValidResolver.Add("h_shadow", this.m_CustomValidResolver["h_boxshadow"]);
			this.m_AfterSetHandlersResolver.Add("h_shadow", this.m_AfterSetHandlersResolver["bottom"]);
			this.m_CustomVisibleResolver.Add("h_shadow", this.m_CustomVisibleResolver["ThemeStyleCanRename"]);
			this.m_BasicResolvers.Add("h_shadow", new HyperlinkClassThemeStyleh_shadowResolver());
			this.m_CustomValidResolver.Add("v_shadow", this.m_CustomValidResolver["h_boxshadow"]);
			this.m_AfterSetHandlersResolver.Add("v_shadow", this.m_AfterSetHandlersResolver["bottom"]);
			this.m_CustomVisibleResolver.Add("v_shadow", this.m_CustomVisibleResolver["ThemeStyleCanRename"]);
			this.m_BasicResolvers.Add("v_shadow", new HyperlinkClassThemeStylev_shadowResolver());
			this.m_CustomValidResolver.Add("blur", this.m_CustomValidResolver["h_boxshadow"]);
			this.m_AfterSetHandlersResolver.Add("blur", this.m_AfterSetHandlersResolver["bottom"]);
			this.m_CustomVisibleResolver.Add("blur", this.m_CustomVisibleResolver["ThemeStyleCanRename"]);
			this.m_BasicResolvers.Add("blur", new HyperlinkClassThemeStyleblurResolver());
			// shadow_color, like boxshadow_color, has only the shared visibility rule and a value
			// resolver.
			this.m_CustomVisibleResolver.Add("shadow_color", this.m_CustomVisibleResolver["ThemeStyleCanRename"]);
			this.m_BasicResolvers.Add("shadow_color", new HyperlinkClassThemeStyleshadow_colorResolver());
			// customCssProperties is registered with a value resolver only, with no entry in any
			// other map.
			this.m_BasicResolvers.Add("customCssProperties", new HyperlinkClassThemeStylecustomCssPropertiesResolver());
			// Assigned after all map entries. A new ContextResolverBase is created on each
			// construction, just as the map objects are.
			this.m_ContextResolver = new ContextResolverBase();
		}
	}
}
