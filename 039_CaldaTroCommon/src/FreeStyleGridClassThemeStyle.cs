/*
 * Names the keys of a theme style for a free-style grid class, and the fixed values that several
 * of them accept. Most keys are CSS property names with hyphens turned into underscores, such as
 * "background_color" for background-color. The value classes keep CSS keywords with their hyphens,
 * such as "border-box". Keys for the grid lines carry a "lines_" prefix, and a few keys, such as
 * "ThemeStyleName" and "customCssProperties", are not CSS names. Unlike the FORM* classes, this
 * one has no enums, only string value classes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;

using Jalnora.Common;
using Jalnora.Common.Helpers;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Services;
using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Architecture.UI.Framework.Extensions;
using Jalnora.Architecture.UI.Framework.UIModel;
using Jalnora.Architecture.UI.Framework.UIModel.Properties;

using icp = Jalnora.Architecture.UI.Framework.UIModel.ICPExtension;
using prop = CaldaTro.Common.Properties.FreeStyleGridClassThemeStyle;
using p = Jalnora.Common.Properties;

namespace CaldaTro.Common
{
	public partial class Properties
	{
		public partial class FreeStyleGridClassThemeStyle
		{
			// Properties
			public const string MozBoxSizing			= "_moz_box_sizing";
			/// <summary>
			/// From here on each key is the CSS name with "-" replaced by "_". The field just
			/// above, MozBoxSizing, applies the same rule to -moz-box-sizing, which gives its key a
			/// leading underscore.
			/// </summary>
			public const string BackgroundAttachment	= "background_attachment";
			public const string BackgroundColor			= "background_color";
			public const string BackgroundImage			= "background_image";
			public const string BackgroundPosition		= "background_position";
			public const string BackgroundRepeat		= "background_repeat";
			public const string Blur					= "blur";
			public const string BorderBottom			= "border_bottom";
			public const string BorderBottomColor		= "border_bottom_color";
			/// <summary>
			/// The four corner radii drop "Border" from their field names, as in BottomLeftRadius
			/// for "border_bottom_left_radius", while their keys keep it.
			/// </summary>
			public const string BottomLeftRadius		= "border_bottom_left_radius";
			public const string BottomRightRadius		= "border_bottom_right_radius";
			public const string BorderColor				= "border_color";
			public const string BorderLeft				= "border_left";
			public const string BorderLeftColor			= "border_left_color";
			public const string BorderRadius			= "border_radius";
			public const string BorderRight				= "border_right";
			public const string BorderRightColor		= "border_right_color";
			public const string BorderStyle				= "border_style";
			public const string BorderTop				= "border_top";
			public const string BorderTopColor			= "border_top_color";
			public const string TopLeftRadius			= "border_top_left_radius";
			public const string TopRightRadius			= "border_top_right_radius";
			public const string BorderWidth				= "border_width";
			public const string Bottom					= "bottom";
			public const string BoxShadow				= "box_shadow";
			public const string BoxSizing				= "box_sizing";
			/// <summary>
			/// The box shadow is split over keys that do not follow CSS names: "boxblur",
			/// "boxshadow_color", "boxshadow_inset", "boxspread", "h_boxshadow" and "v_boxshadow".
			/// They are separate from "blur", "h_shadow", "v_shadow" and "shadow_color", which have
			/// no "box" in their keys.
			/// </summary>
			public const string Boxblur					= "boxblur"						;
			/// <summary>
			/// Color and Inset are short field names for box-shadow keys. Inset_Values below holds
			/// the constants offered for "boxshadow_inset".
			/// </summary>
			public const string Color					= "boxshadow_color";
			public const string Inset					= "boxshadow_inset";
			public const string Spread					= "boxspread"					;
			public const string Clear					= "clear";
			public const string Cursor					= "cursor";
			/// <summary>
			/// CustomProperties is stored as "customCssProperties", in camel case, unlike the
			/// CSS-derived keys around it.
			/// </summary>
			public const string CustomProperties		= "customCssProperties";
			public const string Display					= "display";
			public const string Float					= "float";
			/// <summary>
			/// GridBackgroundColor ("grid_background_color") and BackgroundColor
			/// ("background_color") are different keys.
			/// </summary>
			public const string GridBackgroundColor		= "grid_background_color";
			public const string Horizontal				= "h_boxshadow"					;
			public const string HorizontalShadow		= "h_shadow";
			public const string Height					= "height";
			public const string ImeMode					= "ime_mode";
			public const string Left					= "left";
			public const string LetterSpacing			= "letter_spacing";
			public const string LinesBackColor			= "lines_background_color";
			public const string LinesColor				= "lines_color";
			/// <summary>
			/// The font fields below belong to the lines, even though their names omit it. For
			/// example, FontFamily is "lines_font_family" and FontSize is "lines_font_size".
			/// FontStyle_Values, FontVariant_Values, FontWeight_Values and TextDecoration_Values
			/// therefore apply to these lines_ keys.
			/// </summary>
			public const string LinesFont				= "lines_font"					;	
			public const string FontFamily				= "lines_font_family"           ;
			public const string FontSize				= "lines_font_size"             ;
			public const string FontStyle				= "lines_font_style";
			public const string FontVariant				= "lines_font_variant";
			public const string FontWeight				= "lines_font_weight";
			public const string TextDecoration			= "lines_text_decoration";			
			/// <summary>
			/// LinesBackColorEven is stored under "linesEven_background_color", which mixes camel
			/// case and underscores. Keep the string as written.
			/// </summary>
			public const string LinesBackColorEven		= "linesEven_background_color"	;
			public const string ListStyleImage			= "list_style_image";
			public const string ListStylePosition		= "list_style_position";
			public const string ListStyleType			= "list_style_type";
			public const string Margin					= "margin";
			public const string MarginBottom			= "margin_bottom";
			public const string MarginLeft				= "margin_left";
			public const string MarginRight				= "margin_right";
			public const string MarginTop				= "margin_top";
			public const string MaxHeight				= "max_height";
			public const string MaxWidth				= "max_width";
			public const string MinHeight				= "min_height";
			public const string MinWidth				= "min_width";
			public const string Overflow				= "overflow";
			public const string Padding					= "padding";
			public const string PaddingBottom			= "padding_bottom";
			public const string PaddingLeft				= "padding_left";
			public const string PaddingRight			= "padding_right";
			public const string PaddingTop				= "padding_top";
			public const string Position				= "position";
			/// <summary>
			/// ResponsiveRuleId and the ThemeStyle keys below are not CSS names and keep their own
			/// casing.
			/// </summary>
			public const string ResponsiveRuleId		= "ResponsiveRuleId"			;
			public const string Right					= "right";
			public const string ShadowColor				= "shadow_color";
			public const string TextAlign				= "text_align";
			public const string TextIndent				= "text_indent";
			public const string TextOverflow			= "text_overflow";
			public const string TextShadow				= "text_shadow";
			public const string TextTransform			= "text_transform";
			public const string CanRename				= "ThemeStyleCanRename";
			public const string Description				= "ThemeStyleDescription";
			public const string ExternalClass			= "ThemeStyleExternalClass";
			/// <summary>
			/// Name here maps to "ThemeStyleName", not to "Name" as in the FORM* classes.
			/// </summary>
			public const string Name					= "ThemeStyleName";
			public const string Top						= "top";
			public const string Vertical				= "v_boxshadow"					;
			public const string VerticalShadow			= "v_shadow";
			public const string VerticalAlign			= "vertical_align";
			public const string Visibility				= "visibility";
			public const string WhiteSpace				= "white_space";
			public const string Width					= "width";
			public const string WordSpacing				= "word_spacing";
			
			
			// Properties values
			public class MozBoxSizing_Values
			{
				/// <summary>
				/// Each value class begins with a Null constant. The rest are CSS keywords that
				/// keep their hyphens, such as "border-box", unlike the keys, which use
				/// underscores.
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
			
			public class BorderStyle_Values
			{
				/// <summary>
				/// These border styles are CSS keyword strings, while FORMTEXT and FORMSFL store
				/// BorderStyle as the ints 0 to 2. The two kinds of BorderStyle_Values are not
				/// interchangeable.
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
			
			public class BoxSizing_Values
			{
				/// <summary>
				/// Inherit appears here but not in MozBoxSizing_Values, which offers PaddingBox
				/// instead.
				/// </summary>
				public const string Null = "";
				public const string BorderBox = "border-box";
				public const string ContentBox = "content-box";
				public const string Inherit = "inherit";
			}
			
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
			
			public class FontWeight_Values
			{
				public const string Null = "";
				/// <summary>
				/// C# identifiers cannot begin with a digit, so the numeric weights 100 to 900 are
				/// named V_100 to V_900. Their stored strings are the bare numbers.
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
				/// <summary>
				/// Keyword weights follow the numeric ones, so constants exist for both forms, for
				/// example "700" and "bold".
				/// </summary>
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
				/// <summary>
				/// This class uses the same words as FORMTEXT's HorizontalAlignment_Values
				/// ("center", "left", "right"), plus "justify", but it is a separate class with no
				/// enum.
				/// </summary>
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

		}
	}
}
