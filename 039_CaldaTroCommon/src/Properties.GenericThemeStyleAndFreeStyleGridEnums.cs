/*
 * Defines the fixed vocabulary used for theme-style properties. It has string keys that name each
 * style property and, for properties with a closed set of choices, the allowed text values.
 * GenericThemeStyle holds its keys and most choice sets as string constants in nested _Values
 * classes. FreeStyleGridClassThemeStyle holds most of the same choice sets as enums, with each
 * member carrying its text in an EnumerationValue attribute. Every choice set in the file starts
 * with a Null entry whose text is the empty string. Only constants and enums appear here, so there
 * is no shared state and no required call order.
 */
using System.ComponentModel;
using System.Drawing.Design;
using System.ComponentModel.Design;
using Jalnora.Common.Framework.Properties;
using Jalnora.Architecture.Common.Properties;
using System.Drawing;
using Jalnora.Common;

namespace CaldaTro.Common
{
    public partial class Properties
    {
		public partial class GenericThemeStyle
		{
			#region Enumerations
			/// <summary>
			/// Enum form of BackgroundAttachment_Values below: each member's attribute text equals
			/// the constant of the same name there, so a new choice has to be added in both places
			/// to keep them aligned. Null is declared first with no explicit number, so it is
			/// member 0 and also the enum's default value.
			/// </summary>
			public enum BackgroundAttachment_Enum
			{
				/// <summary>
				/// Null carries the empty string, the same text as
				/// BackgroundAttachment_Values.Null.
				/// </summary>
				[EnumerationValue("")] Null,
				[EnumerationValue("fixed")] Fixed,
				[EnumerationValue("scroll")] Scroll,
			}
			/// <summary>
			/// Members take their numbers by position: Null 0, NoRepeat 1, Repeat 2, RepeatX 3,
			/// RepeatY 4. Inserting a member before RepeatY would make RepeatY 5, so any integer
			/// form of these values kept outside the program would then name a different choice.
			/// </summary>
			public enum BackgroundRepeat_Enum
			{
				[EnumerationValue("")] Null,
				[EnumerationValue("no-repeat")] NoRepeat,
				[EnumerationValue("repeat")] Repeat,
				[EnumerationValue("repeat-x")] RepeatX,
				[EnumerationValue("repeat-y")] RepeatY,
			}
			#endregion
			#region Constants

			/// <summary>
			/// Key strings are lowercase words joined by underscores, and this one also starts with
			/// an underscore. The keys are sorted by their strings, ignoring case, not by constant
			/// name; new keys keep that order if inserted by string.
			/// </summary>
			public const string MozBoxSizing = "_moz_box_sizing";
			/// <summary>
			/// These are const fields, so their strings are compiled into every assembly that uses
			/// them. A changed string reaches another assembly only after that assembly is rebuilt.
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
			/// The constant name leaves out the Border part that the string keeps. BottomLeftRadius
			/// is "border_bottom_left_radius", and BottomRightRadius, TopLeftRadius and
			/// TopRightRadius follow the same pattern.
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
			/// Color holds "boxshadow_color", not "color"; the plain "color" key is Forecolor, and
			/// "shadow_color" is ShadowColor. Inside GenericThemeStyle the simple names Color, Font
			/// and FontStyle resolve to these string constants and hide the System.Drawing types of
			/// the same names. Code nested here must qualify those types to reach them.
			/// </summary>
			public const string Color = "boxshadow_color";
			public const string Inset = "boxshadow_inset";
			/// <summary>
			/// Spread holds "boxspread" and Boxblur holds "boxblur", both without the underscore
			/// that the boxshadow_ keys use. A lookup by string has to match that spelling exactly.
			/// </summary>
			public const string Spread = "boxspread";
			public const string Clear = "clear";
			/// <summary>
			/// Forecolor is the constant whose string is "color".
			/// </summary>
			public const string Forecolor = "color";
			public const string Cursor = "cursor";
			/// <summary>
			/// CustomProperties breaks the underscore pattern with the camel-case string
			/// "customCssProperties", which also differs from the constant name.
			/// </summary>
			public const string CustomProperties = "customCssProperties";
			public const string Display = "display";
			public const string Float = "float";
			public const string Font = "font";
			public const string FontFamily = "font_family";
			public const string FontSize = "font_size";
			public const string FontStyle = "font_style";
			public const string FontVariant = "font_variant";
			public const string FontWeight = "font_weight";
			/// <summary>
			/// Two horizontal offset keys exist: Horizontal is "h_boxshadow" and HorizontalShadow
			/// is "h_shadow". They are distinct keys and are not interchangeable.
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
			/// ResponsiveRuleId is the only key whose string is identical to its constant name,
			/// including case.
			/// </summary>
			public const string ResponsiveRuleId = "ResponsiveRuleId";
			public const string Right = "right";
			public const string ShadowColor = "shadow_color";
			public const string TextAlign = "text_align";
			public const string TextDecoration = "text_decoration";
			public const string TextIndent = "text_indent";
			public const string TextOverflow = "text_overflow";
			public const string TextShadow = "text_shadow";
			public const string TextTransform = "text_transform";
			/// <summary>
			/// The keys from CanRename to Name have a ThemeStyle prefix in their strings that the
			/// constant names drop; for example, Name is "ThemeStyleName". Because sorting ignores
			/// case, these sit between "text_transform" and "top".
			/// </summary>
			public const string CanRename = "ThemeStyleCanRename";
			public const string Description = "ThemeStyleDescription";
			public const string ExternalClass = "ThemeStyleExternalClass";
			public const string HtmlClass = "ThemeStyleHtmlClass";
			public const string HtmlId = "ThemeStyleHtmlId";
			public const string HtmlPseudoClass = "ThemeStyleHtmlPseudoClass";
			public const string HtmlTag = "ThemeStyleHtmlTag";
			public const string Name = "ThemeStyleName";
			public const string Top = "top";
			/// <summary>
			/// Vertical and VerticalShadow split the same way as the horizontal pair, as
			/// "v_boxshadow" and "v_shadow".
			/// </summary>
			public const string Vertical = "v_boxshadow";
			public const string VerticalShadow = "v_shadow";
			public const string VerticalAlign = "vertical_align";
			public const string Visibility = "visibility";
			public const string WhiteSpace = "white_space";
			public const string Width = "width";
			public const string WordSpacing = "word_spacing";
			public const string ZIndex = "z_index";
			#endregion

			#region Values

			public partial class MozBoxSizing_Values
			{
				/// <summary>
				/// Choices for the MozBoxSizing key. Unlike BoxSizing_Values, this set has
				/// padding-box and no inherit.
				/// </summary>
				public const string Null = "";
				public const string BorderBox = "border-box";
				public const string ContentBox = "content-box";
				public const string PaddingBox = "padding-box";
			}
			public partial class BackgroundAttachment_Values
			{
				/// <summary>
				/// Same texts as BackgroundAttachment_Enum above, once as constants and once as
				/// attributed enum members.
				/// </summary>
				public const string Null = "";
				public const string Fixed = "fixed";
				public const string Scroll = "scroll";
			}
			public partial class BackgroundRepeat_Values
			{
				/// <summary>
				/// Matches BackgroundRepeat_Enum member for member, in the same order.
				/// </summary>
				public const string Null = "";
				public const string NoRepeat = "no-repeat";
				public const string Repeat = "repeat";
				public const string RepeatX = "repeat-x";
				public const string RepeatY = "repeat-y";
			}
			public partial class BorderStyle_Values
			{
				/// <summary>
				/// The Inset constant here ("inset") is a value of the border-style set. It is
				/// separate from the Inset key, which holds "boxshadow_inset", and from
				/// Inset_Values.Inset. Only the enclosing class tells the compiler which one is
				/// meant.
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
				/// <summary>
				/// BoxSizing_Values is one of four sets here that include inherit, with
				/// Display_Values, Position_Values and Visibility_Values.
				/// </summary>
				public const string Null = "";
				public const string BorderBox = "border-box";
				public const string ContentBox = "content-box";
				public const string Inherit = "inherit";
			}
			public partial class Inset_Values
			{
				/// <summary>
				/// Only two choices: the empty string or "inset". By name it pairs with the Inset
				/// key.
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
			public partial class Cursor_Values
			{
				/// <summary>
				/// Cursor_Values has 34 entries counting Null, and they appear in the same order,
				/// with the same texts, as Cursor_Enum in FreeStyleGridClassThemeStyle.
				/// </summary>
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
			public partial class Display_Values
			{
				/// <summary>
				/// Eighteen entries counting Null; Display_Enum lists the same texts in the same
				/// order.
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
			public partial class FontStyle_Values
			{
				public const string Null = "";
				public const string Italic = "italic";
				public const string Normal = "normal";
				public const string Oblique = "oblique";
			}
			public partial class FontVariant_Values
			{
				public const string Null = "";
				public const string Normal = "normal";
				public const string SmallCaps = "small-caps";
			}
			public partial class FontWeight_Values
			{
				public const string Null = "";
				/// <summary>
				/// Numeric weights are stored as strings, so they share one type with the keyword
				/// weights such as bold. The V_ prefix is needed because a C# identifier cannot
				/// begin with a digit.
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
				/// <summary>
				/// Two choices plus Null; the enum version is ListStylePosition_Enum.
				/// </summary>
				public const string Null = "";
				public const string Inside = "inside";
				public const string Outside = "outside";
			}
			public partial class ListStyleType_Values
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
				/// <summary>
				/// Position_Values has inherit alongside the four positioning keywords, and
				/// Position_Enum mirrors it with Inherit at number 3.
				/// </summary>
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
			public partial class TextDecoration_Values
			{
				public const string Null = "";
				public const string Blink = "blink";
				public const string LineThrough = "line-through";
				public const string None = "none";
				public const string Overline = "overline";
				public const string Underline = "underline";
			}
			public partial class TextOverflow_Values
			{
				/// <summary>
				/// Clip and ellipsis are the only non-empty choices; TextOverflow_Enum matches
				/// them.
				/// </summary>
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
				/// VerticalAlign_Values, Visibility_Values and WhiteSpace_Values are declared both
				/// here and in FreeStyleGridClassThemeStyle with identical strings. They are
				/// separate types, so a reference must name the enclosing class to pick one.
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
				public const string Null = "";
				public const string Normal = "normal";
				public const string Nowrap = "nowrap";
				public const string Pre = "pre";
			}
			#endregion
		}
		#region FreeStyleGridClassThemeStyle
		public partial class FreeStyleGridClassThemeStyle
		{
			#region Enumerations
			/// <summary>
			/// Repeats GenericThemeStyle's two enums with the same members and texts, but as
			/// distinct types. A value of one cannot be assigned to the other without an explicit
			/// conversion.
			/// </summary>
			public enum BackgroundAttachment_Enum
			{
				/// <summary>
				/// As in every enum of this file, Null is member 0 and has the empty-string text.
				/// </summary>
				[EnumerationValue("")] Null,
				[EnumerationValue("fixed")] Fixed,
				[EnumerationValue("scroll")] Scroll,
			}
			public enum BackgroundRepeat_Enum
			{
				[EnumerationValue("")] Null,
				[EnumerationValue("no-repeat")] NoRepeat,
				[EnumerationValue("repeat")] Repeat,
				[EnumerationValue("repeat-x")] RepeatX,
				[EnumerationValue("repeat-y")] RepeatY,
			}
			/// <summary>
			/// From here on, the enums cover the choice sets that GenericThemeStyle gives as
			/// _Values constants. Each member's attribute text equals the constant of the same name
			/// in the matching GenericThemeStyle class, and the enums are declared in alphabetical
			/// order by name.
			/// </summary>
			public enum BorderStyle_Enum
			{
				[EnumerationValue("")] Null,
				[EnumerationValue("dashed")] Dashed,
				[EnumerationValue("dotted")] Dotted,
				[EnumerationValue("double")] Double,
				[EnumerationValue("groove")] Groove,
				[EnumerationValue("inset")] Inset,
				[EnumerationValue("none")] None,
				[EnumerationValue("outset")] Outset,
				[EnumerationValue("ridge")] Ridge,
				[EnumerationValue("solid")] Solid,
			}
			/// <summary>
			/// BorderBox is 1, ContentBox 2 and Inherit 3; the texts match BoxSizing_Values.
			/// </summary>
			public enum BoxSizing_Enum
			{
				[EnumerationValue("")] Null,
				[EnumerationValue("border-box")] BorderBox,
				[EnumerationValue("content-box")] ContentBox,
				[EnumerationValue("inherit")] Inherit,
			}
			public enum Clear_Enum
			{
				[EnumerationValue("")] Null,
				[EnumerationValue("both")] Both,
				[EnumerationValue("left")] Left,
				[EnumerationValue("none")] None,
				[EnumerationValue("right")] Right,
			}
			/// <summary>
			/// Cursor_Enum runs from Null at 0 to WResize at 33. If its integer form is stored,
			/// inserting a member shifts every later number by one; for example, inserting after
			/// Alias would make AllScroll 3 instead of 2.
			/// </summary>
			public enum Cursor_Enum
			{
				[EnumerationValue("")] Null,
				[EnumerationValue("alias")] Alias,
				[EnumerationValue("all-scroll")] AllScroll,
				[EnumerationValue("auto")] Auto,
				[EnumerationValue("cell")] Cell,
				[EnumerationValue("col-resize")] ColResize,
				[EnumerationValue("context-menu")] ContextMenu,
				[EnumerationValue("copy")] Copy,
				[EnumerationValue("crosshair")] Crosshair,
				[EnumerationValue("default")] Default,
				[EnumerationValue("e-resize")] EResize,
				[EnumerationValue("ew-resize")] EwResize,
				[EnumerationValue("hand")] Hand,
				[EnumerationValue("help")] Help,
				[EnumerationValue("move")] Move,
				[EnumerationValue("ne-resize")] NeResize,
				[EnumerationValue("nesw-resize")] NeswResize,
				[EnumerationValue("no-drop")] NoDrop,
				[EnumerationValue("none")] None,
				[EnumerationValue("not-allowed")] NotAllowed,
				[EnumerationValue("n-resize")] NResize,
				[EnumerationValue("ns-resize")] NsResize,
				[EnumerationValue("nw-resize")] NwResize,
				[EnumerationValue("nwse-resize")] NwseResize,
				[EnumerationValue("pointer")] Pointer,
				[EnumerationValue("progress")] Progress,
				[EnumerationValue("row-resize")] RowResize,
				[EnumerationValue("se-resize")] SeResize,
				[EnumerationValue("s-resize")] SResize,
				[EnumerationValue("sw-resize")] SwResize,
				[EnumerationValue("text")] Text,
				[EnumerationValue("vertical-text")] VerticalText,
				[EnumerationValue("wait")] Wait,
				[EnumerationValue("w-resize")] WResize,
			}
			/// <summary>
			/// Display_Enum runs from Null at 0 to TableRowGroup at 17.
			/// </summary>
			public enum Display_Enum
			{
				[EnumerationValue("")] Null,
				[EnumerationValue("block")] Block,
				[EnumerationValue("inherit")] Inherit,
				[EnumerationValue("inline")] Inline,
				[EnumerationValue("inline-block")] InlineBlock,
				[EnumerationValue("inline-table")] InlineTable,
				[EnumerationValue("list-item")] ListItem,
				[EnumerationValue("none")] None,
				[EnumerationValue("run-in")] RunIn,
				[EnumerationValue("table")] Table,
				[EnumerationValue("table-caption")] TableCaption,
				[EnumerationValue("table-cell")] TableCell,
				[EnumerationValue("table-column")] TableColumn,
				[EnumerationValue("table-column-group")] TableColumnGroup,
				[EnumerationValue("table-footer-group")] TableFooterGroup,
				[EnumerationValue("table-header-group")] TableHeaderGroup,
				[EnumerationValue("table-row")] TableRow,
				[EnumerationValue("table-row-group")] TableRowGroup,
			}
			public enum Float_Enum
			{
				[EnumerationValue("")] Null,
				[EnumerationValue("left")] Left,
				[EnumerationValue("none")] None,
				[EnumerationValue("right")] Right,
			}
			public enum FontStyle_Enum
			{
				[EnumerationValue("")] Null,
				[EnumerationValue("italic")] Italic,
				[EnumerationValue("normal")] Normal,
				[EnumerationValue("oblique")] Oblique,
			}
			public enum FontVariant_Enum
			{
				[EnumerationValue("")] Null,
				[EnumerationValue("normal")] Normal,
				[EnumerationValue("small-caps")] SmallCaps,
			}
			/// <summary>
			/// Numeric weights come before the keyword weights, as in FontWeight_Values, and Normal
			/// is the last member, at 13.
			/// </summary>
			public enum FontWeight_Enum
			{
				[EnumerationValue("")] Null,
				/// <summary>
				/// The underlying numbers are positions, not weights: V_100 is 1 and V_700 is 7, so
				/// casting V_700 to int gives 7, not 700. The weight appears only in the attribute
				/// text.
				/// </summary>
				[EnumerationValue("100")] V_100,
				[EnumerationValue("200")] V_200,
				[EnumerationValue("300")] V_300,
				[EnumerationValue("400")] V_400,
				[EnumerationValue("500")] V_500,
				[EnumerationValue("600")] V_600,
				[EnumerationValue("700")] V_700,
				[EnumerationValue("800")] V_800,
				[EnumerationValue("900")] V_900,
				[EnumerationValue("bold")] Bold,
				[EnumerationValue("bolder")] Bolder,
				[EnumerationValue("lighter")] Lighter,
				[EnumerationValue("normal")] Normal,
			}
			public enum ImeMode_Enum
			{
				[EnumerationValue("")] Null,
				[EnumerationValue("active")] Active,
				[EnumerationValue("auto")] Auto,
				[EnumerationValue("disabled")] Disabled,
				[EnumerationValue("inactive")] Inactive,
			}
			/// <summary>
			/// Only Null (0) and Inset (1), so the choice is either no text or "inset".
			/// </summary>
			public enum Inset_Enum
			{
				[EnumerationValue("")] Null,
				[EnumerationValue("inset")] Inset,
			}
			public enum ListStylePosition_Enum
			{
				[EnumerationValue("")] Null,
				[EnumerationValue("inside")] Inside,
				[EnumerationValue("outside")] Outside,
			}
			public enum ListStyleType_Enum
			{
				[EnumerationValue("")] Null,
				[EnumerationValue("circle")] Circle,
				[EnumerationValue("decimal")] Decimal,
				[EnumerationValue("disc")] Disc,
				[EnumerationValue("lower-alpha")] LowerAlpha,
				[EnumerationValue("lower-roman")] LowerRoman,
				[EnumerationValue("none")] None,
				[EnumerationValue("square")] Square,
				[EnumerationValue("upper-roman")] UpperRoman,
			}
			/// <summary>
			/// MozBoxSizing_Enum and BoxSizing_Enum share BorderBox (1) and ContentBox (2) but
			/// differ at 3: PaddingBox here, Inherit there. Converting one to the other by integer
			/// would turn PaddingBox into Inherit.
			/// </summary>
			public enum MozBoxSizing_Enum
			{
				[EnumerationValue("")] Null,
				[EnumerationValue("border-box")] BorderBox,
				[EnumerationValue("content-box")] ContentBox,
				[EnumerationValue("padding-box")] PaddingBox,
			}
			public enum Overflow_Enum
			{
				[EnumerationValue("")] Null,
				[EnumerationValue("auto")] Auto,
				[EnumerationValue("hidden")] Hidden,
				[EnumerationValue("scroll")] Scroll,
				[EnumerationValue("visible")] Visible,
			}
			/// <summary>
			/// Absolute is 1, Fixed 2, Inherit 3, Relative 4 and Static 5; the texts match
			/// Position_Values.
			/// </summary>
			public enum Position_Enum
			{
				[EnumerationValue("")] Null,
				[EnumerationValue("absolute")] Absolute,
				[EnumerationValue("fixed")] Fixed,
				[EnumerationValue("inherit")] Inherit,
				[EnumerationValue("relative")] Relative,
				[EnumerationValue("static")] Static,
			}
			public enum TextAlign_Enum
			{
				[EnumerationValue("")] Null,
				[EnumerationValue("center")] Center,
				[EnumerationValue("justify")] Justify,
				[EnumerationValue("left")] Left,
				[EnumerationValue("right")] Right,
			}
			public enum TextDecoration_Enum
			{
				[EnumerationValue("")] Null,
				[EnumerationValue("blink")] Blink,
				[EnumerationValue("line-through")] LineThrough,
				[EnumerationValue("none")] None,
				[EnumerationValue("overline")] Overline,
				[EnumerationValue("underline")] Underline,
			}
			public enum TextOverflow_Enum
			{
				[EnumerationValue("")] Null,
				[EnumerationValue("clip")] Clip,
				[EnumerationValue("ellipsis")] Ellipsis,
			}
			public enum TextTransform_Enum
			{
				[EnumerationValue("")] Null,
				[EnumerationValue("capitalize")] Capitalize,
				[EnumerationValue("lowercase")] Lowercase,
				[EnumerationValue("none")] None,
				[EnumerationValue("uppercase")] Uppercase,
			}
			/// <summary>
			/// VerticalAlign_Enum has the same nine texts, in order, as the VerticalAlign_Values
			/// classes in both GenericThemeStyle and this class.
			/// </summary>
			public enum VerticalAlign_Enum
			{
				[EnumerationValue("")] Null,
				[EnumerationValue("baseline")] Baseline,
				[EnumerationValue("bottom")] Bottom,
				[EnumerationValue("middle")] Middle,
				[EnumerationValue("sub")] Sub,
				[EnumerationValue("super")] Super,
				[EnumerationValue("text-bottom")] TextBottom,
				[EnumerationValue("text-top")] TextTop,
				[EnumerationValue("top")] Top,
			}
			public enum Visibility_Enum
			{
				[EnumerationValue("")] Null,
				[EnumerationValue("collapse")] Collapse,
				[EnumerationValue("hidden")] Hidden,
				[EnumerationValue("inherit")] Inherit,
				[EnumerationValue("visible")] Visible,
			}
			public enum WhiteSpace_Enum
			{
				[EnumerationValue("")] Null,
				[EnumerationValue("normal")] Normal,
				[EnumerationValue("nowrap")] Nowrap,
				[EnumerationValue("pre")] Pre,
			}

			#endregion
			#region Values

			public partial class VerticalAlign_Values
			{
				/// <summary>
				/// Constant forms of the last three enums above. In this file they are the only
				/// _Values classes inside FreeStyleGridClassThemeStyle, and each string equals the
				/// attribute text of the enum member with the same name.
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
				/// <summary>
				/// Matches Visibility_Enum and GenericThemeStyle.Visibility_Values, including
				/// inherit.
				/// </summary>
				public const string Null = "";
				public const string Collapse = "collapse";
				public const string Hidden = "hidden";
				public const string Inherit = "inherit";
				public const string Visible = "visible";
			}
			public partial class WhiteSpace_Values
			{
				/// <summary>
				/// Matches WhiteSpace_Enum: Null, normal, nowrap and pre.
				/// </summary>
				public const string Null = "";
				public const string Normal = "normal";
				public const string Nowrap = "nowrap";
				public const string Pre = "pre";
			}
			#endregion
		}
		#endregion
	}
}
