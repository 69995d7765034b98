/*
 * Defines the vocabulary for a hyperlink theme style. String keys name each style property;
 * _Values classes give the allowed text for properties with a fixed set of choices; enums carry
 * that same text in an EnumerationValue attribute on each member. Keys mostly mirror CSS property
 * names with hyphens turned into underscores, while the allowed values keep the CSS hyphens, as
 * "background_repeat" takes "no-repeat". Every choice set here begins with a Null entry, which in
 * each enum is 0 and so is the default value of an unset enum field.
 */
using System;
using Jalnora.Common;

namespace CaldaTro.Common
{
	public partial class Properties
	{
		/// <summary>
		/// Defines the class HyperlinkClassThemeStyle properties.
		/// </summary>
		public partial class HyperlinkClassThemeStyle
		{
			#region Constants
			/// <summary>
			/// The vendor prefix survives as a leading underscore in the key. Its choices live in
			/// MozBoxSizing_Values and MozBoxSizing_Enum, which offer padding-box where the plain
			/// BoxSizing set offers inherit.
			/// </summary>
			public const string MozBoxSizing = "_moz_box_sizing";
			public const string BackgroundAttachment = "background_attachment";
			public const string BackgroundColor = "background_color";
			public const string BackgroundImage = "background_image";
			public const string BackgroundPosition = "background_position";
			public const string BackgroundRepeat = "background_repeat";
			public const string Blur = "blur";
			public const string BorderBottom = "border_bottom";
			public const string BorderBottomColor = "border_bottom_color";
			/// <summary>
			/// The four corner-radius keys drop the Border prefix from their names
			/// (BottomLeftRadius, BottomRightRadius, TopLeftRadius, TopRightRadius). Their strings
			/// keep the full border_*_radius form, so match on the string.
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
			/// <summary>
			/// Alongside the BoxShadow key sit keys for its parts, whose member names mostly hide
			/// that: Boxblur, Color ("boxshadow_color"), Inset ("boxshadow_inset"), Spread
			/// ("boxspread"), Horizontal ("h_boxshadow") and Vertical ("v_boxshadow").
			/// </summary>
			public const string BoxShadow = "box_shadow";
			public const string BoxSizing = "box_sizing";
			public const string Boxblur = "boxblur";
			/// <summary>
			/// Color is the box-shadow color key, not the text color. The text color key is
			/// Forecolor, whose string is the plain "color".
			/// </summary>
			public const string Color = "boxshadow_color";
			public const string Inset = "boxshadow_inset";
			public const string Spread = "boxspread";
			public const string Clear = "clear";
			public const string Forecolor = "color";
			public const string Cursor = "cursor";
			/// <summary>
			/// The only key here spelled in lower camel case, with a word the member name lacks. A
			/// lookup by string must use exactly "customCssProperties".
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
			/// Horizontal ("h_boxshadow") and HorizontalShadow ("h_shadow") are distinct keys, and
			/// so are Vertical and VerticalShadow below. Swapping one name for the other reads or
			/// writes a different property.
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
			/// ResponsiveRuleId and the four ThemeStyle keys use PascalCase strings, unlike the
			/// underscore-separated keys around them. Any comparison must keep that casing.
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
			/// These member names drop the ThemeStyle prefix that their strings keep. Name, for
			/// example, is "ThemeStyleName", not "name".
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
		
			/// <summary>
			/// Accepted strings for the MozBoxSizing key. Each nested _Values class below has this
			/// shape: Null first, then the literal text written for the property, matching the
			/// same-named members of the corresponding enum where one exists.
			/// </summary>
			public class MozBoxSizing_Values
			{
				public const string Null = "";
				public const string BorderBox = "border-box";
				public const string ContentBox = "content-box";
				public const string PaddingBox = "padding-box";
			}
		
			/// <summary>
			/// BackgroundAttachment_Enum carries the same three strings, numbered Null 0, Fixed 1
			/// and Scroll 2.
			/// </summary>
			public class BackgroundAttachment_Values
			{
				public const string Null = "";
				public const string Fixed = "fixed";
				public const string Scroll = "scroll";
			}
		
			/// <summary>
			/// Pairs with BackgroundRepeat_Enum. RepeatX and RepeatY are the hyphenated "repeat-x"
			/// and "repeat-y".
			/// </summary>
			public class BackgroundRepeat_Values
			{
				public const string Null = "";
				public const string NoRepeat = "no-repeat";
				public const string Repeat = "repeat";
				public const string RepeatX = "repeat-x";
				public const string RepeatY = "repeat-y";
			}
		
			/// <summary>
			/// Ten entries matching BorderStyle_Enum. None ("none") is its own choice, distinct
			/// from Null; in the enum, None is 6 and Null is 0.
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
			/// Offers inherit but not padding-box, the reverse of MozBoxSizing_Values, so a value
			/// valid for one of the two keys may not be valid for the other.
			/// </summary>
			public class BoxSizing_Values
			{
				public const string Null = "";
				public const string BorderBox = "border-box";
				public const string ContentBox = "content-box";
				public const string Inherit = "inherit";
			}
		
			/// <summary>
			/// The Inset key takes either Null or "inset", and Inset_Enum has the same two members,
			/// numbered 0 and 1.
			/// </summary>
			public class Inset_Values
			{
				public const string Null = "";
				public const string Inset = "inset";
			}
		
			/// <summary>
			/// Matches Clear_Enum, where Null is 0 and None is 3; the two are separate entries.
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
			/// The largest set: 34 entries including Null, matching Cursor_Enum member for member.
			/// Hand and Pointer are both listed as separate choices.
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
			/// Eighteen entries matching Display_Enum, numbered 0 through 17 in this order.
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
			/// Float_Enum numbers these Null 0, Left 1, None 2 and Right 3.
			/// </summary>
			public class Float_Values
			{
				public const string Null = "";
				public const string Left = "left";
				public const string None = "none";
				public const string Right = "right";
			}
		
			/// <summary>
			/// Matches FontStyle_Enum: Null 0, Italic 1, Normal 2, Oblique 3.
			/// </summary>
			public class FontStyle_Values
			{
				public const string Null = "";
				public const string Italic = "italic";
				public const string Normal = "normal";
				public const string Oblique = "oblique";
			}
		
			/// <summary>
			/// Three entries matching FontVariant_Enum. SmallCaps keeps the hyphen as "small-caps".
			/// </summary>
			public class FontVariant_Values
			{
				public const string Null = "";
				public const string Normal = "normal";
				public const string SmallCaps = "small-caps";
			}
		
			/// <summary>
			/// Mixes the numeric weights 100 to 900 with the keywords. The numeric members carry a
			/// V_ prefix because a C# identifier cannot start with a digit.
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
			/// Matches ImeMode_Enum, numbered Null 0 through Inactive 4 in this order.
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
			/// Matches ListStylePosition_Enum: Null 0, Inside 1, Outside 2.
			/// </summary>
			public class ListStylePosition_Values
			{
				public const string Null = "";
				public const string Inside = "inside";
				public const string Outside = "outside";
			}
		
			/// <summary>
			/// Nine entries matching ListStyleType_Enum in this order. LowerAlpha, LowerRoman and
			/// UpperRoman keep their hyphens.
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
			/// Matches Overflow_Enum, numbered Null 0 through Visible 4.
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
			/// Matches Position_Enum, where Inherit is 3 and Static is 5.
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
			/// Matches TextAlign_Enum: Null 0, Center 1, Justify 2, Left 3, Right 4.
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
			/// Matches TextDecoration_Enum. None is 3 there and separate from Null at 0.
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
			/// Three entries matching TextOverflow_Enum: Null 0, Clip 1, Ellipsis 2.
			/// </summary>
			public class TextOverflow_Values
			{
				public const string Null = "";
				public const string Clip = "clip";
				public const string Ellipsis = "ellipsis";
			}
		
			/// <summary>
			/// Matches TextTransform_Enum, numbered Null 0 through Uppercase 4.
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
			/// Nine entries for the style's vertical_align key, a wider set than the four in
			/// HTMLTBLROW.VerticalAlign_Values. The member here is Baseline, while the table
			/// classes spell it BaseLine.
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
			/// Visibility choices are given only as strings in this class; no enum here carries
			/// them, so code using this key works with these constants directly.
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
			/// Like Visibility_Values, given only as strings here, with Null followed by normal,
			/// nowrap and pre.
			/// </summary>
			public class WhiteSpace_Values
			{
				public const string Null = "";
				public const string Normal = "normal";
				public const string Nowrap = "nowrap";
				public const string Pre = "pre";
			}
			
			#endregion
		
			#region Enumerations
			
			/// <summary>
			/// Each enum here numbers its members from 0 in declaration order with Null first.
			/// Inserting a member renumbers every later one and changes what a stored number means.
			/// The number is only a position; the attribute carries the text.
			/// </summary>
			public enum BackgroundAttachment_Enum
			{
				[EnumerationValue("")]
				Null = 0,
				[EnumerationValue("fixed")]
				Fixed = 1,
				[EnumerationValue("scroll")]
				Scroll = 2
			}
		
			/// <summary>
			/// RepeatX is 3 and RepeatY is 4. Their attribute strings keep the hyphen, as in the
			/// matching _Values class.
			/// </summary>
			public enum BackgroundRepeat_Enum
			{
				[EnumerationValue("")]
				Null = 0,
				[EnumerationValue("no-repeat")]
				NoRepeat = 1,
				[EnumerationValue("repeat")]
				Repeat = 2,
				[EnumerationValue("repeat-x")]
				RepeatX = 3,
				[EnumerationValue("repeat-y")]
				RepeatY = 4
			}
		
			/// <summary>
			/// BorderStyle numbers run Null 0 to Solid 9. Solid, for example, is 9, with attribute
			/// text "solid".
			/// </summary>
			public enum BorderStyle_Enum
			{
				[EnumerationValue("")]
				Null = 0,
				[EnumerationValue("dashed")]
				Dashed = 1,
				[EnumerationValue("dotted")]
				Dotted = 2,
				[EnumerationValue("double")]
				Double = 3,
				[EnumerationValue("groove")]
				Groove = 4,
				[EnumerationValue("inset")]
				Inset = 5,
				[EnumerationValue("none")]
				None = 6,
				[EnumerationValue("outset")]
				Outset = 7,
				[EnumerationValue("ridge")]
				Ridge = 8,
				[EnumerationValue("solid")]
				Solid = 9
			}
		
			/// <summary>
			/// Differs from MozBoxSizing_Enum at position 3: here it is Inherit, there PaddingBox.
			/// A cast between the two enums by number would silently change the meaning.
			/// </summary>
			public enum BoxSizing_Enum
			{
				[EnumerationValue("")]
				Null = 0,
				[EnumerationValue("border-box")]
				BorderBox = 1,
				[EnumerationValue("content-box")]
				ContentBox = 2,
				[EnumerationValue("inherit")]
				Inherit = 3
			}
		
			/// <summary>
			/// Clear_Enum's Left is 2 while Float_Enum's Left is 1, so the two cannot share numbers
			/// even where the texts match.
			/// </summary>
			public enum Clear_Enum
			{
				[EnumerationValue("")]
				Null = 0,
				[EnumerationValue("both")]
				Both = 1,
				[EnumerationValue("left")]
				Left = 2,
				[EnumerationValue("none")]
				None = 3,
				[EnumerationValue("right")]
				Right = 4
			}
		
			/// <summary>
			/// Runs from Null 0 to WResize 33. (int)Cursor_Enum.Pointer is 24, and its attribute
			/// supplies "pointer".
			/// </summary>
			public enum Cursor_Enum
			{
				[EnumerationValue("")]
				Null = 0,
				[EnumerationValue("alias")]
				Alias = 1,
				[EnumerationValue("all-scroll")]
				AllScroll = 2,
				[EnumerationValue("auto")]
				Auto = 3,
				[EnumerationValue("cell")]
				Cell = 4,
				[EnumerationValue("col-resize")]
				ColResize = 5,
				[EnumerationValue("context-menu")]
				ContextMenu = 6,
				[EnumerationValue("copy")]
				Copy = 7,
				[EnumerationValue("crosshair")]
				Crosshair = 8,
				[EnumerationValue("default")]
				Default = 9,
				[EnumerationValue("e-resize")]
				EResize = 10,
				[EnumerationValue("ew-resize")]
				EwResize = 11,
				[EnumerationValue("hand")]
				Hand = 12,
				[EnumerationValue("help")]
				Help = 13,
				[EnumerationValue("move")]
				Move = 14,
				[EnumerationValue("ne-resize")]
				NeResize = 15,
				[EnumerationValue("nesw-resize")]
				NeswResize = 16,
				[EnumerationValue("no-drop")]
				NoDrop = 17,
				[EnumerationValue("none")]
				None = 18,
				[EnumerationValue("not-allowed")]
				NotAllowed = 19,
				[EnumerationValue("n-resize")]
				NResize = 20,
				[EnumerationValue("ns-resize")]
				NsResize = 21,
				[EnumerationValue("nw-resize")]
				NwResize = 22,
				[EnumerationValue("nwse-resize")]
				NwseResize = 23,
				[EnumerationValue("pointer")]
				Pointer = 24,
				[EnumerationValue("progress")]
				Progress = 25,
				[EnumerationValue("row-resize")]
				RowResize = 26,
				[EnumerationValue("se-resize")]
				SeResize = 27,
				[EnumerationValue("s-resize")]
				SResize = 28,
				[EnumerationValue("sw-resize")]
				SwResize = 29,
				[EnumerationValue("text")]
				Text = 30,
				[EnumerationValue("vertical-text")]
				VerticalText = 31,
				[EnumerationValue("wait")]
				Wait = 32,
				[EnumerationValue("w-resize")]
				WResize = 33
			}
		
			/// <summary>
			/// Display runs from Null 0 to TableRowGroup 17. InlineBlock is 4, with attribute text
			/// "inline-block".
			/// </summary>
			public enum Display_Enum
			{
				[EnumerationValue("")]
				Null = 0,
				[EnumerationValue("block")]
				Block = 1,
				[EnumerationValue("inherit")]
				Inherit = 2,
				[EnumerationValue("inline")]
				Inline = 3,
				[EnumerationValue("inline-block")]
				InlineBlock = 4,
				[EnumerationValue("inline-table")]
				InlineTable = 5,
				[EnumerationValue("list-item")]
				ListItem = 6,
				[EnumerationValue("none")]
				None = 7,
				[EnumerationValue("run-in")]
				RunIn = 8,
				[EnumerationValue("table")]
				Table = 9,
				[EnumerationValue("table-caption")]
				TableCaption = 10,
				[EnumerationValue("table-cell")]
				TableCell = 11,
				[EnumerationValue("table-column")]
				TableColumn = 12,
				[EnumerationValue("table-column-group")]
				TableColumnGroup = 13,
				[EnumerationValue("table-footer-group")]
				TableFooterGroup = 14,
				[EnumerationValue("table-header-group")]
				TableHeaderGroup = 15,
				[EnumerationValue("table-row")]
				TableRow = 16,
				[EnumerationValue("table-row-group")]
				TableRowGroup = 17
			}
		
			/// <summary>
			/// Four members. None at 2 is a real choice, separate from Null at 0.
			/// </summary>
			public enum Float_Enum
			{
				[EnumerationValue("")]
				Null = 0,
				[EnumerationValue("left")]
				Left = 1,
				[EnumerationValue("none")]
				None = 2,
				[EnumerationValue("right")]
				Right = 3
			}
		
			/// <summary>
			/// FontStyle uses Normal 2, while FontVariant_Enum uses Normal 1, so "normal" has no
			/// shared number across enums.
			/// </summary>
			public enum FontStyle_Enum
			{
				[EnumerationValue("")]
				Null = 0,
				[EnumerationValue("italic")]
				Italic = 1,
				[EnumerationValue("normal")]
				Normal = 2,
				[EnumerationValue("oblique")]
				Oblique = 3
			}
		
			/// <summary>
			/// The smallest font enum. SmallCaps is 2, with attribute text "small-caps".
			/// </summary>
			public enum FontVariant_Enum
			{
				[EnumerationValue("")]
				Null = 0,
				[EnumerationValue("normal")]
				Normal = 1,
				[EnumerationValue("small-caps")]
				SmallCaps = 2
			}
		
			/// <summary>
			/// The numbers here are positions, not weights. (int)FontWeight_Enum.V_700 is 7 and its
			/// attribute gives "700"; Bold is 10 and Normal 13. Sorting by number orders the V_
			/// members by weight, but the keywords follow all of them.
			/// </summary>
			public enum FontWeight_Enum
			{
				[EnumerationValue("")]
				Null = 0,
				[EnumerationValue("100")]
				V_100 = 1,
				[EnumerationValue("200")]
				V_200 = 2,
				[EnumerationValue("300")]
				V_300 = 3,
				[EnumerationValue("400")]
				V_400 = 4,
				[EnumerationValue("500")]
				V_500 = 5,
				[EnumerationValue("600")]
				V_600 = 6,
				[EnumerationValue("700")]
				V_700 = 7,
				[EnumerationValue("800")]
				V_800 = 8,
				[EnumerationValue("900")]
				V_900 = 9,
				[EnumerationValue("bold")]
				Bold = 10,
				[EnumerationValue("bolder")]
				Bolder = 11,
				[EnumerationValue("lighter")]
				Lighter = 12,
				[EnumerationValue("normal")]
				Normal = 13
			}
		
			/// <summary>
			/// ImeMode_Enum's Auto is 2, while Overflow_Enum's Auto is 1, so equal texts do not
			/// mean equal numbers.
			/// </summary>
			public enum ImeMode_Enum
			{
				[EnumerationValue("")]
				Null = 0,
				[EnumerationValue("active")]
				Active = 1,
				[EnumerationValue("auto")]
				Auto = 2,
				[EnumerationValue("disabled")]
				Disabled = 3,
				[EnumerationValue("inactive")]
				Inactive = 4
			}
		
			/// <summary>
			/// Two members only, Null 0 and Inset 1, matching Inset_Values.
			/// </summary>
			public enum Inset_Enum
			{
				[EnumerationValue("")]
				Null = 0,
				[EnumerationValue("inset")]
				Inset = 1
			}
		
			/// <summary>
			/// Inside 1 and Outside 2 carry the texts "inside" and "outside".
			/// </summary>
			public enum ListStylePosition_Enum
			{
				[EnumerationValue("")]
				Null = 0,
				[EnumerationValue("inside")]
				Inside = 1,
				[EnumerationValue("outside")]
				Outside = 2
			}
		
			/// <summary>
			/// Nine members, Null 0 to UpperRoman 8. Disc is 3, with attribute text "disc".
			/// </summary>
			public enum ListStyleType_Enum
			{
				[EnumerationValue("")]
				Null = 0,
				[EnumerationValue("circle")]
				Circle = 1,
				[EnumerationValue("decimal")]
				Decimal = 2,
				[EnumerationValue("disc")]
				Disc = 3,
				[EnumerationValue("lower-alpha")]
				LowerAlpha = 4,
				[EnumerationValue("lower-roman")]
				LowerRoman = 5,
				[EnumerationValue("none")]
				None = 6,
				[EnumerationValue("square")]
				Square = 7,
				[EnumerationValue("upper-roman")]
				UpperRoman = 8
			}
		
			/// <summary>
			/// Declared between the list-style enums and Overflow_Enum, although its key is listed
			/// first. Where an enum is declared in the class does not affect its numbering.
			/// </summary>
			public enum MozBoxSizing_Enum
			{
				[EnumerationValue("")]
				Null = 0,
				[EnumerationValue("border-box")]
				BorderBox = 1,
				[EnumerationValue("content-box")]
				ContentBox = 2,
				[EnumerationValue("padding-box")]
				PaddingBox = 3
			}
		
			/// <summary>
			/// Visible is 4 with text "visible". The matching key is Overflow, not the Visibility
			/// key.
			/// </summary>
			public enum Overflow_Enum
			{
				[EnumerationValue("")]
				Null = 0,
				[EnumerationValue("auto")]
				Auto = 1,
				[EnumerationValue("hidden")]
				Hidden = 2,
				[EnumerationValue("scroll")]
				Scroll = 3,
				[EnumerationValue("visible")]
				Visible = 4
			}
		
			/// <summary>
			/// Static is 5 and Relative 4. A default Position_Enum field is Null, not Static.
			/// </summary>
			public enum Position_Enum
			{
				[EnumerationValue("")]
				Null = 0,
				[EnumerationValue("absolute")]
				Absolute = 1,
				[EnumerationValue("fixed")]
				Fixed = 2,
				[EnumerationValue("inherit")]
				Inherit = 3,
				[EnumerationValue("relative")]
				Relative = 4,
				[EnumerationValue("static")]
				Static = 5
			}
		
			/// <summary>
			/// Left is 3 here, while Float_Enum's Left is 1 and Clear_Enum's Left is 2.
			/// </summary>
			public enum TextAlign_Enum
			{
				[EnumerationValue("")]
				Null = 0,
				[EnumerationValue("center")]
				Center = 1,
				[EnumerationValue("justify")]
				Justify = 2,
				[EnumerationValue("left")]
				Left = 3,
				[EnumerationValue("right")]
				Right = 4
			}
		
			/// <summary>
			/// Underline is 5, with attribute text "underline"; None at 3 differs from Null at 0.
			/// </summary>
			public enum TextDecoration_Enum
			{
				[EnumerationValue("")]
				Null = 0,
				[EnumerationValue("blink")]
				Blink = 1,
				[EnumerationValue("line-through")]
				LineThrough = 2,
				[EnumerationValue("none")]
				None = 3,
				[EnumerationValue("overline")]
				Overline = 4,
				[EnumerationValue("underline")]
				Underline = 5
			}
		
			/// <summary>
			/// Ellipsis is 2, with attribute text "ellipsis".
			/// </summary>
			public enum TextOverflow_Enum
			{
				[EnumerationValue("")]
				Null = 0,
				[EnumerationValue("clip")]
				Clip = 1,
				[EnumerationValue("ellipsis")]
				Ellipsis = 2
			}
		
			/// <summary>
			/// Uppercase is 4 and Lowercase 2. None at 3 is a real choice.
			/// </summary>
			public enum TextTransform_Enum
			{
				[EnumerationValue("")]
				Null = 0,
				[EnumerationValue("capitalize")]
				Capitalize = 1,
				[EnumerationValue("lowercase")]
				Lowercase = 2,
				[EnumerationValue("none")]
				None = 3,
				[EnumerationValue("uppercase")]
				Uppercase = 4
			}
		
			/// <summary>
			/// Unlike the table enums, 0 here is Null, which shifts every other member up by one.
			/// (int)VerticalAlign_Enum.Top is 8 here but 3 in HTMLTBLROW.VerticalAlign_Enum, so the
			/// two must not be converted by number.
			/// </summary>
			public enum VerticalAlign_Enum
			{
				[EnumerationValue("")]
				Null = 0,
				[EnumerationValue("baseline")]
				Baseline = 1,
				[EnumerationValue("bottom")]
				Bottom = 2,
				[EnumerationValue("middle")]
				Middle = 3,
				[EnumerationValue("sub")]
				Sub = 4,
				[EnumerationValue("super")]
				Super = 5,
				[EnumerationValue("text-bottom")]
				TextBottom = 6,
				[EnumerationValue("text-top")]
				TextTop = 7,
				[EnumerationValue("top")]
				Top = 8
			}
			
			#endregion
		}
	}
}
