/*
 * Defines the string keys under which table-class theme style properties are named, together with
 * the allowed values of the enumerated properties. These values come in two matching forms: nested
 * classes of string constants, and enums whose members each carry their string through the
 * EnumerationValue attribute. Everything here is a const or an enum, so there is no runtime state
 * and no call order to respect. A caller pairs a key constant with either a _Values string or the
 * attribute string of an enum member. In every value set and every enum, the first entry is an
 * empty-string Null that stands for "no value chosen".
 */
using Jalnora.Common;

namespace CaldaTro.Common
{
    public partial class Properties
    {
		#region StyleProperties

		public partial class TableClassThemeStyle
		{	
			/// <summary>
			/// The first four keys use a PascalCase "ThemeStyle" prefix, while the style keys below
			/// mostly use snake_case, so the two groups cannot be told apart or derived from one
			/// another by a naming rule. Because these are const fields, their strings are compiled
			/// into every assembly that uses them, so changing a string value only takes effect in
			/// consumers after they are rebuilt.
			/// </summary>
			public const string CanRename = "ThemeStyleCanRename";
			public const string Description = "ThemeStyleDescription";
			public const string ExternalClass = "ThemeStyleExternalClass";
			public const string Name = "ThemeStyleName";
			/// <summary>
			/// The constant name and the key string do not always match: BottomLeftRadius maps to
			/// "border_bottom_left_radius". Renaming a constant leaves the key untouched, but
			/// editing the string changes the key that is looked up.
			/// </summary>
			public const string BorderBottomColor = "border_bottom_color";
			public const string BottomLeftRadius = "border_bottom_left_radius";
			public const string BottomRightRadius = "border_bottom_right_radius";
			public const string BorderColor = "border_color";
			public const string BorderLeftColor = "border_left_color";
			public const string BorderRadius = "border_radius";
			public const string BorderRightColor = "border_right_color";
			public const string BorderStyle = "border_style";
			public const string BorderTopColor = "border_top_color";
			/// <summary>
			/// TopLeftRadius and TopRightRadius follow the same pattern as the bottom pair: the C#
			/// name drops the "Border" prefix, but the key keeps "border_".
			/// </summary>
			public const string TopLeftRadius = "border_top_left_radius";
			public const string TopRightRadius = "border_top_right_radius";
			public const string BorderWidth = "border_width";
			public const string BoxShadow = "box_shadow";
			/// <summary>
			/// Color holds the box-shadow colour key "boxshadow_color", which is a different key
			/// from ShadowColor ("shadow_color") further down, so the two names cannot be swapped.
			/// </summary>
			public const string Color = "boxshadow_color";
			public const string Inset = "boxshadow_inset";
			/// <summary>
			/// Two sets of shadow-offset keys exist side by side. HorizontalShadow/VerticalShadow
			/// map to "h_shadow"/"v_shadow", and Horizontal/Vertical map to
			/// "h_boxshadow"/"v_boxshadow". Each constant resolves to its own key.
			/// </summary>
			public const string HorizontalShadow = "h_shadow";
			public const string VerticalShadow = "v_shadow";
			public const string Boxblur = "boxblur";
			public const string Spread = "boxspread";
			/// <summary>
			/// The font keys carry a "lines_" prefix in their strings that the constant names lack,
			/// for example FontFamily is "lines_font_family". The same holds for FontStyle,
			/// FontVariant, FontWeight and TextDecoration below.
			/// </summary>
			public const string FontFamily = "lines_font_family";
			public const string FontSize = "lines_font_size";
			public const string Height = "height";
			public const string Horizontal = "h_boxshadow";
			public const string ShadowColor = "shadow_color";
			public const string Vertical = "v_boxshadow";
			public const string BackgroundColor = "background_color";
			public const string BackgroundImage = "background_image";
			public const string BackgroundPosition = "background_position";
			public const string Blur = "blur";
			public const string Bottom = "bottom";
			public const string Display = "display";
			public const string Left = "left";
			public const string LinesColor = "lines_color";
			public const string LinesFont = "lines_font";
			public const string Margin = "margin";
			public const string MarginBottom = "margin_bottom";
			public const string MarginLeft = "margin_left";
			public const string MarginRight = "margin_right";
			public const string MarginTop = "margin_top";
			public const string Padding = "padding";
			public const string PaddingBottom = "padding_bottom";
			public const string PaddingLeft = "padding_left";
			public const string PaddingRight = "padding_right";
			public const string PaddingTop = "padding_top";
			public const string Position = "position";
			public const string Right = "right";
			public const string Top = "top";
			public const string VerticalAlign = "vertical_align";
			public const string Visibility = "visibility";
			public const string Width = "width";
			public const string ZIndex = "z_index";
			public const string MaxWidth = "max_width";
			public const string MinWidth = "min_width";
			public const string MaxHeight = "max_height";
			public const string MinHeight = "min_height";
			public const string ListStyleImage = "list_style_image";
			public const string ListStylePosition = "list_style_position";
			public const string ListStyleType = "list_style_type";
			public const string Cursor = "cursor";
			public const string ImeMode = "ime_mode";
			public const string FontStyle = "lines_font_style";
			public const string FontVariant = "lines_font_variant";
			public const string FontWeight = "lines_font_weight";
			public const string LetterSpacing = "letter_spacing";
			public const string WordSpacing = "word_spacing";
			public const string Clear = "clear";
			public const string BackgroundAttachment = "background_attachment";
			public const string BoxSizing = "box_sizing";
			public const string Float = "float";
			/// <summary>
			/// The key begins with an underscore ("_moz_box_sizing"), unlike the plain "box_sizing"
			/// key. The two keys are distinct, and each has its own value set further down:
			/// MozBoxSizing_Values and BoxSizing_Values.
			/// </summary>
			public const string MozBoxSizing = "_moz_box_sizing";
			public const string Overflow = "overflow";
			public const string TextAlign = "text_align";
			public const string TextDecoration = "lines_text_decoration";
			public const string TextIndent = "text_indent";
			public const string TextOverflow = "text_overflow";
			public const string TextShadow = "text_shadow";
			public const string TextTransform = "text_transform";
			public const string WhiteSpace = "white_space";
			public const string BackgroundRepeat = "background_repeat";
			/// <summary>
			/// This key is camelCase ("customCssProperties"), and ResponsiveRuleId is PascalCase.
			/// Neither follows the snake_case pattern of the surrounding style keys.
			/// </summary>
			public const string CustomProperties = "customCssProperties";
			public const string ResponsiveRuleId = "ResponsiveRuleId";

			/// <summary>
			/// The per-side border keys ("border_left" and so on) sit apart from the per-side
			/// colour keys such as "border_left_color". Each string is a separate key.
			/// </summary>
			public const string BorderLeft = "border_left";
			public const string BorderRight = "border_right";
			public const string BorderBottom = "border_bottom";
			public const string BorderTop = "border_top";

			/// <summary>
			/// Each nested _Values class lists the string values accepted for one property key.
			/// MozBoxSizing_Values offers "padding-box", which BoxSizing_Values does not, and
			/// BoxSizing_Values offers "inherit", which this set does not.
			/// </summary>
			public class MozBoxSizing_Values
			{
				/// <summary>
				/// Null is the empty string here and in every other _Values class. It is the value
				/// that means nothing has been selected.
				/// </summary>
				public const string Null = "";
				public const string BorderBox = "border-box";
				public const string ContentBox = "content-box";
				public const string PaddingBox = "padding-box";
			}

			public class BackgroundAttachment_Values
			{
				public const string Null = "";
				public const string Fixed = "fixed";
				public const string Scroll = "scroll";
			}

			public class BackgroundRepeat_Values
			{
				public const string Null = "";
				public const string NoRepeat = "no-repeat";
				public const string Repeat = "repeat";
				public const string RepeatX = "repeat-x";
				public const string RepeatY = "repeat-y";
			}

			/// <summary>
			/// The border style set contains its own "inset" entry. It has the same string as
			/// Inset_Values.Inset but belongs to a different property.
			/// </summary>
			public class BorderStyle_Values
			{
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

			/// <summary>
			/// These values go with the BoxSizing key ("box_sizing"), not with MozBoxSizing.
			/// </summary>
			public class BoxSizing_Values
			{
				public const string Null = "";
				public const string BorderBox = "border-box";
				public const string ContentBox = "content-box";
				public const string Inherit = "inherit";
			}

			/// <summary>
			/// The box-shadow inset property has only two states: the empty Null or "inset". In
			/// effect it acts as an on/off flag stored as a string.
			/// </summary>
			public class Inset_Values
			{
				public const string Null = "";
				public const string Inset = "inset";
			}

			public class Clear_Values
			{
				public const string Null = "";
				public const string Both = "both";
				public const string Left = "left";
				public const string None = "none";
				public const string Right = "right";
			}

			/// <summary>
			/// This set matches Cursor_Enum in TabClassThemeStyle string for string, so a value
			/// picked from either form gives the same text.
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
			/// These strings are the same as those in Display_Enum, in the same order.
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

			public class Float_Values
			{
				public const string Null = "";
				public const string Left = "left";
				public const string None = "none";
				public const string Right = "right";
			}

			public class ImeMode_Values
			{
				public const string Null = "";
				public const string Active = "active";
				public const string Auto = "auto";
				public const string Disabled = "disabled";
				public const string Inactive = "inactive";
			}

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
			/// Numeric weights are stored as strings, so "100" is compared as text and not as a
			/// number. The keyword weights "bold", "bolder", "lighter" and "normal" sit alongside
			/// them.
			/// </summary>
			public class FontWeight_Values
			{
				public const string Null = "";
				/// <summary>
				/// The V_ prefix exists because a C# identifier cannot start with a digit. The
				/// string itself is the bare number.
				/// </summary>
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

			public class TextDecoration_Values
			{
				public const string Null = "";
				public const string Blink = "blink";
				public const string LineThrough = "line-through";
				public const string None = "none";
				public const string Overline = "overline";
				public const string Underline = "underline";
			}

			public class ListStylePosition_Values
			{
				public const string Null = "";
				public const string Inside = "inside";
				public const string Outside = "outside";
			}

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

			public class Overflow_Values
			{
				public const string Null = "";
				public const string Auto = "auto";
				public const string Hidden = "hidden";
				public const string Scroll = "scroll";
				public const string Visible = "visible";
			}

			public class Position_Values
			{
				public const string Null = "";
				public const string Absolute = "absolute";
				public const string Fixed = "fixed";
				public const string Inherit = "inherit";
				public const string Relative = "relative";
				public const string Static = "static";
			}

			public class TextAlign_Values
			{
				public const string Null = "";
				public const string Center = "center";
				public const string Justify = "justify";
				public const string Left = "left";
				public const string Right = "right";
			}

			public class TextOverflow_Values
			{
				public const string Null = "";
				public const string Clip = "clip";
				public const string Ellipsis = "ellipsis";
			}

			public class TextTransform_Values
			{
				public const string Null = "";
				public const string Capitalize = "capitalize";
				public const string Lowercase = "lowercase";
				public const string None = "none";
				public const string Uppercase = "uppercase";
			}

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

			public class Visibility_Values
			{
				public const string Null = "";
				public const string Collapse = "collapse";
				public const string Hidden = "hidden";
				public const string Inherit = "inherit";
				public const string Visible = "visible";
			}

			public class WhiteSpace_Values
			{
				public const string Null = "";
				public const string Normal = "normal";
				public const string Nowrap = "nowrap";
				public const string Pre = "pre";
			}

			/// <summary>
			/// Enum counterparts of the value classes follow. Each member carries, in its
			/// EnumerationValue attribute, the same string as the matching _Values constant, for
			/// example BackgroundAttachment_Enum.Fixed carries "fixed", like
			/// BackgroundAttachment_Values.Fixed.
			/// </summary>
			public enum BackgroundAttachment_Enum
			{
				/// <summary>
				/// Null is declared first and has no explicit number, so its underlying value is 0.
				/// That makes default(BackgroundAttachment_Enum) equal to Null. The same holds for
				/// every enum here, and only as long as Null stays first. Reordering members would
				/// change their underlying integers.
				/// </summary>
				[EnumerationValue("")]	Null,
				[EnumerationValue("fixed")]	Fixed,
				[EnumerationValue("scroll")]	Scroll,
			}
			public enum BackgroundRepeat_Enum
			{
				[EnumerationValue("")]	Null,
				[EnumerationValue("no-repeat")]	NoRepeat,
				[EnumerationValue("repeat")]	Repeat,
				[EnumerationValue("repeat-x")]	RepeatX,
				[EnumerationValue("repeat-y")]	RepeatY,
			}
			public enum BorderStyle_Enum
			{
				[EnumerationValue("")]	Null,
				[EnumerationValue("dashed")]	Dashed,
				[EnumerationValue("dotted")]	Dotted,
				[EnumerationValue("double")]	Double,
				[EnumerationValue("groove")]	Groove,
				[EnumerationValue("inset")]	Inset,
				[EnumerationValue("none")]	None,
				[EnumerationValue("outset")]	Outset,
				[EnumerationValue("ridge")]	Ridge,
				[EnumerationValue("solid")]	Solid,
			}
			public enum BoxSizing_Enum
			{
				[EnumerationValue("")]	Null,
				[EnumerationValue("border-box")]	BorderBox,
				[EnumerationValue("content-box")]	ContentBox,
				[EnumerationValue("inherit")]	Inherit,
			}
			/// <summary>
			/// This Clear_Enum and the one in TabClassThemeStyle list the same members and strings,
			/// but they are separate types. A value of one cannot be assigned to the other without
			/// a cast.
			/// </summary>
			public enum Clear_Enum
			{
				[EnumerationValue("")]	Null,
				[EnumerationValue("both")]	Both,
				[EnumerationValue("left")]	Left,
				[EnumerationValue("none")]	None,
				[EnumerationValue("right")]	Right,
			}
		}

		public partial class TabClassThemeStyle
		{
			/// <summary>
			/// This enum is nested in TabClassThemeStyle, so it must be qualified as
			/// TabClassThemeStyle.Clear_Enum. It stays distinct from
			/// TableClassThemeStyle.Clear_Enum even though the members match.
			/// </summary>
			public enum Clear_Enum
			{
				[EnumerationValue("")]	Null,
				[EnumerationValue("both")]	Both,
				[EnumerationValue("left")]	Left,
				[EnumerationValue("none")]	None,
				[EnumerationValue("right")]	Right,
			}
			/// <summary>
			/// The thirty-four members follow the order of Cursor_Values, from Null through
			/// WResize. Their underlying integers run from 0 to 33 in that order.
			/// </summary>
			public enum Cursor_Enum
			{
				[EnumerationValue("")]	Null,
				[EnumerationValue("alias")]	Alias,
				[EnumerationValue("all-scroll")]	AllScroll,
				[EnumerationValue("auto")]	Auto,
				[EnumerationValue("cell")]	Cell,
				[EnumerationValue("col-resize")]	ColResize,
				[EnumerationValue("context-menu")]	ContextMenu,
				[EnumerationValue("copy")]	Copy,
				[EnumerationValue("crosshair")]	Crosshair,
				[EnumerationValue("default")]	Default,
				[EnumerationValue("e-resize")]	EResize,
				[EnumerationValue("ew-resize")]	EwResize,
				[EnumerationValue("hand")]	Hand,
				[EnumerationValue("help")]	Help,
				[EnumerationValue("move")]	Move,
				[EnumerationValue("ne-resize")]	NeResize,
				[EnumerationValue("nesw-resize")]	NeswResize,
				[EnumerationValue("no-drop")]	NoDrop,
				[EnumerationValue("none")]	None,
				[EnumerationValue("not-allowed")]	NotAllowed,
				[EnumerationValue("n-resize")]	NResize,
				[EnumerationValue("ns-resize")]	NsResize,
				[EnumerationValue("nw-resize")]	NwResize,
				[EnumerationValue("nwse-resize")]	NwseResize,
				[EnumerationValue("pointer")]	Pointer,
				[EnumerationValue("progress")]	Progress,
				[EnumerationValue("row-resize")]	RowResize,
				[EnumerationValue("se-resize")]	SeResize,
				[EnumerationValue("s-resize")]	SResize,
				[EnumerationValue("sw-resize")]	SwResize,
				[EnumerationValue("text")]	Text,
				[EnumerationValue("vertical-text")]	VerticalText,
				[EnumerationValue("wait")]	Wait,
				[EnumerationValue("w-resize")]	WResize,
			}
			public enum Display_Enum
			{
				[EnumerationValue("")]	Null,
				[EnumerationValue("block")]	Block,
				[EnumerationValue("inherit")]	Inherit,
				[EnumerationValue("inline")]	Inline,
				[EnumerationValue("inline-block")]	InlineBlock,
				[EnumerationValue("inline-table")]	InlineTable,
				[EnumerationValue("list-item")]	ListItem,
				[EnumerationValue("none")]	None,
				[EnumerationValue("run-in")]	RunIn,
				[EnumerationValue("table")]	Table,
				[EnumerationValue("table-caption")]	TableCaption,
				[EnumerationValue("table-cell")]	TableCell,
				[EnumerationValue("table-column")]	TableColumn,
				[EnumerationValue("table-column-group")]	TableColumnGroup,
				[EnumerationValue("table-footer-group")]	TableFooterGroup,
				[EnumerationValue("table-header-group")]	TableHeaderGroup,
				[EnumerationValue("table-row")]	TableRow,
				[EnumerationValue("table-row-group")]	TableRowGroup,
			}
			public enum Float_Enum
			{
				[EnumerationValue("")]	Null,
				[EnumerationValue("left")]	Left,
				[EnumerationValue("none")]	None,
				[EnumerationValue("right")]	Right,
			}
			public enum FontStyle_Enum
			{
				[EnumerationValue("")]	Null,
				[EnumerationValue("italic")]	Italic,
				[EnumerationValue("normal")]	Normal,
				[EnumerationValue("oblique")]	Oblique,
			}
			public enum FontVariant_Enum
			{
				[EnumerationValue("")]	Null,
				[EnumerationValue("normal")]	Normal,
				[EnumerationValue("small-caps")]	SmallCaps,
			}
			/// <summary>
			/// V_100 to V_900 take the underlying integers 1 to 9, but the number that matters as a
			/// weight is only in the attribute string. For example, V_700 is 7 as an enum value and
			/// "700" as its string.
			/// </summary>
			public enum FontWeight_Enum
			{
				[EnumerationValue("")]	Null,
				[EnumerationValue("100")]	V_100,
				[EnumerationValue("200")]	V_200,
				[EnumerationValue("300")]	V_300,
				[EnumerationValue("400")]	V_400,
				[EnumerationValue("500")]	V_500,
				[EnumerationValue("600")]	V_600,
				[EnumerationValue("700")]	V_700,
				[EnumerationValue("800")]	V_800,
				[EnumerationValue("900")]	V_900,
				[EnumerationValue("bold")]	Bold,
				[EnumerationValue("bolder")]	Bolder,
				[EnumerationValue("lighter")]	Lighter,
				[EnumerationValue("normal")]	Normal,
			}
			public enum ImeMode_Enum
			{
				[EnumerationValue("")]	Null,
				[EnumerationValue("active")]	Active,
				[EnumerationValue("auto")]	Auto,
				[EnumerationValue("disabled")]	Disabled,
				[EnumerationValue("inactive")]	Inactive,
			}
			/// <summary>
			/// The two members mirror Inset_Values: Null, which is 0, and Inset, which is 1 and
			/// carries "inset".
			/// </summary>
			public enum Inset_Enum
			{
				[EnumerationValue("")]	Null,
				[EnumerationValue("inset")]	Inset,
			}

			public enum ListStylePosition_Enum
			{
				[EnumerationValue("")]	Null,
				[EnumerationValue("inside")]	Inside,
				[EnumerationValue("outside")]	Outside,
			}
			public enum ListStyleType_Enum
			{
				[EnumerationValue("")]	Null,
				[EnumerationValue("circle")]	Circle,
				[EnumerationValue("decimal")]	Decimal,
				[EnumerationValue("disc")]	Disc,
				[EnumerationValue("lower-alpha")]	LowerAlpha,
				[EnumerationValue("lower-roman")]	LowerRoman,
				[EnumerationValue("none")]	None,
				[EnumerationValue("square")]	Square,
				[EnumerationValue("upper-roman")]	UpperRoman,
			}
			/// <summary>
			/// This is the enum form of MozBoxSizing_Values. It includes PaddingBox, unlike the
			/// BoxSizing_Enum in TableClassThemeStyle, which has Inherit in that place.
			/// </summary>
			public enum MozBoxSizing_Enum
			{
				[EnumerationValue("")]	Null,
				[EnumerationValue("border-box")]	BorderBox,
				[EnumerationValue("content-box")]	ContentBox,
				[EnumerationValue("padding-box")]	PaddingBox,
			}
			public enum Overflow_Enum
			{
				[EnumerationValue("")]	Null,
				[EnumerationValue("auto")]	Auto,
				[EnumerationValue("hidden")]	Hidden,
				[EnumerationValue("scroll")]	Scroll,
				[EnumerationValue("visible")]	Visible,
			}
			public enum Position_Enum
			{
				[EnumerationValue("")]	Null,
				[EnumerationValue("absolute")]	Absolute,
				[EnumerationValue("fixed")]	Fixed,
				[EnumerationValue("inherit")]	Inherit,
				[EnumerationValue("relative")]	Relative,
				[EnumerationValue("static")]	Static,
			}
			public enum TextAlign_Enum
			{
				[EnumerationValue("")]	Null,
				[EnumerationValue("center")]	Center,
				[EnumerationValue("justify")]	Justify,
				[EnumerationValue("left")]	Left,
				[EnumerationValue("right")]	Right,
			}
			public enum TextDecoration_Enum
			{
				[EnumerationValue("")]	Null,
				[EnumerationValue("blink")]	Blink,
				[EnumerationValue("line-through")]	LineThrough,
				[EnumerationValue("none")]	None,
				[EnumerationValue("overline")]	Overline,
				[EnumerationValue("underline")]	Underline,
			}
			public enum TextOverflow_Enum
			{
				[EnumerationValue("")]	Null,
				[EnumerationValue("clip")]	Clip,
				[EnumerationValue("ellipsis")]	Ellipsis,
			}
			public enum TextTransform_Enum
			{
				[EnumerationValue("")]	Null,
				[EnumerationValue("capitalize")]	Capitalize,
				[EnumerationValue("lowercase")]	Lowercase,
				[EnumerationValue("none")]	None,
				[EnumerationValue("uppercase")]	Uppercase,
			}
			public enum VerticalAlign_Enum
			{
				[EnumerationValue("")]	Null,
				[EnumerationValue("baseline")]	Baseline,
				[EnumerationValue("bottom")]	Bottom,
				[EnumerationValue("middle")]	Middle,
				[EnumerationValue("sub")]	Sub,
				[EnumerationValue("super")]	Super,
				[EnumerationValue("text-bottom")]	TextBottom,
				[EnumerationValue("text-top")]	TextTop,
				[EnumerationValue("top")]	Top,
			}
			public enum Visibility_Enum
			{
				[EnumerationValue("")]	Null,
				[EnumerationValue("collapse")]	Collapse,
				[EnumerationValue("hidden")]	Hidden,
				[EnumerationValue("inherit")]	Inherit,
				[EnumerationValue("visible")]	Visible,
			}
			/// <summary>
			/// WhiteSpace_Enum offers only three non-empty choices, "normal", "nowrap" and "pre",
			/// the same set as WhiteSpace_Values.
			/// </summary>
			public enum WhiteSpace_Enum
			{
				[EnumerationValue("")]	Null,
				[EnumerationValue("normal")]	Normal,
				[EnumerationValue("nowrap")]	Nowrap,
				[EnumerationValue("pre")]	Pre,
			}		  
		}
		#endregion
	}
}
