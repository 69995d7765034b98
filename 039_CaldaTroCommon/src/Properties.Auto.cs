/*
 * Defines the fixed vocabulary of style settings for grid column and grid row theme styles. It has
 * three kinds of types: enumerations whose members are each tagged through
 * Jalnora.Common.EnumerationValue with a CSS keyword string, string constants used as property
 * keys, and nested _Values classes that repeat the same keyword strings as const fields. In every
 * enum here, Null is 0 and tagged with an empty string, and the other members are numbered from 1
 * upward in the alphabetical order of their tag strings. The column and row classes declare enums
 * with matching names, members and numbers, but each enum is a separate type. All the classes are
 * partial, so other declarations of the same classes can add members.
 */
using System;

namespace CaldaTro.Common
{
	public partial class Properties
	{
		public partial class GridColumnClassThemeStyle
		{
			/// <summary>
			/// Background attachment values for a column style. Fixed is 1 and Scroll is 2, so a
			/// stored integer 2 reads back as Scroll. Casting an integer above 2 is allowed in C#,
			/// but it gives a value with no member and so no tag.
			/// </summary>
			public enum BackgroundAttachment_Enum
			{
				/// <summary>
				/// Null sits at 0, and C# gives 0 to any unassigned field of an enum type. A
				/// freshly created value of this type therefore equals Null, and the same holds for
				/// every enum below.
				/// </summary>
				[Jalnora.Common.EnumerationValue("")]
				Null = 0,
				[Jalnora.Common.EnumerationValue("fixed")]
				Fixed = 1,
				[Jalnora.Common.EnumerationValue("scroll")]
				Scroll = 2,
			}

			/// <summary>
			/// Repeat (2) and the axis-limited RepeatX (3) and RepeatY (4) are distinct members,
			/// numbered in the alphabetical order of their tags.
			/// </summary>
			public enum BackgroundRepeat_Enum
			{
				[Jalnora.Common.EnumerationValue("")]
				Null = 0,
				/// <summary>
				/// Member names drop the hyphen, so Enum.ToString gives "NoRepeat" and not the tag
				/// text "no-repeat". The two forms cannot be used in place of each other.
				/// </summary>
				[Jalnora.Common.EnumerationValue("no-repeat")]
				NoRepeat = 1,
				[Jalnora.Common.EnumerationValue("repeat")]
				Repeat = 2,
				[Jalnora.Common.EnumerationValue("repeat-x")]
				RepeatX = 3,
				[Jalnora.Common.EnumerationValue("repeat-y")]
				RepeatY = 4,
			}

			/// <summary>
			/// Ten members, from Null (0) to Solid (9). Inset here is a border style, separate from
			/// Inset_Enum, which has only Null and Inset.
			/// </summary>
			public enum BorderStyle_Enum
			{
				[Jalnora.Common.EnumerationValue("")]
				Null = 0,
				[Jalnora.Common.EnumerationValue("dashed")]
				Dashed = 1,
				[Jalnora.Common.EnumerationValue("dotted")]
				Dotted = 2,
				[Jalnora.Common.EnumerationValue("double")]
				Double = 3,
				[Jalnora.Common.EnumerationValue("groove")]
				Groove = 4,
				[Jalnora.Common.EnumerationValue("inset")]
				Inset = 5,
				[Jalnora.Common.EnumerationValue("none")]
				None = 6,
				[Jalnora.Common.EnumerationValue("outset")]
				Outset = 7,
				[Jalnora.Common.EnumerationValue("ridge")]
				Ridge = 8,
				[Jalnora.Common.EnumerationValue("solid")]
				Solid = 9,
			}

			/// <summary>
			/// This enum has Inherit at 3 and no padding-box member. MozBoxSizing_Enum has
			/// PaddingBox at 3 instead, so an integer cannot be carried between the two: 3 means
			/// Inherit here but PaddingBox there.
			/// </summary>
			public enum BoxSizing_Enum
			{
				[Jalnora.Common.EnumerationValue("")]
				Null = 0,
				[Jalnora.Common.EnumerationValue("border-box")]
				BorderBox = 1,
				[Jalnora.Common.EnumerationValue("content-box")]
				ContentBox = 2,
				[Jalnora.Common.EnumerationValue("inherit")]
				Inherit = 3,
			}

			/// <summary>
			/// Left is 2 here while Float_Enum has Left at 1, because each enum numbers its own
			/// alphabetical list. Do not compare the integers of different enums.
			/// </summary>
			public enum Clear_Enum
			{
				[Jalnora.Common.EnumerationValue("")]
				Null = 0,
				[Jalnora.Common.EnumerationValue("both")]
				Both = 1,
				[Jalnora.Common.EnumerationValue("left")]
				Left = 2,
				[Jalnora.Common.EnumerationValue("none")]
				None = 3,
				[Jalnora.Common.EnumerationValue("right")]
				Right = 4,
			}

			/// <summary>
			/// The largest enum in this class, running to TableRowGroup (17). Numbering follows the
			/// tag strings, so "inline" (3) comes before "inline-block" (4) because the shorter
			/// prefix sorts first.
			/// </summary>
			public enum Display_Enum
			{
				[Jalnora.Common.EnumerationValue("")]
				Null = 0,
				[Jalnora.Common.EnumerationValue("block")]
				Block = 1,
				[Jalnora.Common.EnumerationValue("inherit")]
				Inherit = 2,
				[Jalnora.Common.EnumerationValue("inline")]
				Inline = 3,
				[Jalnora.Common.EnumerationValue("inline-block")]
				InlineBlock = 4,
				[Jalnora.Common.EnumerationValue("inline-table")]
				InlineTable = 5,
				[Jalnora.Common.EnumerationValue("list-item")]
				ListItem = 6,
				[Jalnora.Common.EnumerationValue("none")]
				None = 7,
				[Jalnora.Common.EnumerationValue("run-in")]
				RunIn = 8,
				[Jalnora.Common.EnumerationValue("table")]
				Table = 9,
				[Jalnora.Common.EnumerationValue("table-caption")]
				TableCaption = 10,
				[Jalnora.Common.EnumerationValue("table-cell")]
				TableCell = 11,
				[Jalnora.Common.EnumerationValue("table-column")]
				TableColumn = 12,
				[Jalnora.Common.EnumerationValue("table-column-group")]
				TableColumnGroup = 13,
				[Jalnora.Common.EnumerationValue("table-footer-group")]
				TableFooterGroup = 14,
				[Jalnora.Common.EnumerationValue("table-header-group")]
				TableHeaderGroup = 15,
				[Jalnora.Common.EnumerationValue("table-row")]
				TableRow = 16,
				[Jalnora.Common.EnumerationValue("table-row-group")]
				TableRowGroup = 17,
			}

			/// <summary>
			/// Left (1), None (2) and Right (3), in tag order.
			/// </summary>
			public enum Float_Enum
			{
				[Jalnora.Common.EnumerationValue("")]
				Null = 0,
				[Jalnora.Common.EnumerationValue("left")]
				Left = 1,
				[Jalnora.Common.EnumerationValue("none")]
				None = 2,
				[Jalnora.Common.EnumerationValue("right")]
				Right = 3,
			}

			/// <summary>
			/// Same members and numbers as TitleFontStyle_Enum further down. Because they are
			/// different types, a value moves between them only by an explicit cast, which keeps
			/// its meaning because the integers match.
			/// </summary>
			public enum FontStyle_Enum
			{
				[Jalnora.Common.EnumerationValue("")]
				Null = 0,
				[Jalnora.Common.EnumerationValue("italic")]
				Italic = 1,
				[Jalnora.Common.EnumerationValue("normal")]
				Normal = 2,
				[Jalnora.Common.EnumerationValue("oblique")]
				Oblique = 3,
			}

			/// <summary>
			/// Mirrors TitleFontVariant_Enum member for member, with the same integers.
			/// </summary>
			public enum FontVariant_Enum
			{
				[Jalnora.Common.EnumerationValue("")]
				Null = 0,
				[Jalnora.Common.EnumerationValue("normal")]
				Normal = 1,
				[Jalnora.Common.EnumerationValue("small-caps")]
				SmallCaps = 2,
			}

			/// <summary>
			/// The nine numeric weights come first because digit strings sort before letters. The
			/// keywords Bold, Bolder, Lighter and Normal follow at 10 to 13.
			/// </summary>
			public enum FontWeight_Enum
			{
				[Jalnora.Common.EnumerationValue("")]
				Null = 0,
				/// <summary>
				/// A member's integer is its position, not the weight. V_100 is 1 and V_900 is 9,
				/// so (FontWeight_Enum)400 matches no member, while the tag of V_400 is the text
				/// "400".
				/// </summary>
				[Jalnora.Common.EnumerationValue("100")]
				V_100 = 1,
				[Jalnora.Common.EnumerationValue("200")]
				V_200 = 2,
				[Jalnora.Common.EnumerationValue("300")]
				V_300 = 3,
				[Jalnora.Common.EnumerationValue("400")]
				V_400 = 4,
				[Jalnora.Common.EnumerationValue("500")]
				V_500 = 5,
				[Jalnora.Common.EnumerationValue("600")]
				V_600 = 6,
				[Jalnora.Common.EnumerationValue("700")]
				V_700 = 7,
				[Jalnora.Common.EnumerationValue("800")]
				V_800 = 8,
				[Jalnora.Common.EnumerationValue("900")]
				V_900 = 9,
				[Jalnora.Common.EnumerationValue("bold")]
				Bold = 10,
				[Jalnora.Common.EnumerationValue("bolder")]
				Bolder = 11,
				[Jalnora.Common.EnumerationValue("lighter")]
				Lighter = 12,
				/// <summary>
				/// Normal lands last at 13 only because "normal" sorts after "lighter".
				/// </summary>
				[Jalnora.Common.EnumerationValue("normal")]
				Normal = 13,
			}

			/// <summary>
			/// Active through Inactive, numbered 1 to 4 in tag order.
			/// </summary>
			public enum ImeMode_Enum
			{
				[Jalnora.Common.EnumerationValue("")]
				Null = 0,
				[Jalnora.Common.EnumerationValue("active")]
				Active = 1,
				[Jalnora.Common.EnumerationValue("auto")]
				Auto = 2,
				[Jalnora.Common.EnumerationValue("disabled")]
				Disabled = 3,
				[Jalnora.Common.EnumerationValue("inactive")]
				Inactive = 4,
			}

			/// <summary>
			/// Only two members, Null (0) and Inset (1), so this enum holds a yes-or-no choice. The
			/// row class's key constant named Inset holds the string "boxshadow_inset".
			/// </summary>
			public enum Inset_Enum
			{
				[Jalnora.Common.EnumerationValue("")]
				Null = 0,
				[Jalnora.Common.EnumerationValue("inset")]
				Inset = 1,
			}

			/// <summary>
			/// Inside is 1 and Outside is 2.
			/// </summary>
			public enum ListStylePosition_Enum
			{
				[Jalnora.Common.EnumerationValue("")]
				Null = 0,
				[Jalnora.Common.EnumerationValue("inside")]
				Inside = 1,
				[Jalnora.Common.EnumerationValue("outside")]
				Outside = 2,
			}

			/// <summary>
			/// Members run from Circle (1) to UpperRoman (8) in tag order, so None falls at 6,
			/// between LowerRoman and Square.
			/// </summary>
			public enum ListStyleType_Enum
			{
				[Jalnora.Common.EnumerationValue("")]
				Null = 0,
				[Jalnora.Common.EnumerationValue("circle")]
				Circle = 1,
				[Jalnora.Common.EnumerationValue("decimal")]
				Decimal = 2,
				[Jalnora.Common.EnumerationValue("disc")]
				Disc = 3,
				[Jalnora.Common.EnumerationValue("lower-alpha")]
				LowerAlpha = 4,
				[Jalnora.Common.EnumerationValue("lower-roman")]
				LowerRoman = 5,
				[Jalnora.Common.EnumerationValue("none")]
				None = 6,
				[Jalnora.Common.EnumerationValue("square")]
				Square = 7,
				[Jalnora.Common.EnumerationValue("upper-roman")]
				UpperRoman = 8,
			}

			/// <summary>
			/// Has PaddingBox (3) where BoxSizing_Enum has Inherit (3). The row class's
			/// MozBoxSizing_Values lists the same three non-empty strings.
			/// </summary>
			public enum MozBoxSizing_Enum
			{
				[Jalnora.Common.EnumerationValue("")]
				Null = 0,
				[Jalnora.Common.EnumerationValue("border-box")]
				BorderBox = 1,
				[Jalnora.Common.EnumerationValue("content-box")]
				ContentBox = 2,
				[Jalnora.Common.EnumerationValue("padding-box")]
				PaddingBox = 3,
			}

			/// <summary>
			/// Auto, Hidden, Scroll and Visible, numbered 1 to 4.
			/// </summary>
			public enum Overflow_Enum
			{
				[Jalnora.Common.EnumerationValue("")]
				Null = 0,
				[Jalnora.Common.EnumerationValue("auto")]
				Auto = 1,
				[Jalnora.Common.EnumerationValue("hidden")]
				Hidden = 2,
				[Jalnora.Common.EnumerationValue("scroll")]
				Scroll = 3,
				[Jalnora.Common.EnumerationValue("visible")]
				Visible = 4,
			}

			/// <summary>
			/// Fixed is 2 here but 1 in BackgroundAttachment_Enum, although both are tagged
			/// "fixed". The tag text alone does not identify a member unless the enum type is also
			/// known.
			/// </summary>
			public enum Position_Enum
			{
				[Jalnora.Common.EnumerationValue("")]
				Null = 0,
				[Jalnora.Common.EnumerationValue("absolute")]
				Absolute = 1,
				[Jalnora.Common.EnumerationValue("fixed")]
				Fixed = 2,
				[Jalnora.Common.EnumerationValue("inherit")]
				Inherit = 3,
				[Jalnora.Common.EnumerationValue("relative")]
				Relative = 4,
				[Jalnora.Common.EnumerationValue("static")]
				Static = 5,
			}

			/// <summary>
			/// Center (1) to Right (4) in alphabetical tag order.
			/// </summary>
			public enum TextAlign_Enum
			{
				[Jalnora.Common.EnumerationValue("")]
				Null = 0,
				[Jalnora.Common.EnumerationValue("center")]
				Center = 1,
				[Jalnora.Common.EnumerationValue("justify")]
				Justify = 2,
				[Jalnora.Common.EnumerationValue("left")]
				Left = 3,
				[Jalnora.Common.EnumerationValue("right")]
				Right = 4,
			}

			/// <summary>
			/// Matches TitleTextDecoration_Enum member for member, from Blink (1) to Underline (5).
			/// </summary>
			public enum TextDecoration_Enum
			{
				[Jalnora.Common.EnumerationValue("")]
				Null = 0,
				[Jalnora.Common.EnumerationValue("blink")]
				Blink = 1,
				[Jalnora.Common.EnumerationValue("line-through")]
				LineThrough = 2,
				[Jalnora.Common.EnumerationValue("none")]
				None = 3,
				[Jalnora.Common.EnumerationValue("overline")]
				Overline = 4,
				[Jalnora.Common.EnumerationValue("underline")]
				Underline = 5,
			}

			/// <summary>
			/// Clip is 1 and Ellipsis is 2.
			/// </summary>
			public enum TextOverflow_Enum
			{
				[Jalnora.Common.EnumerationValue("")]
				Null = 0,
				[Jalnora.Common.EnumerationValue("clip")]
				Clip = 1,
				[Jalnora.Common.EnumerationValue("ellipsis")]
				Ellipsis = 2,
			}

			/// <summary>
			/// Capitalize, Lowercase, None and Uppercase, numbered 1 to 4.
			/// </summary>
			public enum TextTransform_Enum
			{
				[Jalnora.Common.EnumerationValue("")]
				Null = 0,
				[Jalnora.Common.EnumerationValue("capitalize")]
				Capitalize = 1,
				[Jalnora.Common.EnumerationValue("lowercase")]
				Lowercase = 2,
				[Jalnora.Common.EnumerationValue("none")]
				None = 3,
				[Jalnora.Common.EnumerationValue("uppercase")]
				Uppercase = 4,
			}

			/// <summary>
			/// The Title enums repeat the font and text decoration sets with identical numbering.
			/// Keeping them as separate types means a value of one cannot be passed where the other
			/// is expected without a cast.
			/// </summary>
			public enum TitleFontStyle_Enum
			{
				[Jalnora.Common.EnumerationValue("")]
				Null = 0,
				[Jalnora.Common.EnumerationValue("italic")]
				Italic = 1,
				[Jalnora.Common.EnumerationValue("normal")]
				Normal = 2,
				[Jalnora.Common.EnumerationValue("oblique")]
				Oblique = 3,
			}

			/// <summary>
			/// Same two members as FontVariant_Enum, at the same integers.
			/// </summary>
			public enum TitleFontVariant_Enum
			{
				[Jalnora.Common.EnumerationValue("")]
				Null = 0,
				[Jalnora.Common.EnumerationValue("normal")]
				Normal = 1,
				[Jalnora.Common.EnumerationValue("small-caps")]
				SmallCaps = 2,
			}

			/// <summary>
			/// Same positional numbering as FontWeight_Enum. For example, V_700 is 7 and tagged
			/// "700", and Bold is 10.
			/// </summary>
			public enum TitleFontWeight_Enum
			{
				[Jalnora.Common.EnumerationValue("")]
				Null = 0,
				[Jalnora.Common.EnumerationValue("100")]
				V_100 = 1,
				[Jalnora.Common.EnumerationValue("200")]
				V_200 = 2,
				[Jalnora.Common.EnumerationValue("300")]
				V_300 = 3,
				[Jalnora.Common.EnumerationValue("400")]
				V_400 = 4,
				[Jalnora.Common.EnumerationValue("500")]
				V_500 = 5,
				[Jalnora.Common.EnumerationValue("600")]
				V_600 = 6,
				[Jalnora.Common.EnumerationValue("700")]
				V_700 = 7,
				[Jalnora.Common.EnumerationValue("800")]
				V_800 = 8,
				[Jalnora.Common.EnumerationValue("900")]
				V_900 = 9,
				[Jalnora.Common.EnumerationValue("bold")]
				Bold = 10,
				[Jalnora.Common.EnumerationValue("bolder")]
				Bolder = 11,
				[Jalnora.Common.EnumerationValue("lighter")]
				Lighter = 12,
				[Jalnora.Common.EnumerationValue("normal")]
				Normal = 13,
			}

			/// <summary>
			/// Blink (1) through Underline (5), identical to TextDecoration_Enum.
			/// </summary>
			public enum TitleTextDecoration_Enum
			{
				[Jalnora.Common.EnumerationValue("")]
				Null = 0,
				[Jalnora.Common.EnumerationValue("blink")]
				Blink = 1,
				[Jalnora.Common.EnumerationValue("line-through")]
				LineThrough = 2,
				[Jalnora.Common.EnumerationValue("none")]
				None = 3,
				[Jalnora.Common.EnumerationValue("overline")]
				Overline = 4,
				[Jalnora.Common.EnumerationValue("underline")]
				Underline = 5,
			}

			/// <summary>
			/// TextBottom (6) and TextTop (7) sort between Super and Top because "text-" comes
			/// before "top". The hyphenated tags differ from the member names.
			/// </summary>
			public enum VerticalAlign_Enum
			{
				[Jalnora.Common.EnumerationValue("")]
				Null = 0,
				[Jalnora.Common.EnumerationValue("baseline")]
				Baseline = 1,
				[Jalnora.Common.EnumerationValue("bottom")]
				Bottom = 2,
				[Jalnora.Common.EnumerationValue("middle")]
				Middle = 3,
				[Jalnora.Common.EnumerationValue("sub")]
				Sub = 4,
				[Jalnora.Common.EnumerationValue("super")]
				Super = 5,
				[Jalnora.Common.EnumerationValue("text-bottom")]
				TextBottom = 6,
				[Jalnora.Common.EnumerationValue("text-top")]
				TextTop = 7,
				[Jalnora.Common.EnumerationValue("top")]
				Top = 8,
			}

			/// <summary>
			/// Hidden is 2 here and also 2 in Overflow_Enum, but only because both lists sort that
			/// way. Inherit (3) sits between Hidden and Visible.
			/// </summary>
			public enum Visibility_Enum
			{
				[Jalnora.Common.EnumerationValue("")]
				Null = 0,
				[Jalnora.Common.EnumerationValue("collapse")]
				Collapse = 1,
				[Jalnora.Common.EnumerationValue("hidden")]
				Hidden = 2,
				[Jalnora.Common.EnumerationValue("inherit")]
				Inherit = 3,
				[Jalnora.Common.EnumerationValue("visible")]
				Visible = 4,
			}

			/// <summary>
			/// Last enum of the column class. Nowrap is tagged "nowrap", with no hyphen, unlike
			/// most multi-word tags.
			/// </summary>
			public enum WhiteSpace_Enum
			{
				[Jalnora.Common.EnumerationValue("")]
				Null = 0,
				[Jalnora.Common.EnumerationValue("normal")]
				Normal = 1,
				[Jalnora.Common.EnumerationValue("nowrap")]
				Nowrap = 2,
				[Jalnora.Common.EnumerationValue("pre")]
				Pre = 3,
			}
		}

		public partial class GridRowClassThemeStyle
		{
			/// <summary>
			/// Row style property keys, listed in alphabetical order of their strings with case
			/// ignored. That is why MozBoxSizing, whose string begins with an underscore, comes
			/// first. The keys are public const, so C# copies their text into every compiled
			/// caller; if one changes, callers must be rebuilt or they keep the old string.
			/// </summary>
			public const string MozBoxSizing = "_moz_box_sizing";
			/// <summary>
			/// Keys join words with underscores, while the value strings in the _Values classes
			/// below use hyphens. For example, the key is "background_repeat" but one of its values
			/// is "repeat-x", so the two forms must not be mixed.
			/// </summary>
			public const string BackgroundAttachment = "background_attachment";
			public const string BackgroundColor = "background_color";
			public const string BackgroundImage = "background_image";
			public const string BackgroundPosition = "background_position";
			public const string BackgroundRepeat = "background_repeat";
			public const string Blur = "blur";
			public const string BorderBottom = "border_bottom";
			public const string BorderBottomColor = "border_bottom_color";
			/// <summary>
			/// The corner keys drop Border from the member name but keep it in the string. For
			/// example, BottomLeftRadius holds "border_bottom_left_radius".
			/// </summary>
			public const string BottomLeftRadius = "border_bottom_left_radius";
			public const string BottomRightRadius = "border_bottom_right_radius";
			public const string BorderColor = "border_color";
			public const string BorderLeft = "border_left";
			public const string BorderLeftColor = "border_left_color";
			public const string BorderRadius = "border_radius";
			public const string BorderRight = "border_right";
			public const string BorderRightColor = "border_right_color";
			public const string BorderStyle = "border_style";
			public const string BorderTop = "border_top";
			public const string BorderTopColor = "border_top_color";
			public const string TopLeftRadius = "border_top_left_radius";
			public const string TopRightRadius = "border_top_right_radius";
			public const string BorderWidth = "border_width";
			public const string Bottom = "bottom";
			public const string BoxShadow = "box_shadow";
			public const string BoxSizing = "box_sizing";
			public const string Boxblur = "boxblur";
			/// <summary>
			/// Color holds the box shadow key "boxshadow_color". The key holding "color" is
			/// Forecolor, further down, and ShadowColor ("shadow_color") is a third, separate key.
			/// </summary>
			public const string Color = "boxshadow_color";
			/// <summary>
			/// Inset holds "boxshadow_inset". It shares its name with the nested Inset_Values and
			/// Inset_Enum, whose only non-empty string is "inset", and with
			/// BorderStyle_Values.Inset, which is a border style.
			/// </summary>
			public const string Inset = "boxshadow_inset";
			/// <summary>
			/// Spread ("boxspread") and Boxblur ("boxblur") have no underscore, unlike most keys. A
			/// key built from a member name by inserting underscores would therefore not match
			/// them.
			/// </summary>
			public const string Spread = "boxspread";
			public const string Clear = "clear";
			public const string Forecolor = "color";
			/// <summary>
			/// customCssProperties, ResponsiveRuleId and the four ThemeStyle keys use mixed case
			/// instead of lowercase with underscores. Under an ordinal comparison, "ThemeStyleName"
			/// and "themestylename" are different strings.
			/// </summary>
			public const string CustomProperties = "customCssProperties";
			public const string Display = "display";
			public const string Float = "float";
			public const string GridBackgroundColor = "grid_background_color";
			/// <summary>
			/// There are two similar pairs of keys. Horizontal and Vertical hold "h_boxshadow" and
			/// "v_boxshadow", while HorizontalShadow and VerticalShadow hold "h_shadow" and
			/// "v_shadow"; these are four distinct strings.
			/// </summary>
			public const string Horizontal = "h_boxshadow";
			public const string HorizontalShadow = "h_shadow";
			public const string Height = "height";
			public const string ImeMode = "ime_mode";
			public const string Left = "left";
			public const string LetterSpacing = "letter_spacing";
			public const string ListStyleImage = "list_style_image";
			public const string ListStylePosition = "list_style_position";
			public const string ListStyleType = "list_style_type";
			public const string Margin = "margin";
			public const string MarginBottom = "margin_bottom";
			public const string MarginLeft = "margin_left";
			public const string MarginRight = "margin_right";
			public const string MarginTop = "margin_top";
			public const string MaxHeight = "max_height";
			public const string MaxWidth = "max_width";
			public const string MinHeight = "min_height";
			public const string MinWidth = "min_width";
			public const string Overflow = "overflow";
			public const string Padding = "padding";
			public const string PaddingBottom = "padding_bottom";
			public const string PaddingLeft = "padding_left";
			public const string PaddingRight = "padding_right";
			public const string PaddingTop = "padding_top";
			public const string Position = "position";
			/// <summary>
			/// ResponsiveRuleId falls between position and right because the ordering ignores case.
			/// </summary>
			public const string ResponsiveRuleId = "ResponsiveRuleId";
			public const string Right = "right";
			public const string ShadowColor = "shadow_color";
			public const string TextAlign = "text_align";
			public const string TextIndent = "text_indent";
			public const string TextOverflow = "text_overflow";
			public const string TextShadow = "text_shadow";
			public const string TextTransform = "text_transform";
			/// <summary>
			/// The four ThemeStyle keys sit between text_transform and top for the same case-blind
			/// ordering.
			/// </summary>
			public const string CanRename = "ThemeStyleCanRename";
			public const string Description = "ThemeStyleDescription";
			public const string ExternalClass = "ThemeStyleExternalClass";
			public const string Name = "ThemeStyleName";
			public const string Top = "top";
			public const string Vertical = "v_boxshadow";
			public const string VerticalShadow = "v_shadow";
			public const string VerticalAlign = "vertical_align";
			public const string Visibility = "visibility";
			public const string WhiteSpace = "white_space";
			public const string Width = "width";
			public const string WordSpacing = "word_spacing";

			public partial class MozBoxSizing_Values
			{
				/// <summary>
				/// Each _Values class lists as const strings the texts that tag the enum members
				/// with the same stem. Being const, they can serve as switch case labels and
				/// attribute arguments, which non-const fields cannot.
				/// </summary>
				public const string Null = "";
				public const string BorderBox = "border-box";
				public const string ContentBox = "content-box";
				public const string PaddingBox = "padding-box";
			}
			public partial class BackgroundAttachment_Values
			{
				/// <summary>
				/// Null is the empty string, matching the tag on every enum's Null member.
				/// Comparing a string against it with == matches only an empty string, not a null
				/// reference.
				/// </summary>
				public const string Null = "";
				public const string Fixed = "fixed";
				public const string Scroll = "scroll";
			}
			public partial class BackgroundRepeat_Values
			{
				public const string Null = "";
				public const string NoRepeat = "no-repeat";
				public const string Repeat = "repeat";
				public const string RepeatX = "repeat-x";
				public const string RepeatY = "repeat-y";
			}
			public partial class BorderStyle_Values
			{
				/// <summary>
				/// The same nine non-empty strings as the BorderStyle_Enum tags, from Dashed to
				/// Solid.
				/// </summary>
				public const string Null = "";
				public const string Dashed = "dashed";
				public const string Dotted = "dotted";
				public const string Double = "double";
				public const string Groove = "groove";
				public const string Inset = "inset";
				public const string None = "none";
				public const string Outset = "outset";
				public const string Ridge = "ridge";
				public const string Solid = "solid";
			}
			public partial class BoxSizing_Values
			{
				public const string Null = "";
				public const string BorderBox = "border-box";
				public const string ContentBox = "content-box";
				public const string Inherit = "inherit";
			}
			public partial class Inset_Values
			{
				/// <summary>
				/// Only the empty string and "inset", matching the two tags of Inset_Enum.
				/// </summary>
				public const string Null = "";
				public const string Inset = "inset";
			}
			public partial class Clear_Values
			{
				public const string Null = "";
				public const string Both = "both";
				public const string Left = "left";
				public const string None = "none";
				public const string Right = "right";
			}
			public partial class Display_Values
			{
				/// <summary>
				/// Many of these strings contain hyphens, which C# identifiers cannot, so the
				/// constant names drop them; for example, TableColumnGroup holds
				/// "table-column-group".
				/// </summary>
				public const string Null = "";
				public const string Block = "block";
				public const string Inherit = "inherit";
				public const string Inline = "inline";
				public const string InlineBlock = "inline-block";
				public const string InlineTable = "inline-table";
				public const string ListItem = "list-item";
				public const string None = "none";
				public const string RunIn = "run-in";
				public const string Table = "table";
				public const string TableCaption = "table-caption";
				public const string TableCell = "table-cell";
				public const string TableColumn = "table-column";
				public const string TableColumnGroup = "table-column-group";
				public const string TableFooterGroup = "table-footer-group";
				public const string TableHeaderGroup = "table-header-group";
				public const string TableRow = "table-row";
				public const string TableRowGroup = "table-row-group";
			}
			public partial class Float_Values
			{
				public const string Null = "";
				public const string Left = "left";
				public const string None = "none";
				public const string Right = "right";
			}
			public partial class ImeMode_Values
			{
				public const string Null = "";
				public const string Active = "active";
				public const string Auto = "auto";
				public const string Disabled = "disabled";
				public const string Inactive = "inactive";
			}
			public partial class ListStylePosition_Values
			{
				public const string Null = "";
				public const string Inside = "inside";
				public const string Outside = "outside";
			}
			public partial class ListStyleType_Values
			{
				/// <summary>
				/// Eight non-empty marker strings, in the same order as the ListStyleType_Enum
				/// tags.
				/// </summary>
				public const string Null = "";
				public const string Circle = "circle";
				public const string Decimal = "decimal";
				public const string Disc = "disc";
				public const string LowerAlpha = "lower-alpha";
				public const string LowerRoman = "lower-roman";
				public const string None = "none";
				public const string Square = "square";
				public const string UpperRoman = "upper-roman";
			}
			public partial class Overflow_Values
			{
				public const string Null = "";
				public const string Auto = "auto";
				public const string Hidden = "hidden";
				public const string Scroll = "scroll";
				public const string Visible = "visible";
			}
			public partial class Position_Values
			{
				public const string Null = "";
				public const string Absolute = "absolute";
				public const string Fixed = "fixed";
				public const string Inherit = "inherit";
				public const string Relative = "relative";
				public const string Static = "static";
			}
			public partial class TextAlign_Values
			{
				public const string Null = "";
				public const string Center = "center";
				public const string Justify = "justify";
				public const string Left = "left";
				public const string Right = "right";
			}
			public partial class TextOverflow_Values
			{
				public const string Null = "";
				public const string Clip = "clip";
				public const string Ellipsis = "ellipsis";
			}
			public partial class TextTransform_Values
			{
				public const string Null = "";
				public const string Capitalize = "capitalize";
				public const string Lowercase = "lowercase";
				public const string None = "none";
				public const string Uppercase = "uppercase";
			}
			public partial class VerticalAlign_Values
			{
				/// <summary>
				/// The same strings and order as the VerticalAlign_Enum tags in the column class,
				/// from "baseline" to "top".
				/// </summary>
				public const string Null = "";
				public const string Baseline = "baseline";
				public const string Bottom = "bottom";
				public const string Middle = "middle";
				public const string Sub = "sub";
				public const string Super = "super";
				public const string TextBottom = "text-bottom";
				public const string TextTop = "text-top";
				public const string Top = "top";
			}
			public partial class Visibility_Values
			{
				public const string Null = "";
				public const string Collapse = "collapse";
				public const string Hidden = "hidden";
				public const string Inherit = "inherit";
				public const string Visible = "visible";
			}
			public partial class WhiteSpace_Values
			{
				/// <summary>
				/// Last _Values class: Normal, Nowrap and Pre, plus the empty Null.
				/// </summary>
				public const string Null = "";
				public const string Normal = "normal";
				public const string Nowrap = "nowrap";
				public const string Pre = "pre";
			}

			/// <summary>
			/// The row class declares its own enums with the same names, members, numbers and tags
			/// as those in GridColumnClassThemeStyle. They are still different types, so moving a
			/// value across needs an explicit cast, which keeps its meaning because the integers
			/// agree; for example, Solid is 9 in both BorderStyle_Enum types.
			/// </summary>
			public enum BackgroundAttachment_Enum
			{
				[Jalnora.Common.EnumerationValue("")]
				Null = 0,
				[Jalnora.Common.EnumerationValue("fixed")]
				Fixed = 1,
				[Jalnora.Common.EnumerationValue("scroll")]
				Scroll = 2,
			}

			public enum BackgroundRepeat_Enum
			{
				[Jalnora.Common.EnumerationValue("")]
				Null = 0,
				[Jalnora.Common.EnumerationValue("no-repeat")]
				NoRepeat = 1,
				[Jalnora.Common.EnumerationValue("repeat")]
				Repeat = 2,
				[Jalnora.Common.EnumerationValue("repeat-x")]
				RepeatX = 3,
				[Jalnora.Common.EnumerationValue("repeat-y")]
				RepeatY = 4,
			}

			/// <summary>
			/// Any change to this numbering must be matched in the column class's BorderStyle_Enum,
			/// or casts between the two will map to the wrong member.
			/// </summary>
			public enum BorderStyle_Enum
			{
				[Jalnora.Common.EnumerationValue("")]
				Null = 0,
				[Jalnora.Common.EnumerationValue("dashed")]
				Dashed = 1,
				[Jalnora.Common.EnumerationValue("dotted")]
				Dotted = 2,
				[Jalnora.Common.EnumerationValue("double")]
				Double = 3,
				[Jalnora.Common.EnumerationValue("groove")]
				Groove = 4,
				[Jalnora.Common.EnumerationValue("inset")]
				Inset = 5,
				[Jalnora.Common.EnumerationValue("none")]
				None = 6,
				[Jalnora.Common.EnumerationValue("outset")]
				Outset = 7,
				[Jalnora.Common.EnumerationValue("ridge")]
				Ridge = 8,
				[Jalnora.Common.EnumerationValue("solid")]
				Solid = 9,
			}

			public enum BoxSizing_Enum
			{
				[Jalnora.Common.EnumerationValue("")]
				Null = 0,
				[Jalnora.Common.EnumerationValue("border-box")]
				BorderBox = 1,
				[Jalnora.Common.EnumerationValue("content-box")]
				ContentBox = 2,
				[Jalnora.Common.EnumerationValue("inherit")]
				Inherit = 3,
			}

			public enum Clear_Enum
			{
				[Jalnora.Common.EnumerationValue("")]
				Null = 0,
				[Jalnora.Common.EnumerationValue("both")]
				Both = 1,
				[Jalnora.Common.EnumerationValue("left")]
				Left = 2,
				[Jalnora.Common.EnumerationValue("none")]
				None = 3,
				[Jalnora.Common.EnumerationValue("right")]
				Right = 4,
			}

			/// <summary>
			/// Seventeen members numbered exactly as in the column class's Display_Enum, so
			/// TableRow is 16 in both.
			/// </summary>
			public enum Display_Enum
			{
				[Jalnora.Common.EnumerationValue("")]
				Null = 0,
				[Jalnora.Common.EnumerationValue("block")]
				Block = 1,
				[Jalnora.Common.EnumerationValue("inherit")]
				Inherit = 2,
				[Jalnora.Common.EnumerationValue("inline")]
				Inline = 3,
				[Jalnora.Common.EnumerationValue("inline-block")]
				InlineBlock = 4,
				[Jalnora.Common.EnumerationValue("inline-table")]
				InlineTable = 5,
				[Jalnora.Common.EnumerationValue("list-item")]
				ListItem = 6,
				[Jalnora.Common.EnumerationValue("none")]
				None = 7,
				[Jalnora.Common.EnumerationValue("run-in")]
				RunIn = 8,
				[Jalnora.Common.EnumerationValue("table")]
				Table = 9,
				[Jalnora.Common.EnumerationValue("table-caption")]
				TableCaption = 10,
				[Jalnora.Common.EnumerationValue("table-cell")]
				TableCell = 11,
				[Jalnora.Common.EnumerationValue("table-column")]
				TableColumn = 12,
				[Jalnora.Common.EnumerationValue("table-column-group")]
				TableColumnGroup = 13,
				[Jalnora.Common.EnumerationValue("table-footer-group")]
				TableFooterGroup = 14,
				[Jalnora.Common.EnumerationValue("table-header-group")]
				TableHeaderGroup = 15,
				[Jalnora.Common.EnumerationValue("table-row")]
				TableRow = 16,
				[Jalnora.Common.EnumerationValue("table-row-group")]
				TableRowGroup = 17,
			}

			public enum Float_Enum
			{
				[Jalnora.Common.EnumerationValue("")]
				Null = 0,
				[Jalnora.Common.EnumerationValue("left")]
				Left = 1,
				[Jalnora.Common.EnumerationValue("none")]
				None = 2,
				[Jalnora.Common.EnumerationValue("right")]
				Right = 3,
			}

			/// <summary>
			/// Active through Inactive at 1 to 4, the same as in the column class.
			/// </summary>
			public enum ImeMode_Enum
			{
				[Jalnora.Common.EnumerationValue("")]
				Null = 0,
				[Jalnora.Common.EnumerationValue("active")]
				Active = 1,
				[Jalnora.Common.EnumerationValue("auto")]
				Auto = 2,
				[Jalnora.Common.EnumerationValue("disabled")]
				Disabled = 3,
				[Jalnora.Common.EnumerationValue("inactive")]
				Inactive = 4,
			}

			/// <summary>
			/// Only Null (0) and Inset (1), tagged "" and "inset". The same two strings appear in
			/// Inset_Values above, so a value can be held either as a string constant or as this
			/// enum's member.
			/// </summary>
			public enum Inset_Enum
			{
				[Jalnora.Common.EnumerationValue("")]
				Null = 0,
				[Jalnora.Common.EnumerationValue("inset")]
				Inset = 1,
			}

			/// <summary>
			/// Last enum of the row class. Inside is 1 and Outside is 2, as in the column class's
			/// ListStylePosition_Enum.
			/// </summary>
			public enum ListStylePosition_Enum
			{
				[Jalnora.Common.EnumerationValue("")]
				Null = 0,
				[Jalnora.Common.EnumerationValue("inside")]
				Inside = 1,
				[Jalnora.Common.EnumerationValue("outside")]
				Outside = 2,
			}
		}
	}
}
