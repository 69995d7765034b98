/*
 * Builds a table that tells a ResolverFactoryBase which resolver and handler objects serve each
 * theme-style property key, and defines three of the basic resolvers used in that table. The
 * factory constructor fills the inherited dictionaries in one pass. Every key gets a basic
 * resolver, and some keys also get a custom read-only, visible, valid, default, applicable or
 * after-set entry. Many entries do not create a new object: they read back an instance already
 * stored under another key, so one object serves many properties and the order of registration
 * matters. The constructor ends by giving the factory a new ContextResolverBase.
 */
using Jalnora.Architecture.Common.Objects;
using CaldaTro.Common;
using CaldaTro.Common.Resolvers;
using CaldaTro.Common.Resolvers.Handlers;
using CaldaTro.Common.Objects;
using Jalnora.Common.Properties;
using CaldaTro.Common.Types;

namespace CaldaTro.Resolvers
{
	#region Resolver classes

	#region AttributeClassThemeStyle resources

	/// <summary>
	/// Basic resolver for the "blur" key, registered near the end of the factory constructor. Its
	/// only addition to AttributeClassThemeStyleResourceResolverBase is a GetDependencies that
	/// hands back no array.
	/// </summary>
	internal sealed class AttributeClassThemeStyleblurResolver : AttributeClassThemeStyleResourceResolverBase
	{
		/// <summary>
		/// Not marked override. It returns null rather than an empty array, so any caller that
		/// loops over the result must test for null first.
		/// </summary>
		public string[] GetDependencies()
		{
			return(null);
		}
	}

	/// <summary>
	/// Basic resolver for the "shadow_color" key. Like the blur resolver, its only addition is a
	/// GetDependencies that yields null.
	/// </summary>
	internal sealed class AttributeClassThemeStyleshadow_colorResolver : AttributeClassThemeStyleResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return(null);
		}
	}

	/// <summary>
	/// Basic resolver for the "customCssProperties" key, the last key the factory registers. In the
	/// factory, that key gets no visible, valid, default or after-set entry.
	/// </summary>
	internal sealed class AttributeClassThemeStylecustomCssPropertiesResolver : AttributeClassThemeStyleResourceResolverBase
	{
		/// <summary>
		/// Returns null, as the other two resolvers in this file do. Callers get no dependency
		/// array for customCssProperties.
		/// </summary>
		public string[] GetDependencies()
		{
			return(null);
		}
	}

	#endregion // AttributeClassThemeStyle resources

	#endregion // Resolver classes
	#region Resolver factories

	/// <summary>
	/// Maps theme-style property keys to resolvers by filling the dictionaries it inherits from
	/// ResolverFactoryBase. Each new factory builds its own set of resolver objects, so instances
	/// are shared only between keys of the same factory.
	/// </summary>
	public sealed class AttributeClassThemeStylePropertyResolverFactory : ResolverFactoryBase
	{
		/// <summary>
		/// Entries for one key go into separate dictionaries, so their order relative to each other
		/// does not matter. A line that reads another key's entry through an indexer, though, needs
		/// that key to have been added earlier in this constructor. Because shared entries are the
		/// same object, any state such an object keeps is shared across every key that uses it.
		/// </summary>
		public AttributeClassThemeStylePropertyResolverFactory()
		{
			// ThemeStyleName is the only key with a custom read-only resolver. It is also the only
			// key with a ThemeStyleNameAfterSetValueHandler.
			base.m_BasicResolvers.Add("ThemeStyleName", new AttributeClassThemeStyleThemeStyleNameResolver());
			base.m_CustomReadOnlyResolver.Add("ThemeStyleName", new Common.Resolvers.ThemeStyleNameReadOnlyResolver());
			base.m_AfterSetHandlersResolver.Add("ThemeStyleName", new Common.Resolvers.Handlers.ThemeStyleNameAfterSetValueHandler());
			// The default for ThemeStyleDescription comes from ObjectDescriptionResolver in the
			// Jalnora namespace. No other default resolver in this constructor comes from that
			// namespace.
			base.m_CustomDefaultResolver.Add("ThemeStyleDescription", new Jalnora.Architecture.Common.Resolvers.ObjectDescriptionResolver());
			base.m_BasicResolvers.Add("ThemeStyleDescription", new AttributeClassThemeStyleThemeStyleDescriptionResolver());
			// This IsDebugVisibleResolver instance becomes the visibility rule that is read back
			// for ResponsiveRuleId and for the parts of the shadow, margin, padding, border color,
			// corner radius, font and text-shadow keys. Changing the object stored here changes
			// the visibility of all of them.
			base.m_CustomVisibleResolver.Add("ThemeStyleCanRename", new Common.Resolvers.IsDebugVisibleResolver());
			base.m_BasicResolvers.Add("ThemeStyleCanRename", new AttributeClassThemeStyleThemeStyleCanRenameResolver());
			// Reads the instance stored for ThemeStyleCanRename just above. If this line moved
			// above that registration, the indexer would look up a key that does not exist yet.
			base.m_CustomVisibleResolver.Add("ResponsiveRuleId", base.m_CustomVisibleResolver["ThemeStyleCanRename"]);
			base.m_BasicResolvers.Add("ResponsiveRuleId", new AttributeClassThemeStyleResponsiveRuleIdResolver());
			// ThemeStyleExternalClass gets its own visibility resolver type instead of the shared
			// debug one.
			base.m_CustomVisibleResolver.Add("ThemeStyleExternalClass", new Common.Resolvers.ThemeStyleExternalClassVisibleResolver());
			base.m_BasicResolvers.Add("ThemeStyleExternalClass", new AttributeClassThemeStyleThemeStyleExternalClassResolver());
			base.m_BasicResolvers.Add("ThemeLabelClassReference", new AttributeClassThemeStyleThemeLabelClassReferenceResolver());
			// This is the only entry in m_CustomApplicableResolver. No other key in this factory
			// gets a custom applicable rule.
			base.m_CustomApplicableResolver.Add("ThemeLabelClassReference", new Common.Resolvers.LabelClassApplyResolver());
			// This key and the four border side keys below register only a basic resolver. They
			// have no custom valid, visible, default or after-set entry.
			base.m_BasicResolvers.Add("background_attachment", new AttributeClassThemeStylebackground_attachmentResolver());
			base.m_BasicResolvers.Add("background_position", new AttributeClassThemeStylebackground_positionResolver());
			base.m_BasicResolvers.Add("background_repeat", new AttributeClassThemeStylebackground_repeatResolver());
			base.m_BasicResolvers.Add("border_bottom", new AttributeClassThemeStyleborder_bottomResolver());
			base.m_BasicResolvers.Add("border_left", new AttributeClassThemeStyleborder_leftResolver());
			base.m_BasicResolvers.Add("border_right", new AttributeClassThemeStyleborder_rightResolver());
			base.m_BasicResolvers.Add("border_top", new AttributeClassThemeStyleborder_topResolver());
			// The entries for "bottom" are the source of two shared instances. Its
			// AutoLengthPropertyValidResolver is read back for left, right, top, height, width and
			// the four margin sides. Its LengthPropertyAfterSetValueHandler is read back for
			// almost every length key below, including keys whose valid resolver is a different
			// one. Both must stay registered before those lookups.
			base.m_CustomValidResolver.Add("bottom", new Common.Resolvers.AutoLengthPropertyValidResolver());
			base.m_AfterSetHandlersResolver.Add("bottom", new Common.Resolvers.Handlers.LengthPropertyAfterSetValueHandler());
			base.m_BasicResolvers.Add("bottom", new AttributeClassThemeStylebottomResolver());
			base.m_BasicResolvers.Add("box_sizing", new AttributeClassThemeStylebox_sizingResolver());
			// Stores a single CompositeTypeAfterSetValueHandler that margin, padding,
			// border_color, border_radius, font and text_shadow all read back as their after-set
			// handler. Each of those keys still gets its own default resolver type.
			base.m_AfterSetHandlersResolver.Add("box_shadow", new Common.Resolvers.Handlers.CompositeTypeAfterSetValueHandler());
			base.m_CustomDefaultResolver.Add("box_shadow", new Common.Resolvers.MultipleBoxShadowDefaultResolver());
			base.m_BasicResolvers.Add("box_shadow", new AttributeClassThemeStylebox_shadowResolver());
			// Creates the LengthPropertyValidResolver that is shared by the box-shadow and
			// text-shadow parts, the padding sides, border_width, the four corner radii,
			// font_size, letter_spacing, text_indent and word_spacing. It is not used for
			// positions or sizes, which use the resolvers from "bottom", max_height or min_height.
			base.m_CustomValidResolver.Add("h_boxshadow", new Common.Resolvers.LengthPropertyValidResolver());
			// Uses the handler from "bottom" rather than a new one. So a length key validated by a
			// different resolver still ends up with the same after-set handler object.
			base.m_AfterSetHandlersResolver.Add("h_boxshadow", base.m_AfterSetHandlersResolver["bottom"]);
			base.m_CustomVisibleResolver.Add("h_boxshadow", base.m_CustomVisibleResolver["ThemeStyleCanRename"]);
			// v_boxshadow, boxblur and boxspread below repeat this three-part pattern: the valid
			// resolver from h_boxshadow, the handler from bottom, and the debug visibility from
			// ThemeStyleCanRename.
			base.m_BasicResolvers.Add("h_boxshadow", new AttributeClassThemeStyleh_boxshadowResolver());
			base.m_CustomValidResolver.Add("v_boxshadow", base.m_CustomValidResolver["h_boxshadow"]);
			base.m_AfterSetHandlersResolver.Add("v_boxshadow", base.m_AfterSetHandlersResolver["bottom"]);
			base.m_CustomVisibleResolver.Add("v_boxshadow", base.m_CustomVisibleResolver["ThemeStyleCanRename"]);
			base.m_BasicResolvers.Add("v_boxshadow", new AttributeClassThemeStylev_boxshadowResolver());
			base.m_CustomValidResolver.Add("boxblur", base.m_CustomValidResolver["h_boxshadow"]);
			base.m_AfterSetHandlersResolver.Add("boxblur", base.m_AfterSetHandlersResolver["bottom"]);
			base.m_CustomVisibleResolver.Add("boxblur", base.m_CustomVisibleResolver["ThemeStyleCanRename"]);
			base.m_BasicResolvers.Add("boxblur", new AttributeClassThemeStyleboxblurResolver());
			base.m_CustomValidResolver.Add("boxspread", base.m_CustomValidResolver["h_boxshadow"]);
			base.m_AfterSetHandlersResolver.Add("boxspread", base.m_AfterSetHandlersResolver["bottom"]);
			base.m_CustomVisibleResolver.Add("boxspread", base.m_CustomVisibleResolver["ThemeStyleCanRename"]);
			base.m_BasicResolvers.Add("boxspread", new AttributeClassThemeStyleboxspreadResolver());
			// boxshadow_color and boxshadow_inset take only the shared debug visibility. They have
			// no valid or after-set entry, unlike the numeric shadow parts above them.
			base.m_CustomVisibleResolver.Add("boxshadow_color", base.m_CustomVisibleResolver["ThemeStyleCanRename"]);
			base.m_BasicResolvers.Add("boxshadow_color", new AttributeClassThemeStyleboxshadow_colorResolver());
			base.m_CustomVisibleResolver.Add("boxshadow_inset", base.m_CustomVisibleResolver["ThemeStyleCanRename"]);
			base.m_BasicResolvers.Add("boxshadow_inset", new AttributeClassThemeStyleboxshadow_insetResolver());
			base.m_BasicResolvers.Add("clear", new AttributeClassThemeStyleclearResolver());
			base.m_BasicResolvers.Add("float", new AttributeClassThemeStylefloatResolver());
			// left, and later right and top, reuse both entries from "bottom" but get no custom
			// visible entry. This differs from the margin sides, which also get the debug
			// visibility.
			base.m_CustomValidResolver.Add("left", base.m_CustomValidResolver["bottom"]);
			base.m_AfterSetHandlersResolver.Add("left", base.m_AfterSetHandlersResolver["bottom"]);
			base.m_BasicResolvers.Add("left", new AttributeClassThemeStyleleftResolver());
			// For margin the default is added before the after-set entry, while padding does the
			// reverse. Since these go into different dictionaries, the order has no effect.
			base.m_CustomDefaultResolver.Add("margin", new Common.Resolvers.MultipleMarginDefaultResolver());
			base.m_AfterSetHandlersResolver.Add("margin", base.m_AfterSetHandlersResolver["box_shadow"]);
			base.m_BasicResolvers.Add("margin", new AttributeClassThemeStylemarginResolver());
			// The margin sides read their valid resolver from "bottom", but the padding sides read
			// theirs from "h_boxshadow". The two groups are therefore checked by different valid
			// resolver instances, even though both share the after-set handler from bottom.
			base.m_CustomValidResolver.Add("margin_bottom", base.m_CustomValidResolver["bottom"]);
			base.m_AfterSetHandlersResolver.Add("margin_bottom", base.m_AfterSetHandlersResolver["bottom"]);
			base.m_CustomVisibleResolver.Add("margin_bottom", base.m_CustomVisibleResolver["ThemeStyleCanRename"]);
			base.m_BasicResolvers.Add("margin_bottom", new AttributeClassThemeStylemargin_bottomResolver());
			base.m_CustomValidResolver.Add("margin_left", base.m_CustomValidResolver["bottom"]);
			base.m_AfterSetHandlersResolver.Add("margin_left", base.m_AfterSetHandlersResolver["bottom"]);
			base.m_CustomVisibleResolver.Add("margin_left", base.m_CustomVisibleResolver["ThemeStyleCanRename"]);
			base.m_BasicResolvers.Add("margin_left", new AttributeClassThemeStylemargin_leftResolver());
			base.m_CustomValidResolver.Add("margin_right", base.m_CustomValidResolver["bottom"]);
			base.m_AfterSetHandlersResolver.Add("margin_right", base.m_AfterSetHandlersResolver["bottom"]);
			base.m_CustomVisibleResolver.Add("margin_right", base.m_CustomVisibleResolver["ThemeStyleCanRename"]);
			base.m_BasicResolvers.Add("margin_right", new AttributeClassThemeStylemargin_rightResolver());
			base.m_CustomValidResolver.Add("margin_top", base.m_CustomValidResolver["bottom"]);
			base.m_AfterSetHandlersResolver.Add("margin_top", base.m_AfterSetHandlersResolver["bottom"]);
			base.m_CustomVisibleResolver.Add("margin_top", base.m_CustomVisibleResolver["ThemeStyleCanRename"]);
			base.m_BasicResolvers.Add("margin_top", new AttributeClassThemeStylemargin_topResolver());
			base.m_BasicResolvers.Add("overflow", new AttributeClassThemeStyleoverflowResolver());
			// Reads the composite handler registered under box_shadow, so box_shadow must be added
			// before this line.
			base.m_AfterSetHandlersResolver.Add("padding", base.m_AfterSetHandlersResolver["box_shadow"]);
			base.m_CustomDefaultResolver.Add("padding", new Common.Resolvers.MultiplePaddingDefaultResolver());
			base.m_BasicResolvers.Add("padding", new AttributeClassThemeStylepaddingResolver());
			// Padding sides follow the same valid, after-set and visibility pattern as the
			// box-shadow length parts.
			base.m_CustomValidResolver.Add("padding_bottom", base.m_CustomValidResolver["h_boxshadow"]);
			base.m_AfterSetHandlersResolver.Add("padding_bottom", base.m_AfterSetHandlersResolver["bottom"]);
			base.m_CustomVisibleResolver.Add("padding_bottom", base.m_CustomVisibleResolver["ThemeStyleCanRename"]);
			base.m_BasicResolvers.Add("padding_bottom", new AttributeClassThemeStylepadding_bottomResolver());
			base.m_CustomValidResolver.Add("padding_left", base.m_CustomValidResolver["h_boxshadow"]);
			base.m_AfterSetHandlersResolver.Add("padding_left", base.m_AfterSetHandlersResolver["bottom"]);
			base.m_CustomVisibleResolver.Add("padding_left", base.m_CustomVisibleResolver["ThemeStyleCanRename"]);
			base.m_BasicResolvers.Add("padding_left", new AttributeClassThemeStylepadding_leftResolver());
			base.m_CustomValidResolver.Add("padding_right", base.m_CustomValidResolver["h_boxshadow"]);
			base.m_AfterSetHandlersResolver.Add("padding_right", base.m_AfterSetHandlersResolver["bottom"]);
			base.m_CustomVisibleResolver.Add("padding_right", base.m_CustomVisibleResolver["ThemeStyleCanRename"]);
			base.m_BasicResolvers.Add("padding_right", new AttributeClassThemeStylepadding_rightResolver());
			base.m_CustomValidResolver.Add("padding_top", base.m_CustomValidResolver["h_boxshadow"]);
			base.m_AfterSetHandlersResolver.Add("padding_top", base.m_AfterSetHandlersResolver["bottom"]);
			base.m_CustomVisibleResolver.Add("padding_top", base.m_CustomVisibleResolver["ThemeStyleCanRename"]);
			base.m_BasicResolvers.Add("padding_top", new AttributeClassThemeStylepadding_topResolver());
			// position has only a basic resolver. The same holds for visibility, display, the
			// list_style keys, white_space, _moz_box_sizing and the two background keys that
			// follow.
			base.m_BasicResolvers.Add("position", new AttributeClassThemeStylepositionResolver());
			base.m_CustomValidResolver.Add("right", base.m_CustomValidResolver["bottom"]);
			base.m_AfterSetHandlersResolver.Add("right", base.m_AfterSetHandlersResolver["bottom"]);
			base.m_BasicResolvers.Add("right", new AttributeClassThemeStylerightResolver());
			base.m_CustomValidResolver.Add("top", base.m_CustomValidResolver["bottom"]);
			base.m_AfterSetHandlersResolver.Add("top", base.m_AfterSetHandlersResolver["bottom"]);
			base.m_BasicResolvers.Add("top", new AttributeClassThemeStyletopResolver());
			base.m_BasicResolvers.Add("visibility", new AttributeClassThemeStylevisibilityResolver());
			base.m_BasicResolvers.Add("display", new AttributeClassThemeStyledisplayResolver());
			base.m_BasicResolvers.Add("list_style_image", new AttributeClassThemeStylelist_style_imageResolver());
			base.m_BasicResolvers.Add("list_style_position", new AttributeClassThemeStylelist_style_positionResolver());
			base.m_BasicResolvers.Add("list_style_type", new AttributeClassThemeStylelist_style_typeResolver());
			base.m_BasicResolvers.Add("white_space", new AttributeClassThemeStylewhite_spaceResolver());
			base.m_BasicResolvers.Add("_moz_box_sizing", new AttributeClassThemeStyle_moz_box_sizingResolver());
			base.m_BasicResolvers.Add("background_color", new AttributeClassThemeStylebackground_colorResolver());
			base.m_BasicResolvers.Add("background_image", new AttributeClassThemeStylebackground_imageResolver());
			// border_color is a composite key with MultipleColorDefaultResolver. Its four side
			// colors below only get the debug visibility, with no valid or after-set entry.
			base.m_AfterSetHandlersResolver.Add("border_color", base.m_AfterSetHandlersResolver["box_shadow"]);
			base.m_CustomDefaultResolver.Add("border_color", new Common.Resolvers.MultipleColorDefaultResolver());
			base.m_BasicResolvers.Add("border_color", new AttributeClassThemeStyleborder_colorResolver());
			base.m_CustomVisibleResolver.Add("border_bottom_color", base.m_CustomVisibleResolver["ThemeStyleCanRename"]);
			base.m_BasicResolvers.Add("border_bottom_color", new AttributeClassThemeStyleborder_bottom_colorResolver());
			base.m_CustomVisibleResolver.Add("border_left_color", base.m_CustomVisibleResolver["ThemeStyleCanRename"]);
			base.m_BasicResolvers.Add("border_left_color", new AttributeClassThemeStyleborder_left_colorResolver());
			base.m_CustomVisibleResolver.Add("border_right_color", base.m_CustomVisibleResolver["ThemeStyleCanRename"]);
			base.m_BasicResolvers.Add("border_right_color", new AttributeClassThemeStyleborder_right_colorResolver());
			base.m_CustomVisibleResolver.Add("border_top_color", base.m_CustomVisibleResolver["ThemeStyleCanRename"]);
			base.m_BasicResolvers.Add("border_top_color", new AttributeClassThemeStyleborder_top_colorResolver());
			// border_style gets a default resolver but no after-set handler. So it does not take
			// part in the composite handler shared by the other multi-value keys.
			base.m_CustomDefaultResolver.Add("border_style", new Common.Resolvers.BorderStyleDefaultResolver());
			base.m_BasicResolvers.Add("border_style", new AttributeClassThemeStyleborder_styleResolver());
			// border_width is the only key with a custom default resolver whose after-set handler
			// is the length handler from "bottom" rather than the composite one from "box_shadow".
			base.m_CustomValidResolver.Add("border_width", base.m_CustomValidResolver["h_boxshadow"]);
			base.m_AfterSetHandlersResolver.Add("border_width", base.m_AfterSetHandlersResolver["bottom"]);
			base.m_CustomDefaultResolver.Add("border_width", new Common.Resolvers.BorderWidthDefaultResolver());
			base.m_BasicResolvers.Add("border_width", new AttributeClassThemeStyleborder_widthResolver());
			// border_radius is composite. Each of its four corner keys below gets the length valid
			// resolver from h_boxshadow, the handler from bottom and the debug visibility.
			base.m_AfterSetHandlersResolver.Add("border_radius", base.m_AfterSetHandlersResolver["box_shadow"]);
			base.m_CustomDefaultResolver.Add("border_radius", new Common.Resolvers.BorderRadiusDefaultResolver());
			base.m_BasicResolvers.Add("border_radius", new AttributeClassThemeStyleborder_radiusResolver());
			base.m_CustomValidResolver.Add("border_top_left_radius", base.m_CustomValidResolver["h_boxshadow"]);
			base.m_AfterSetHandlersResolver.Add("border_top_left_radius", base.m_AfterSetHandlersResolver["bottom"]);
			base.m_CustomVisibleResolver.Add("border_top_left_radius", base.m_CustomVisibleResolver["ThemeStyleCanRename"]);
			base.m_BasicResolvers.Add("border_top_left_radius", new AttributeClassThemeStyleborder_top_left_radiusResolver());
			base.m_CustomValidResolver.Add("border_top_right_radius", base.m_CustomValidResolver["h_boxshadow"]);
			base.m_AfterSetHandlersResolver.Add("border_top_right_radius", base.m_AfterSetHandlersResolver["bottom"]);
			base.m_CustomVisibleResolver.Add("border_top_right_radius", base.m_CustomVisibleResolver["ThemeStyleCanRename"]);
			base.m_BasicResolvers.Add("border_top_right_radius", new AttributeClassThemeStyleborder_top_right_radiusResolver());
			base.m_CustomValidResolver.Add("border_bottom_right_radius", base.m_CustomValidResolver["h_boxshadow"]);
			base.m_AfterSetHandlersResolver.Add("border_bottom_right_radius", base.m_AfterSetHandlersResolver["bottom"]);
			base.m_CustomVisibleResolver.Add("border_bottom_right_radius", base.m_CustomVisibleResolver["ThemeStyleCanRename"]);
			base.m_BasicResolvers.Add("border_bottom_right_radius", new AttributeClassThemeStyleborder_bottom_right_radiusResolver());
			base.m_CustomValidResolver.Add("border_bottom_left_radius", base.m_CustomValidResolver["h_boxshadow"]);
			base.m_AfterSetHandlersResolver.Add("border_bottom_left_radius", base.m_AfterSetHandlersResolver["bottom"]);
			base.m_CustomVisibleResolver.Add("border_bottom_left_radius", base.m_CustomVisibleResolver["ThemeStyleCanRename"]);
			base.m_BasicResolvers.Add("border_bottom_left_radius", new AttributeClassThemeStyleborder_bottom_left_radiusResolver());
			// font is composite with ThemeFontDefaultResolver. Among its part keys, only font_size
			// also gets a valid resolver and an after-set handler. font_family, font_style,
			// font_variant, font_weight and text_decoration only get the debug visibility.
			base.m_AfterSetHandlersResolver.Add("font", base.m_AfterSetHandlersResolver["box_shadow"]);
			base.m_CustomDefaultResolver.Add("font", new Common.Resolvers.ThemeFontDefaultResolver());
			base.m_BasicResolvers.Add("font", new AttributeClassThemeStylefontResolver());
			base.m_CustomVisibleResolver.Add("font_family", base.m_CustomVisibleResolver["ThemeStyleCanRename"]);
			base.m_BasicResolvers.Add("font_family", new AttributeClassThemeStylefont_familyResolver());
			base.m_CustomValidResolver.Add("font_size", base.m_CustomValidResolver["h_boxshadow"]);
			base.m_AfterSetHandlersResolver.Add("font_size", base.m_AfterSetHandlersResolver["bottom"]);
			base.m_CustomVisibleResolver.Add("font_size", base.m_CustomVisibleResolver["ThemeStyleCanRename"]);
			base.m_BasicResolvers.Add("font_size", new AttributeClassThemeStylefont_sizeResolver());
			base.m_CustomVisibleResolver.Add("font_style", base.m_CustomVisibleResolver["ThemeStyleCanRename"]);
			base.m_BasicResolvers.Add("font_style", new AttributeClassThemeStylefont_styleResolver());
			base.m_CustomVisibleResolver.Add("font_variant", base.m_CustomVisibleResolver["ThemeStyleCanRename"]);
			base.m_BasicResolvers.Add("font_variant", new AttributeClassThemeStylefont_variantResolver());
			base.m_CustomVisibleResolver.Add("font_weight", base.m_CustomVisibleResolver["ThemeStyleCanRename"]);
			base.m_BasicResolvers.Add("font_weight", new AttributeClassThemeStylefont_weightResolver());
			base.m_CustomVisibleResolver.Add("text_decoration", base.m_CustomVisibleResolver["ThemeStyleCanRename"]);
			base.m_BasicResolvers.Add("text_decoration", new AttributeClassThemeStyletext_decorationResolver());
			// color and ime_mode register only a basic resolver.
			base.m_BasicResolvers.Add("color", new AttributeClassThemeStylecolorResolver());
			base.m_BasicResolvers.Add("ime_mode", new AttributeClassThemeStyleime_modeResolver());
			// height and width reuse both entries from "bottom". Their max and min variants use
			// other valid resolvers but still share the after-set handler from bottom.
			base.m_CustomValidResolver.Add("height", base.m_CustomValidResolver["bottom"]);
			base.m_AfterSetHandlersResolver.Add("height", base.m_AfterSetHandlersResolver["bottom"]);
			base.m_BasicResolvers.Add("height", new AttributeClassThemeStyleheightResolver());
			// A new NoneLengthPropertyValidResolver is stored here. max_width later reads it back,
			// so this line must stay above that one.
			base.m_CustomValidResolver.Add("max_height", new Common.Resolvers.NoneLengthPropertyValidResolver());
			base.m_AfterSetHandlersResolver.Add("max_height", base.m_AfterSetHandlersResolver["bottom"]);
			base.m_BasicResolvers.Add("max_height", new AttributeClassThemeStylemax_heightResolver());
			// A new InheritLengthPropertyValidResolver is stored here and read back for min_width.
			// That gives four distinct length valid resolver instances in this factory: bottom's,
			// h_boxshadow's, max_height's and min_height's.
			base.m_CustomValidResolver.Add("min_height", new Common.Resolvers.InheritLengthPropertyValidResolver());
			base.m_AfterSetHandlersResolver.Add("min_height", base.m_AfterSetHandlersResolver["bottom"]);
			base.m_BasicResolvers.Add("min_height", new AttributeClassThemeStylemin_heightResolver());
			base.m_CustomValidResolver.Add("width", base.m_CustomValidResolver["bottom"]);
			base.m_AfterSetHandlersResolver.Add("width", base.m_AfterSetHandlersResolver["bottom"]);
			base.m_BasicResolvers.Add("width", new AttributeClassThemeStylewidthResolver());
			// Reads max_height's valid resolver. Moving this line above the max_height
			// registration would look up a missing key.
			base.m_CustomValidResolver.Add("max_width", base.m_CustomValidResolver["max_height"]);
			base.m_AfterSetHandlersResolver.Add("max_width", base.m_AfterSetHandlersResolver["bottom"]);
			base.m_BasicResolvers.Add("max_width", new AttributeClassThemeStylemax_widthResolver());
			base.m_CustomValidResolver.Add("min_width", base.m_CustomValidResolver["min_height"]);
			base.m_AfterSetHandlersResolver.Add("min_width", base.m_AfterSetHandlersResolver["bottom"]);
			base.m_BasicResolvers.Add("min_width", new AttributeClassThemeStylemin_widthResolver());
			// cursor, text_align, text_transform, vertical_align and text_overflow register only a
			// basic resolver.
			base.m_BasicResolvers.Add("cursor", new AttributeClassThemeStylecursorResolver());
			// letter_spacing, text_indent and word_spacing share h_boxshadow's valid resolver and
			// bottom's handler, but they get no custom visibility.
			base.m_CustomValidResolver.Add("letter_spacing", base.m_CustomValidResolver["h_boxshadow"]);
			base.m_AfterSetHandlersResolver.Add("letter_spacing", base.m_AfterSetHandlersResolver["bottom"]);
			base.m_BasicResolvers.Add("letter_spacing", new AttributeClassThemeStyleletter_spacingResolver());
			base.m_BasicResolvers.Add("text_align", new AttributeClassThemeStyletext_alignResolver());
			base.m_CustomValidResolver.Add("text_indent", base.m_CustomValidResolver["h_boxshadow"]);
			base.m_AfterSetHandlersResolver.Add("text_indent", base.m_AfterSetHandlersResolver["bottom"]);
			base.m_BasicResolvers.Add("text_indent", new AttributeClassThemeStyletext_indentResolver());
			base.m_BasicResolvers.Add("text_transform", new AttributeClassThemeStyletext_transformResolver());
			base.m_BasicResolvers.Add("vertical_align", new AttributeClassThemeStylevertical_alignResolver());
			base.m_CustomValidResolver.Add("word_spacing", base.m_CustomValidResolver["h_boxshadow"]);
			base.m_AfterSetHandlersResolver.Add("word_spacing", base.m_AfterSetHandlersResolver["bottom"]);
			base.m_BasicResolvers.Add("word_spacing", new AttributeClassThemeStyleword_spacingResolver());
			base.m_BasicResolvers.Add("text_overflow", new AttributeClassThemeStyletext_overflowResolver());
			// text_shadow is composite with MultipleShadowDefaultResolver, a different type from
			// box_shadow's MultipleBoxShadowDefaultResolver. Its parts h_shadow, v_shadow, blur
			// and shadow_color copy the box-shadow part pattern.
			base.m_AfterSetHandlersResolver.Add("text_shadow", base.m_AfterSetHandlersResolver["box_shadow"]);
			base.m_CustomDefaultResolver.Add("text_shadow", new Common.Resolvers.MultipleShadowDefaultResolver());
			base.m_BasicResolvers.Add("text_shadow", new AttributeClassThemeStyletext_shadowResolver());
			base.m_CustomValidResolver.Add("h_shadow", base.m_CustomValidResolver["h_boxshadow"]);
			base.m_AfterSetHandlersResolver.Add("h_shadow", base.m_AfterSetHandlersResolver["bottom"]);
			base.m_CustomVisibleResolver.Add("h_shadow", base.m_CustomVisibleResolver["ThemeStyleCanRename"]);
			base.m_BasicResolvers.Add("h_shadow", new AttributeClassThemeStyleh_shadowResolver());
			base.m_CustomValidResolver.Add("v_shadow", base.m_CustomValidResolver["h_boxshadow"]);
			base.m_AfterSetHandlersResolver.Add("v_shadow", base.m_AfterSetHandlersResolver["bottom"]);
			base.m_CustomVisibleResolver.Add("v_shadow", base.m_CustomVisibleResolver["ThemeStyleCanRename"]);
			base.m_BasicResolvers.Add("v_shadow", new AttributeClassThemeStylev_shadowResolver());
			base.m_CustomValidResolver.Add("blur", base.m_CustomValidResolver["h_boxshadow"]);
			base.m_AfterSetHandlersResolver.Add("blur", base.m_AfterSetHandlersResolver["bottom"]);
			base.m_CustomVisibleResolver.Add("blur", base.m_CustomVisibleResolver["ThemeStyleCanRename"]);
			// The basic resolver for blur is the AttributeClassThemeStyleblurResolver declared at
			// the top of this file.
			base.m_BasicResolvers.Add("blur", new AttributeClassThemeStyleblurResolver());
			base.m_CustomVisibleResolver.Add("shadow_color", base.m_CustomVisibleResolver["ThemeStyleCanRename"]);
			// shadow_color, like boxshadow_color, gets only the debug visibility. Its basic
			// resolver is AttributeClassThemeStyleshadow_colorResolver, declared at the top of
			// this file.
			base.m_BasicResolvers.Add("shadow_color", new AttributeClassThemeStyleshadow_colorResolver());
			base.m_BasicResolvers.Add("customCssProperties", new AttributeClassThemeStylecustomCssPropertiesResolver());
			// Set after all dictionary entries. Each factory instance gets its own new
			// ContextResolverBase.
			m_ContextResolver = new ContextResolverBase();
		}
	}

	#endregion //Resolver factories
}
