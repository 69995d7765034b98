/*
 * Names theme style properties for text blocks and lists the fixed value sets those properties
 * accept, for one web-style class and one smart-device-style class, plus a few keys for themes and
 * transaction attributes. Most value sets appear twice: as a class of string constants and as an
 * enum whose members carry the same text in the EnumerationValue attribute imported here. Within
 * TextBlockClassThemeStyle and TextBlockSDClassThemeStyle, each pair that exists in both forms
 * lists the same members with the same text; for example, Display_Values.InlineBlock and
 * Display_Enum.InlineBlock both hold "inline-block". There is no logic here, only names and texts
 * that other code reads.
 */
using Jalnora.Common;

namespace CaldaTro.Common
{
	public partial class Properties
	{
		public partial class TextBlockClassThemeStyle
		{
			/// <summary>
			/// Box sizing choices as plain strings. When a value is added here, add the matching
			/// member with the same text to BoxSizing_Enum below so the two forms keep lining up.
			/// </summary>
			public class BoxSizing_Values
			{
				/// <summary>
				/// In the value sets of both style classes, Null is the empty string and comes
				/// first. In each matching enum Null is also declared first, so it has ordinal 0
				/// and is what default(T) yields.
				/// </summary>
				public const string Null = "";
				public const string BorderBox = "border-box";
				public const string ContentBox = "content-box";
				public const string Inherit = "inherit";
			}

			/// <summary>
			/// Only one real value follows Null, so a check against this set is a choice between
			/// the empty text and "inset".
			/// </summary>
			public class Inset_Values
			{
				public const string Null = "";
				public const string Inset = "inset";
			}

			/// <summary>
			/// The texts "left", "right" and "none" also appear in Float_Values. The text alone
			/// does not say which property it belongs to; only the enclosing class does.
			/// </summary>
			public class Clear_Values
			{
				public const string Null = "";
				public const string Both = "both";
				public const string Left = "left";
				public const string None = "none";
				public const string Right = "right";
			}

			/// <summary>
			/// Entries after Null are sorted by member name, ignoring case, not by text. That is
			/// why NResize ("n-resize") comes after NotAllowed ("not-allowed") even though its text
			/// would sort before "ne-resize".
			/// </summary>
			public class Cursor_Values
			{
				public const string Null = "";
				public const string Alias = "alias";
				public const string AllScroll = "all-scroll";
				public const string Auto = "auto";
				public const string Cell = "cell";
				public const string ColResize = "col-resize";
				public const string ContextMenu = "context-menu";
				public const string Copy = "copy";
				public const string Crosshair = "crosshair";
				public const string Default = "default";
				public const string EResize = "e-resize";
				public const string EwResize = "ew-resize";
				public const string Hand = "hand";
				public const string Help = "help";
				public const string Move = "move";
				public const string NeResize = "ne-resize";
				public const string NeswResize = "nesw-resize";
				public const string NoDrop = "no-drop";
				public const string None = "none";
				public const string NotAllowed = "not-allowed";
				public const string NResize = "n-resize";
				public const string NsResize = "ns-resize";
				public const string NwResize = "nw-resize";
				public const string NwseResize = "nwse-resize";
				public const string Pointer = "pointer";
				public const string Progress = "progress";
				public const string RowResize = "row-resize";
				public const string SeResize = "se-resize";
				public const string SResize = "s-resize";
				public const string SwResize = "sw-resize";
				public const string Text = "text";
				public const string VerticalText = "vertical-text";
				public const string Wait = "wait";
				public const string WResize = "w-resize";
			}

			/// <summary>
			/// Display choices. Inherit sits between Block and Inline because the list is ordered
			/// by member name.
			/// </summary>
			public class Display_Values
			{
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

			/// <summary>
			/// Same texts as the left, right and none entries of Clear_Values, but without "both".
			/// </summary>
			public class Float_Values
			{
				public const string Null = "";
				public const string Left = "left";
				public const string None = "none";
				public const string Right = "right";
			}

			/// <summary>
			/// Web font style choices. The smart-device FontStyle_Values further down has the same
			/// name but no "oblique" entry, so always qualify this class by its outer class.
			/// </summary>
			public class FontStyle_Values
			{
				public const string Null = "";
				public const string Italic = "italic";
				public const string Normal = "normal";
				public const string Oblique = "oblique";
			}

			public class FontVariant_Values
			{
				public const string Null = "";
				public const string Normal = "normal";
				public const string SmallCaps = "small-caps";
			}

			/// <summary>
			/// C# identifiers cannot start with a digit, so the numeric weights are named V_100 to
			/// V_900 while their texts stay "100" to "900". These texts are strings, so comparing
			/// them with "bold" or "normal" is a text comparison, not a numeric one.
			/// </summary>
			public class FontWeight_Values
			{
				public const string Null = "";
				public const string V_100 = "100";
				public const string V_200 = "200";
				public const string V_300 = "300";
				public const string V_400 = "400";
				public const string V_500 = "500";
				public const string V_600 = "600";
				public const string V_700 = "700";
				public const string V_800 = "800";
				public const string V_900 = "900";
				public const string Bold = "bold";
				public const string Bolder = "bolder";
				public const string Lighter = "lighter";
				public const string Normal = "normal";
			}

			/// <summary>
			/// Input method mode choices, ordered by member name after Null.
			/// </summary>
			public class ImeMode_Values
			{
				public const string Null = "";
				public const string Active = "active";
				public const string Auto = "auto";
				public const string Disabled = "disabled";
				public const string Inactive = "inactive";
			}

			/// <summary>
			/// List marker position choices: inside or outside.
			/// </summary>
			public class ListStylePosition_Values
			{
				public const string Null = "";
				public const string Inside = "inside";
				public const string Outside = "outside";
			}

			/// <summary>
			/// List marker types. Names are sorted alphabetically, so UpperRoman comes last after
			/// Square.
			/// </summary>
			public class ListStyleType_Values
			{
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

			/// <summary>
			/// Overflow choices. "hidden" and "visible" also appear in Visibility_Values, so the
			/// class decides which property a text is meant for.
			/// </summary>
			public class Overflow_Values
			{
				public const string Null = "";
				public const string Auto = "auto";
				public const string Hidden = "hidden";
				public const string Scroll = "scroll";
				public const string Visible = "visible";
			}

			/// <summary>
			/// Unlike TextAlign_Values, this set includes "inherit" alongside the concrete
			/// positioning modes.
			/// </summary>
			public class Position_Values
			{
				public const string Null = "";
				public const string Absolute = "absolute";
				public const string Fixed = "fixed";
				public const string Inherit = "inherit";
				public const string Relative = "relative";
				public const string Static = "static";
			}

			/// <summary>
			/// Text alignment choices. The enclosing class distinguishes "left" and "right" here
			/// from the same texts in Clear_Values and Float_Values.
			/// </summary>
			public class TextAlign_Values
			{
				public const string Null = "";
				public const string Center = "center";
				public const string Justify = "justify";
				public const string Left = "left";
				public const string Right = "right";
			}

			/// <summary>
			/// Text decoration choices. Each constant holds a single decoration keyword.
			/// </summary>
			public class TextDecoration_Values
			{
				public const string Null = "";
				public const string Blink = "blink";
				public const string LineThrough = "line-through";
				public const string None = "none";
				public const string Overline = "overline";
				public const string Underline = "underline";
			}

			/// <summary>
			/// Text overflow choices: clip or ellipsis.
			/// </summary>
			public class TextOverflow_Values
			{
				public const string Null = "";
				public const string Clip = "clip";
				public const string Ellipsis = "ellipsis";
			}

			/// <summary>
			/// Text case transformation choices. "none" sits between Lowercase and Uppercase
			/// because of alphabetical ordering.
			/// </summary>
			public class TextTransform_Values
			{
				public const string Null = "";
				public const string Capitalize = "capitalize";
				public const string Lowercase = "lowercase";
				public const string None = "none";
				public const string Uppercase = "uppercase";
			}

			/// <summary>
			/// Vertical alignment choices. TextBottom and TextTop are ordered by member name,
			/// before Top.
			/// </summary>
			public class VerticalAlign_Values
			{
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

			/// <summary>
			/// Visibility choices, including "collapse" and "inherit".
			/// </summary>
			public class Visibility_Values
			{
				public const string Null = "";
				public const string Collapse = "collapse";
				public const string Hidden = "hidden";
				public const string Inherit = "inherit";
				public const string Visible = "visible";
			}

			/// <summary>
			/// Whitespace handling choices: three real values after Null.
			/// </summary>
			public class WhiteSpace_Values
			{
				public const string Null = "";
				public const string Normal = "normal";
				public const string Nowrap = "nowrap";
				public const string Pre = "pre";
			}

			/// <summary>
			/// This is the first enum. Each member carries its text in an EnumerationValue
			/// attribute, and ordinals follow declaration order from 0, so Null is 0, Fixed 1 and
			/// Scroll 2. Any integer that is stored or cast depends on that order, and inserting a
			/// member ahead of others renumbers every member after it.
			/// </summary>
			public enum BackgroundAttachment_Enum
			{
				[EnumerationValue("")]
				Null,
				[EnumerationValue("fixed")]
				Fixed,
				[EnumerationValue("scroll")]
				Scroll,
			}

			/// <summary>
			/// Background repeat choices. The member names drop the hyphen, so RepeatX carries
			/// "repeat-x".
			/// </summary>
			public enum BackgroundRepeat_Enum
			{
				[EnumerationValue("")]
				Null,
				[EnumerationValue("no-repeat")]
				NoRepeat,
				[EnumerationValue("repeat")]
				Repeat,
				[EnumerationValue("repeat-x")]
				RepeatX,
				[EnumerationValue("repeat-y")]
				RepeatY,
			}

			/// <summary>
			/// "inset" here is also the only real text in Inset_Enum. Turning a text back into a
			/// member therefore needs the target enum type, not just the text.
			/// </summary>
			public enum BorderStyle_Enum
			{
				[EnumerationValue("")]
				Null,
				[EnumerationValue("dashed")]
				Dashed,
				[EnumerationValue("dotted")]
				Dotted,
				[EnumerationValue("double")]
				Double,
				[EnumerationValue("groove")]
				Groove,
				[EnumerationValue("inset")]
				Inset,
				[EnumerationValue("none")]
				None,
				[EnumerationValue("outset")]
				Outset,
				[EnumerationValue("ridge")]
				Ridge,
				[EnumerationValue("solid")]
				Solid,
			}

			/// <summary>
			/// Same members and texts as BoxSizing_Values, in the same order: Null is 0, BorderBox
			/// 1, ContentBox 2, Inherit 3.
			/// </summary>
			public enum BoxSizing_Enum
			{
				[EnumerationValue("")]
				Null,
				[EnumerationValue("border-box")]
				BorderBox,
				[EnumerationValue("content-box")]
				ContentBox,
				[EnumerationValue("inherit")]
				Inherit,
			}

			/// <summary>
			/// Mirrors Clear_Values. Both is 1 and Right is 4.
			/// </summary>
			public enum Clear_Enum
			{
				[EnumerationValue("")]
				Null,
				[EnumerationValue("both")]
				Both,
				[EnumerationValue("left")]
				Left,
				[EnumerationValue("none")]
				None,
				[EnumerationValue("right")]
				Right,
			}

			/// <summary>
			/// Ordinals follow the name-sorted order, so Pointer is 24 (Null 0, Alias 1, up to
			/// NwseResize 23). Adding a cursor anywhere but the end shifts every later number.
			/// </summary>
			public enum Cursor_Enum
			{
				[EnumerationValue("")]
				Null,
				[EnumerationValue("alias")]
				Alias,
				[EnumerationValue("all-scroll")]
				AllScroll,
				[EnumerationValue("auto")]
				Auto,
				[EnumerationValue("cell")]
				Cell,
				[EnumerationValue("col-resize")]
				ColResize,
				[EnumerationValue("context-menu")]
				ContextMenu,
				[EnumerationValue("copy")]
				Copy,
				[EnumerationValue("crosshair")]
				Crosshair,
				[EnumerationValue("default")]
				Default,
				[EnumerationValue("e-resize")]
				EResize,
				[EnumerationValue("ew-resize")]
				EwResize,
				[EnumerationValue("hand")]
				Hand,
				[EnumerationValue("help")]
				Help,
				[EnumerationValue("move")]
				Move,
				[EnumerationValue("ne-resize")]
				NeResize,
				[EnumerationValue("nesw-resize")]
				NeswResize,
				[EnumerationValue("no-drop")]
				NoDrop,
				[EnumerationValue("none")]
				None,
				[EnumerationValue("not-allowed")]
				NotAllowed,
				[EnumerationValue("n-resize")]
				NResize,
				[EnumerationValue("ns-resize")]
				NsResize,
				[EnumerationValue("nw-resize")]
				NwResize,
				[EnumerationValue("nwse-resize")]
				NwseResize,
				[EnumerationValue("pointer")]
				Pointer,
				[EnumerationValue("progress")]
				Progress,
				[EnumerationValue("row-resize")]
				RowResize,
				[EnumerationValue("se-resize")]
				SeResize,
				[EnumerationValue("s-resize")]
				SResize,
				[EnumerationValue("sw-resize")]
				SwResize,
				[EnumerationValue("text")]
				Text,
				[EnumerationValue("vertical-text")]
				VerticalText,
				[EnumerationValue("wait")]
				Wait,
				[EnumerationValue("w-resize")]
				WResize,
			}

			/// <summary>
			/// Mirrors Display_Values, 18 members including Null. TableRowGroup is last, at ordinal
			/// 17.
			/// </summary>
			public enum Display_Enum
			{
				[EnumerationValue("")]
				Null,
				[EnumerationValue("block")]
				Block,
				[EnumerationValue("inherit")]
				Inherit,
				[EnumerationValue("inline")]
				Inline,
				[EnumerationValue("inline-block")]
				InlineBlock,
				[EnumerationValue("inline-table")]
				InlineTable,
				[EnumerationValue("list-item")]
				ListItem,
				[EnumerationValue("none")]
				None,
				[EnumerationValue("run-in")]
				RunIn,
				[EnumerationValue("table")]
				Table,
				[EnumerationValue("table-caption")]
				TableCaption,
				[EnumerationValue("table-cell")]
				TableCell,
				[EnumerationValue("table-column")]
				TableColumn,
				[EnumerationValue("table-column-group")]
				TableColumnGroup,
				[EnumerationValue("table-footer-group")]
				TableFooterGroup,
				[EnumerationValue("table-header-group")]
				TableHeaderGroup,
				[EnumerationValue("table-row")]
				TableRow,
				[EnumerationValue("table-row-group")]
				TableRowGroup,
			}

			/// <summary>
			/// Mirrors Float_Values: Left 1, None 2, Right 3.
			/// </summary>
			public enum Float_Enum
			{
				[EnumerationValue("")]
				Null,
				[EnumerationValue("left")]
				Left,
				[EnumerationValue("none")]
				None,
				[EnumerationValue("right")]
				Right,
			}

			/// <summary>
			/// Web font style enum with three real members. The smart-device FontStyle_Enum of the
			/// same name has only two.
			/// </summary>
			public enum FontStyle_Enum
			{
				[EnumerationValue("")]
				Null,
				[EnumerationValue("italic")]
				Italic,
				[EnumerationValue("normal")]
				Normal,
				[EnumerationValue("oblique")]
				Oblique,
			}

			/// <summary>
			/// Font variant choices: normal or small-caps.
			/// </summary>
			public enum FontVariant_Enum
			{
				[EnumerationValue("")]
				Null,
				[EnumerationValue("normal")]
				Normal,
				[EnumerationValue("small-caps")]
				SmallCaps,
			}

			/// <summary>
			/// V_100 through V_900 take ordinals 1 to 9, then Bold 10, Bolder 11, Lighter 12 and
			/// Normal 13. So (int)FontWeight_Enum.V_400 is 4, not 400; the weight number exists
			/// only in the attribute text.
			/// </summary>
			public enum FontWeight_Enum
			{
				[EnumerationValue("")]
				Null,
				[EnumerationValue("100")]
				V_100,
				[EnumerationValue("200")]
				V_200,
				[EnumerationValue("300")]
				V_300,
				[EnumerationValue("400")]
				V_400,
				[EnumerationValue("500")]
				V_500,
				[EnumerationValue("600")]
				V_600,
				[EnumerationValue("700")]
				V_700,
				[EnumerationValue("800")]
				V_800,
				[EnumerationValue("900")]
				V_900,
				[EnumerationValue("bold")]
				Bold,
				[EnumerationValue("bolder")]
				Bolder,
				[EnumerationValue("lighter")]
				Lighter,
				[EnumerationValue("normal")]
				Normal,
			}

			/// <summary>
			/// Mirrors ImeMode_Values: Active 1, Auto 2, Disabled 3, Inactive 4.
			/// </summary>
			public enum ImeMode_Enum
			{
				[EnumerationValue("")]
				Null,
				[EnumerationValue("active")]
				Active,
				[EnumerationValue("auto")]
				Auto,
				[EnumerationValue("disabled")]
				Disabled,
				[EnumerationValue("inactive")]
				Inactive,
			}

			/// <summary>
			/// Two members only: Null at 0 and Inset at 1.
			/// </summary>
			public enum Inset_Enum
			{
				[EnumerationValue("")]
				Null,
				[EnumerationValue("inset")]
				Inset,
			}

			/// <summary>
			/// List marker position enum: Inside 1, Outside 2.
			/// </summary>
			public enum ListStylePosition_Enum
			{
				[EnumerationValue("")]
				Null,
				[EnumerationValue("inside")]
				Inside,
				[EnumerationValue("outside")]
				Outside,
			}

			/// <summary>
			/// Mirrors ListStyleType_Values. UpperRoman is last, at ordinal 8.
			/// </summary>
			public enum ListStyleType_Enum
			{
				[EnumerationValue("")]
				Null,
				[EnumerationValue("circle")]
				Circle,
				[EnumerationValue("decimal")]
				Decimal,
				[EnumerationValue("disc")]
				Disc,
				[EnumerationValue("lower-alpha")]
				LowerAlpha,
				[EnumerationValue("lower-roman")]
				LowerRoman,
				[EnumerationValue("none")]
				None,
				[EnumerationValue("square")]
				Square,
				[EnumerationValue("upper-roman")]
				UpperRoman,
			}

			/// <summary>
			/// Shares BorderBox and ContentBox with BoxSizing_Enum but has PaddingBox in place of
			/// Inherit. Ordinals 1 and 2 mean the same box model in both enums, while ordinal 3
			/// does not.
			/// </summary>
			public enum MozBoxSizing_Enum
			{
				[EnumerationValue("")]
				Null,
				[EnumerationValue("border-box")]
				BorderBox,
				[EnumerationValue("content-box")]
				ContentBox,
				[EnumerationValue("padding-box")]
				PaddingBox,
			}

			/// <summary>
			/// Mirrors Overflow_Values: Auto 1, Hidden 2, Scroll 3, Visible 4.
			/// </summary>
			public enum Overflow_Enum
			{
				[EnumerationValue("")]
				Null,
				[EnumerationValue("auto")]
				Auto,
				[EnumerationValue("hidden")]
				Hidden,
				[EnumerationValue("scroll")]
				Scroll,
				[EnumerationValue("visible")]
				Visible,
			}

			/// <summary>
			/// Mirrors Position_Values. Inherit sits at ordinal 3, between Fixed and Relative.
			/// </summary>
			public enum Position_Enum
			{
				[EnumerationValue("")]
				Null,
				[EnumerationValue("absolute")]
				Absolute,
				[EnumerationValue("fixed")]
				Fixed,
				[EnumerationValue("inherit")]
				Inherit,
				[EnumerationValue("relative")]
				Relative,
				[EnumerationValue("static")]
				Static,
			}

			/// <summary>
			/// Text alignment enum: Center 1, Justify 2, Left 3, Right 4.
			/// </summary>
			public enum TextAlign_Enum
			{
				[EnumerationValue("")]
				Null,
				[EnumerationValue("center")]
				Center,
				[EnumerationValue("justify")]
				Justify,
				[EnumerationValue("left")]
				Left,
				[EnumerationValue("right")]
				Right,
			}

			/// <summary>
			/// Text decoration enum. LineThrough carries "line-through" with the hyphen kept in the
			/// text.
			/// </summary>
			public enum TextDecoration_Enum
			{
				[EnumerationValue("")]
				Null,
				[EnumerationValue("blink")]
				Blink,
				[EnumerationValue("line-through")]
				LineThrough,
				[EnumerationValue("none")]
				None,
				[EnumerationValue("overline")]
				Overline,
				[EnumerationValue("underline")]
				Underline,
			}

			/// <summary>
			/// Text overflow enum: Clip 1, Ellipsis 2.
			/// </summary>
			public enum TextOverflow_Enum
			{
				[EnumerationValue("")]
				Null,
				[EnumerationValue("clip")]
				Clip,
				[EnumerationValue("ellipsis")]
				Ellipsis,
			}

			/// <summary>
			/// Text case enum: Capitalize 1, Lowercase 2, None 3, Uppercase 4.
			/// </summary>
			public enum TextTransform_Enum
			{
				[EnumerationValue("")]
				Null,
				[EnumerationValue("capitalize")]
				Capitalize,
				[EnumerationValue("lowercase")]
				Lowercase,
				[EnumerationValue("none")]
				None,
				[EnumerationValue("uppercase")]
				Uppercase,
			}

			/// <summary>
			/// Vertical alignment enum with eight real members. Top is last, at ordinal 8.
			/// </summary>
			public enum VerticalAlign_Enum
			{
				[EnumerationValue("")]
				Null,
				[EnumerationValue("baseline")]
				Baseline,
				[EnumerationValue("bottom")]
				Bottom,
				[EnumerationValue("middle")]
				Middle,
				[EnumerationValue("sub")]
				Sub,
				[EnumerationValue("super")]
				Super,
				[EnumerationValue("text-bottom")]
				TextBottom,
				[EnumerationValue("text-top")]
				TextTop,
				[EnumerationValue("top")]
				Top,
			}

			/// <summary>
			/// Visibility enum: Collapse 1, Hidden 2, Inherit 3, Visible 4.
			/// </summary>
			public enum Visibility_Enum
			{
				[EnumerationValue("")]
				Null,
				[EnumerationValue("collapse")]
				Collapse,
				[EnumerationValue("hidden")]
				Hidden,
				[EnumerationValue("inherit")]
				Inherit,
				[EnumerationValue("visible")]
				Visible,
			}

			/// <summary>
			/// This is the last enum of the web class. Nowrap carries "nowrap" with no hyphen,
			/// matching WhiteSpace_Values.
			/// </summary>
			public enum WhiteSpace_Enum
			{
				[EnumerationValue("")]
				Null,
				[EnumerationValue("normal")]
				Normal,
				[EnumerationValue("nowrap")]
				Nowrap,
				[EnumerationValue("pre")]
				Pre,
			}
		}

		/// <summary>
		/// The constants at the top of this class are property keys, not values, so their text is
		/// the name under which each property is stored and looked up. Texts follow several
		/// patterns ("sd_" prefix, plain words, PascalCase). Renaming a constant changes nothing
		/// for stored data, but editing its text changes the key itself.
		/// </summary>
		public class TextBlockSDClassThemeStyle
		{
			public const string BackgroundColor = "background_color";
			public const string BackgroundImage = "background_image";
			/// <summary>
			/// The constant is named Forecolor, but the key text is "color". When tracing stored
			/// data, search by text rather than by constant name.
			/// </summary>
			public const string Forecolor = "color";
			public const string CustomProperties = "customCssProperties";
			public const string HighlightedBackgroundColor = "highlighted_background_color";
			public const string HighlightedForecolor = "highlighted_color";
			public const string ResponsiveRuleId = "ResponsiveRuleId";
			/// <summary>
			/// The border, font, margin and padding keys all use the "sd_" prefix. The shorthand
			/// Margin and Padding keys sit beside separate per-side keys.
			/// </summary>
			public const string BorderColor = "sd_border_color";
			public const string BorderRadius = "sd_border_radius";
			public const string BorderStyle = "sd_border_style";
			public const string BorderWidth = "sd_border_width";
			public const string Font = "sd_font";
			public const string FontCategory = "sd_font_category";
			public const string FontFamily = "sd_font_family";
			public const string FontSize = "sd_font_size";
			public const string FontStyle = "sd_font_style";
			public const string FontWeight = "sd_font_weight";
			/// <summary>
			/// The name says HighlightedBackgroundImage, but the key text is
			/// "sd_highlighted_image". It is unlike HighlightedBackgroundColor, which has no
			/// prefix.
			/// </summary>
			public const string HighlightedBackgroundImage = "sd_highlighted_image";
			public const string Margin = "sd_margin";
			public const string MarginBottom = "sd_margin_bottom";
			public const string MarginLeft = "sd_margin_left";
			public const string MarginRight = "sd_margin_right";
			public const string MarginTop = "sd_margin_top";
			public const string Padding = "sd_padding";
			public const string PaddingBottom = "sd_padding_bottom";
			public const string PaddingLeft = "sd_padding_left";
			public const string PaddingRight = "sd_padding_right";
			public const string PaddingTop = "sd_padding_top";
			/// <summary>
			/// The four drag keys name class references, and their texts do not match the constant
			/// names, so any lookup in stored data must use the texts exactly as written here.
			/// </summary>
			public const string AcceptDrag = "SDAccetpDragClassReference";
			public const string DragOver = "SDDragOverClassReference";
			public const string NoAcceptDrag = "SDNoAccetpDragClassReference";
			public const string StartDraggingClass = "SDStartDraggingClassReference";
			/// <summary>
			/// The remaining keys start with "Theme" and cover animation, renaming, description,
			/// name and transformation reference.
			/// </summary>
			public const string Animated = "ThemeAnimated";
			public const string CanRename = "ThemeStyleCanRename";
			public const string Description = "ThemeStyleDescription";
			public const string Name = "ThemeStyleName";
			public const string Transformation = "ThemeTransformationReference";

			/// <summary>
			/// Smart-device border styles are a smaller set than
			/// TextBlockClassThemeStyle.BorderStyle_Enum: there is no groove, inset, outset or
			/// ridge, so those texts have no constant here.
			/// </summary>
			public class BorderStyle_Values
			{
				public const string Null = "";
				public const string Dashed = "dashed";
				public const string Dotted = "dotted";
				public const string Double = "double";
				public const string None = "none";
				public const string Solid = "solid";
			}

			/// <summary>
			/// Text category choices for smart-device fonts. Caption1 and Caption2 keep the digit
			/// in both name and text.
			/// </summary>
			public class FontCategory_Values
			{
				public const string Null = "";
				public const string Body = "body";
				public const string Caption1 = "caption1";
				public const string Caption2 = "caption2";
				public const string Footnote = "footnote";
				public const string Headline = "headline";
				public const string Subheadline = "subheadline";
			}

			/// <summary>
			/// Only italic and normal. A web style value of "oblique" has no match in this set.
			/// </summary>
			public class FontStyle_Values
			{
				public const string Null = "";
				public const string Italic = "italic";
				public const string Normal = "normal";
			}

			/// <summary>
			/// Only bold and normal. Numeric weights from the web class's FontWeight_Values are not
			/// part of this set.
			/// </summary>
			public class FontWeight_Values
			{
				public const string Null = "";
				public const string Bold = "bold";
				public const string Normal = "normal";
			}

			/// <summary>
			/// Mirrors the smart-device BorderStyle_Values, so None is 4 and Solid is 5. These
			/// ordinals differ from the web BorderStyle_Enum, where None is 6 and Solid is 9.
			/// </summary>
			public enum BorderStyle_Enum
			{
				[EnumerationValue("")]
				Null,
				[EnumerationValue("dashed")]
				Dashed,
				[EnumerationValue("dotted")]
				Dotted,
				[EnumerationValue("double")]
				Double,
				[EnumerationValue("none")]
				None,
				[EnumerationValue("solid")]
				Solid,
			}

			/// <summary>
			/// Mirrors FontCategory_Values: Body 1 through Subheadline 6.
			/// </summary>
			public enum FontCategory_Enum
			{
				[EnumerationValue("")]
				Null,
				[EnumerationValue("body")]
				Body,
				[EnumerationValue("caption1")]
				Caption1,
				[EnumerationValue("caption2")]
				Caption2,
				[EnumerationValue("footnote")]
				Footnote,
				[EnumerationValue("headline")]
				Headline,
				[EnumerationValue("subheadline")]
				Subheadline,
			}

			/// <summary>
			/// Smart-device font style enum: Italic 1, Normal 2. In the web FontStyle_Enum, Normal
			/// is also 2, but Oblique adds a third value.
			/// </summary>
			public enum FontStyle_Enum
			{
				[EnumerationValue("")]
				Null,
				[EnumerationValue("italic")]
				Italic,
				[EnumerationValue("normal")]
				Normal,
			}

			/// <summary>
			/// Smart-device weight enum: Bold 1, Normal 2. In the web FontWeight_Enum, ordinals 1
			/// and 2 are V_100 and V_200, so numbers cannot be carried across the two.
			/// </summary>
			public enum FontWeight_Enum
			{
				[EnumerationValue("")]
				Null,
				[EnumerationValue("bold")]
				Bold,
				[EnumerationValue("normal")]
				Normal,
			}
		}

		/// <summary>
		/// Keys for properties of a theme as a whole. Description and Name use plain texts, while
		/// the other two carry a "Theme" prefix.
		/// </summary>
		public class Theme
		{
			public const string Description = "Description";
			public const string Name = "Name";
			public const string TemplateName = "ThemeTemplateName";
			public const string Type = "ThemeType";

			/// <summary>
			/// Unlike the style value sets, there is no Null entry, and the texts are identifiers
			/// rather than CSS words.
			/// </summary>
			public class Type_Values
			{
				public const string Smartdevice = "idSD";
				public const string Web = "idWeb";
			}

			/// <summary>
			/// There is no Null member, so Smartdevice is declared first, has ordinal 0 and is what
			/// default(Type_Enum) yields. Bootstrap, with text "idBootstrap", is a third member
			/// whose text appears only on this attribute and not among the Type_Values constants.
			/// </summary>
			public enum Type_Enum
			{
				[EnumerationValue("idSD")]
				Smartdevice,
				[EnumerationValue("idWeb")]
				Web,
				[EnumerationValue("idBootstrap")]
				Bootstrap,
			}
		}

		/// <summary>
		/// The constant is named ShowInDefaultForms, but the key text is "IncludeInForms". Code
		/// that reads stored attributes needs the text, not the constant's name.
		/// </summary>
		public class TransactionAttribute
		{
			public const string ShowInDefaultForms = "IncludeInForms";
		}
	}
}
