/*
 * Holds the property keys and allowed values of a button class theme style in
 * Properties.ButtonClassThemeStyle. Most keys are CSS property names in lowercase with underscores
 * in place of hyphens, as "border_bottom_left_radius" and "_moz_box_sizing". Beside them sit
 * button keys such as "ButtonBorderStyle" and "ButtonImagesBuilder", and the ThemeStyle keys
 * shared with BaseCSSClassThemeStyle. The nested _Values classes give the allowed strings for some
 * properties as const fields and keep the hyphens of the CSS keywords, as "border-box". No enums
 * sit beside them; AttributeClassThemeStyle declares enums with matching strings for several of
 * these properties.
 */
using System;

namespace CaldaTro.Common
{
	public partial class Properties
	{
		public partial class ButtonClassThemeStyle
		{
			/// <summary>
			/// The constants are sorted by their string, ignoring case, rather than by name. That
			/// is why MozBoxSizing comes first with its leading underscore, and why Name
			/// ("ThemeStyleName") falls between TextTransform and Top.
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
			/// BottomLeftRadius, BottomRightRadius, TopLeftRadius and TopRightRadius drop Border
			/// from the name but keep "border_" in the string.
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
			/// Box shadow is spread over BoxShadow, Boxblur, Color, Inset, Spread, Horizontal and
			/// Vertical, whose strings all contain "box". Color is "boxshadow_color", not the text
			/// color, which is Forecolor with "color".
			/// </summary>
			public const string BoxShadow = "box_shadow";
			public const string BoxSizing = "box_sizing";
			public const string Boxblur = "boxblur";
			public const string Color = "boxshadow_color";
			public const string Inset = "boxshadow_inset";
			public const string Spread = "boxspread";
			/// <summary>
			/// BackImage, LeftImage and RightImage begin with "buttonBackground", "buttonLeft" and
			/// "buttonRight", each followed by "_background_image".
			/// </summary>
			public const string BackImage = "buttonBackground_background_image";
			/// <summary>
			/// Takes one of the two strings in Buttonborderstyle_Values.
			/// </summary>
			public const string Buttonborderstyle = "ButtonBorderStyle";
			public const string CreateImages = "ButtonImagesBuilder";
			public const string LeftImage = "buttonLeft_background_image";
			public const string RightImage = "buttonRight_background_image";
			public const string Clear = "clear";
			public const string Forecolor = "color";
			public const string Cursor = "cursor";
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
			/// Horizontal is "h_boxshadow" while HorizontalShadow is "h_shadow", and Vertical and
			/// VerticalShadow split the same way, so check the string and not only the name.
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
			/// ResponsiveRuleId and the four ThemeStyle keys below have the same text as in
			/// BaseCSSClassThemeStyle.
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
			/// Every _Values class here except Buttonborderstyle_Values starts with Null as the
			/// empty string for an unset property.
			/// </summary>
			public class MozBoxSizing_Values
			{
				public const string Null = "";
				public const string BorderBox = "border-box";
				public const string ContentBox = "content-box";
				public const string PaddingBox = "padding-box";
			}

			/// <summary>
			/// Only fixed and scroll are allowed besides the empty Null.
			/// </summary>
			public class BackgroundAttachment_Values
			{
				public const string Null = "";
				public const string Fixed = "fixed";
				public const string Scroll = "scroll";
			}

			/// <summary>
			/// The strings keep their hyphens, as "no-repeat", even though the property keys above
			/// use underscores.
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
			/// Ten entries, four more than the SD BorderStyle_Values lists: groove, inset, outset
			/// and ridge.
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
			/// Unlike MozBoxSizing_Values, this list has inherit but no padding-box.
			/// </summary>
			public class BoxSizing_Values
			{
				public const string Null = "";
				public const string BorderBox = "border-box";
				public const string ContentBox = "content-box";
				public const string Inherit = "inherit";
			}

			/// <summary>
			/// Offers only the empty Null and "inset", the same pair as
			/// AttributeClassThemeStyle.Inset_Enum.
			/// </summary>
			public class Inset_Values
			{
				public const string Null = "";
				public const string Inset = "inset";
			}

			/// <summary>
			/// There is no Null entry here, so the only strings listed are "rounded" and
			/// "standard".
			/// </summary>
			public class Buttonborderstyle_Values
			{
				public const string Rounded = "rounded";
				public const string Standard = "standard";
			}

			/// <summary>
			/// Adds "both" to the left, none and right strings of Float_Values.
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
			/// The longest list here, with 34 entries counting Null.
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
			/// Eighteen entries counting Null; since these are constants and not enum members,
			/// inserting one in the middle changes no other value.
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
			/// Holds the same strings as AttributeClassThemeStyle.Float_Enum, so the two should be
			/// changed together.
			/// </summary>
			public class Float_Values
			{
				public const string Null = "";
				public const string Left = "left";
				public const string None = "none";
				public const string Right = "right";
			}

			/// <summary>
			/// All four strings match AttributeClassThemeStyle.FontStyle_Enum, oblique included,
			/// unlike the SD font style lists.
			/// </summary>
			public class FontStyle_Values
			{
				public const string Null = "";
				public const string Italic = "italic";
				public const string Normal = "normal";
				public const string Oblique = "oblique";
			}

			/// <summary>
			/// Matches AttributeClassThemeStyle.FontVariant_Enum, with "small-caps" hyphenated.
			/// </summary>
			public class FontVariant_Values
			{
				public const string Null = "";
				public const string Normal = "normal";
				public const string SmallCaps = "small-caps";
			} 
		}
	}
}
