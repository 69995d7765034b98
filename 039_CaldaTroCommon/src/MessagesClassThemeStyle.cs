namespace CaldaTro.Common
{
	using System;
	using System.ComponentModel;
	using System.Reflection;
	using System.Resources;
	using Jalnora.Common;
	using Jalnora.Common.Properties;


	/// <summary>
	///class for localization of resources in namespace CaldaTro.Common
	/// </summary>
	public partial class Properties
	{
		/// <summary>
		///MessagesClassThemeStyle localization resources
		/// </summary>
		public partial class MessagesClassThemeStyle
		{
			/// <summary>
			///-moz-box-sizing
			/// </summary>
			public const string MozBoxSizing = "_moz_box_sizing";
			/// <summary>
			///background-attachment
			/// </summary>
			public const string BackgroundAttachment = "background_attachment";
			/// <summary>
			///background-color
			/// </summary>
			public const string BackgroundColor = "background_color";
			/// <summary>
			///background-image
			/// </summary>
			public const string BackgroundImage = "background_image";
			/// <summary>
			///background-position
			/// </summary>
			public const string BackgroundPosition = "background_position";
			/// <summary>
			///background-repeat
			/// </summary>
			public const string BackgroundRepeat = "background_repeat";
			/// <summary>
			///blur
			/// </summary>
			public const string Blur = "blur";
			/// <summary>
			///border-bottom
			/// </summary>
			public const string BorderBottom = "border_bottom";
			/// <summary>
			///border-bottom-color
			/// </summary>
			public const string BorderBottomColor = "border_bottom_color";
			/// <summary>
			///border-bottom-left-radius
			/// </summary>
			public const string BottomLeftRadius = "border_bottom_left_radius";
			/// <summary>
			///border-bottom-right-radius
			/// </summary>
			public const string BottomRightRadius = "border_bottom_right_radius";
			/// <summary>
			///border-color
			/// </summary>
			public const string BorderColor = "border_color";
			/// <summary>
			///border-left
			/// </summary>
			public const string BorderLeft = "border_left";
			/// <summary>
			///border-left-color
			/// </summary>
			public const string BorderLeftColor = "border_left_color";
			/// <summary>
			///border-radius
			/// </summary>
			public const string BorderRadius = "border_radius";
			/// <summary>
			///border-right
			/// </summary>
			public const string BorderRight = "border_right";
			/// <summary>
			///border-right-color
			/// </summary>
			public const string BorderRightColor = "border_right_color";
			/// <summary>
			///border-style
			/// </summary>
			public const string BorderStyle = "border_style";
			/// <summary>
			///border-top
			/// </summary>
			public const string BorderTop = "border_top";
			/// <summary>
			///border-top-color
			/// </summary>
			public const string BorderTopColor = "border_top_color";
			/// <summary>
			///border-top-left-radius
			/// </summary>
			public const string TopLeftRadius = "border_top_left_radius";
			/// <summary>
			///border-top-right-radius
			/// </summary>
			public const string TopRightRadius = "border_top_right_radius";
			/// <summary>
			///border-width
			/// </summary>
			public const string BorderWidth = "border_width";
			/// <summary>
			///bottom
			/// </summary>
			public const string Bottom = "bottom";
			/// <summary>
			///box-shadow
			/// </summary>
			public const string BoxShadow = "box_shadow";
			/// <summary>
			///box-sizing
			/// </summary>
			public const string BoxSizing = "box_sizing";
			/// <summary>
			///boxblur
			/// </summary>
			public const string Boxblur = "boxblur";
			/// <summary>
			///color
			/// </summary>
			public const string Color = "boxshadow_color";
			/// <summary>
			///boxshadow_inset
			/// </summary>
			public const string Inset = "boxshadow_inset";
			/// <summary>
			///boxspread
			/// </summary>
			public const string Spread = "boxspread";
			/// <summary>
			///clear
			/// </summary>
			public const string Clear = "clear";
			/// <summary>
			///color
			/// </summary>
			public const string Forecolor = "color";
			/// <summary>
			///cursor
			/// </summary>
			public const string Cursor = "cursor";
			/// <summary>
			///Custom properties CSS
			/// </summary>
			public const string CustomProperties = "customCssProperties";
			/// <summary>
			///display
			/// </summary>
			public const string Display = "display";
			/// <summary>
			///float
			/// </summary>
			public const string Float = "float";
			/// <summary>
			///Font
			/// </summary>
			public const string Font = "font";
			/// <summary>
			///font-family
			/// </summary>
			public const string FontFamily = "font_family";
			/// <summary>
			///font-size
			/// </summary>
			public const string FontSize = "font_size";
			/// <summary>
			///font-style
			/// </summary>
			public const string FontStyle = "font_style";
			/// <summary>
			///font-variant
			/// </summary>
			public const string FontVariant = "font_variant";
			/// <summary>
			///font-weight
			/// </summary>
			public const string FontWeight = "font_weight";
			/// <summary>
			///boxblur
			/// </summary>
			public const string Horizontal = "h_boxshadow";
			/// <summary>
			///h_shadow
			/// </summary>
			public const string HorizontalShadow = "h_shadow";
			/// <summary>
			///height
			/// </summary>
			public const string Height = "height";
			/// <summary>
			///ime-mode
			/// </summary>
			public const string ImeMode = "ime_mode";
			/// <summary>
			///left
			/// </summary>
			public const string Left = "left";
			/// <summary>
			///letter-spacing
			/// </summary>
			public const string LetterSpacing = "letter_spacing";
			/// <summary>
			///list-style-image
			/// </summary>
			public const string ListStyleImage = "list_style_image";
			/// <summary>
			///list-style-position
			/// </summary>
			public const string ListStylePosition = "list_style_position";
			/// <summary>
			///list-style-type
			/// </summary>
			public const string ListStyleType = "list_style_type";
			/// <summary>
			///margin
			/// </summary>
			public const string Margin = "margin";
			/// <summary>
			///margin-bottom
			/// </summary>
			public const string MarginBottom = "margin_bottom";
			/// <summary>
			///margin-left
			/// </summary>
			public const string MarginLeft = "margin_left";
			/// <summary>
			///margin-right
			/// </summary>
			public const string MarginRight = "margin_right";
			/// <summary>
			///margin-top
			/// </summary>
			public const string MarginTop = "margin_top";
			/// <summary>
			///max-height
			/// </summary>
			public const string MaxHeight = "max_height";
			/// <summary>
			///max-width
			/// </summary>
			public const string MaxWidth = "max_width";
			/// <summary>
			///min-height
			/// </summary>
			public const string MinHeight = "min_height";
			/// <summary>
			///min-width
			/// </summary>
			public const string MinWidth = "min_width";
			/// <summary>
			///overflow
			/// </summary>
			public const string Overflow = "overflow";
			/// <summary>
			///padding
			/// </summary>
			public const string Padding = "padding";
			/// <summary>
			///padding-bottom
			/// </summary>
			public const string PaddingBottom = "padding_bottom";
			/// <summary>
			///padding-left
			/// </summary>
			public const string PaddingLeft = "padding_left";
			/// <summary>
			///padding-right
			/// </summary>
			public const string PaddingRight = "padding_right";
			/// <summary>
			///padding-top
			/// </summary>
			public const string PaddingTop = "padding_top";
			/// <summary>
			///position
			/// </summary>
			public const string Position = "position";
			/// <summary>
			///Responsive Rule Id
			/// </summary>
			public const string ResponsiveRuleId = "ResponsiveRuleId";
			/// <summary>
			///right
			/// </summary>
			public const string Right = "right";
			/// <summary>
			///box shadow color
			/// </summary>
			public const string ShadowColor = "shadow_color";
			/// <summary>
			///text-align
			/// </summary>
			public const string TextAlign = "text_align";
			/// <summary>
			///text-decoration
			/// </summary>
			public const string TextDecoration = "text_decoration";
			/// <summary>
			///text-indent
			/// </summary>
			public const string TextIndent = "text_indent";
			/// <summary>
			///text-overflow
			/// </summary>
			public const string TextOverflow = "text_overflow";
			/// <summary>
			///text shadow
			/// </summary>
			public const string TextShadow = "text_shadow";
			/// <summary>
			///text-transform
			/// </summary>
			public const string TextTransform = "text_transform";
			/// <summary>
			///Can rename?
			/// </summary>
			public const string CanRename = "ThemeStyleCanRename";
			/// <summary>
			///A brief description of the Style ID
			/// </summary>
			public const string Description = "ThemeStyleDescription";
			/// <summary>
			///External class name
			/// </summary>
			public const string ExternalClass = "ThemeStyleExternalClass";
			/// <summary>
			///Style ID name
			/// </summary>
			public const string Name = "ThemeStyleName";
			/// <summary>
			///top
			/// </summary>
			public const string Top = "top";
			/// <summary>
			///boxvert
			/// </summary>
			public const string Vertical = "v_boxshadow";
			/// <summary>
			///v_shadow
			/// </summary>
			public const string VerticalShadow = "v_shadow";
			/// <summary>
			///vertical-align
			/// </summary>
			public const string VerticalAlign = "vertical_align";
			/// <summary>
			///visibility
			/// </summary>
			public const string Visibility = "visibility";
			/// <summary>
			///white-space
			/// </summary>
			public const string WhiteSpace = "white_space";
			/// <summary>
			///width
			/// </summary>
			public const string Width = "width";
			/// <summary>
			///word-spacing
			/// </summary>
			public const string WordSpacing = "word_spacing";

			#region MozBoxSizing_Enum
			/// <summary>
			///Possible values for the [-moz-box-sizing] property of a MessagesClassThemeStyle
			/// </summary>
			public class MozBoxSizing_Values
			{
				/// <summary>
				///Default value
				/// </summary>
				public const string Null = "";
				/// <summary>
				///border-box
				/// </summary>
				public const string BorderBox = "border-box";
				/// <summary>
				///content-box
				/// </summary>
				public const string ContentBox = "content-box";
				/// <summary>
				///padding-box
				/// </summary>
				public const string PaddingBox = "padding-box";
			}
			#endregion

			#region BackgroundAttachment_Enum
			/// <summary>
			///Possible values for the [background-attachment] property of a MessagesClassThemeStyle
			/// </summary>
			public class BackgroundAttachment_Values
			{
				/// <summary>
				///Default value
				/// </summary>
				public const string Null = "";
				/// <summary>
				///fixed
				/// </summary>
				public const string Fixed = "fixed";
				/// <summary>
				///scroll
				/// </summary>
				public const string Scroll = "scroll";
			}
			#endregion

			#region BackgroundRepeat_Enum
			/// <summary>
			///Possible values for the [background-repeat] property of a MessagesClassThemeStyle
			/// </summary>
			public class BackgroundRepeat_Values
			{
				/// <summary>
				///Default value
				/// </summary>
				public const string Null = "";
				/// <summary>
				///no-repeat
				/// </summary>
				public const string NoRepeat = "no-repeat";
				/// <summary>
				///repeat
				/// </summary>
				public const string Repeat = "repeat";
				/// <summary>
				///repeat-x
				/// </summary>
				public const string RepeatX = "repeat-x";
				/// <summary>
				///repeat-y
				/// </summary>
				public const string RepeatY = "repeat-y";
			}
			#endregion

			#region BorderStyle_Enum
			/// <summary>
			///Possible values for the [border-style] property of a MessagesClassThemeStyle
			/// </summary>
			public class BorderStyle_Values
			{
				/// <summary>
				///Default value
				/// </summary>
				public const string Null = "";
				/// <summary>
				///dashed
				/// </summary>
				public const string Dashed = "dashed";
				/// <summary>
				///dotted
				/// </summary>
				public const string Dotted = "dotted";
				/// <summary>
				///double
				/// </summary>
				public const string Double = "double";
				/// <summary>
				///groove
				/// </summary>
				public const string Groove = "groove";
				/// <summary>
				///inset
				/// </summary>
				public const string Inset = "inset";
				/// <summary>
				///none
				/// </summary>
				public const string None = "none";
				/// <summary>
				///outset
				/// </summary>
				public const string Outset = "outset";
				/// <summary>
				///ridge
				/// </summary>
				public const string Ridge = "ridge";
				/// <summary>
				///solid
				/// </summary>
				public const string Solid = "solid";
			}
			#endregion

			#region BoxSizing_Enum
			/// <summary>
			///Possible values for the [box-sizing] property of a MessagesClassThemeStyle
			/// </summary>
			public class BoxSizing_Values
			{
				/// <summary>
				///Default value
				/// </summary>
				public const string Null = "";
				/// <summary>
				///border-box
				/// </summary>
				public const string BorderBox = "border-box";
				/// <summary>
				///content-box
				/// </summary>
				public const string ContentBox = "content-box";
				/// <summary>
				///inherit
				/// </summary>
				public const string Inherit = "inherit";
			}
			#endregion

			#region Inset_Enum
			/// <summary>
			///Possible values for the [boxblur] property of a MessagesClassThemeStyle
			/// </summary>
			public class Inset_Values
			{
				/// <summary>
				///Default value
				/// </summary>
				public const string Null = "";
				/// <summary>
				///boxshadow_inset
				/// </summary>
				public const string Inset = "inset";
			}
			#endregion

			#region Clear_Enum
			/// <summary>
			///Possible values for the [clear] property of a MessagesClassThemeStyle
			/// </summary>
			public class Clear_Values
			{
				/// <summary>
				///Default value
				/// </summary>
				public const string Null = "";
				/// <summary>
				///both
				/// </summary>
				public const string Both = "both";
				/// <summary>
				///left
				/// </summary>
				public const string Left = "left";
				/// <summary>
				///none
				/// </summary>
				public const string None = "none";
				/// <summary>
				///right
				/// </summary>
				public const string Right = "right";
			}
			#endregion

			#region Cursor_Enum
			/// <summary>
			///Possible values for the [cursor] property of a MessagesClassThemeStyle
			/// </summary>
			public class Cursor_Values
			{
				/// <summary>
				///Default value
				/// </summary>
				public const string Null = "";
				/// <summary>
				///alias
				/// </summary>
				public const string Alias = "alias";
				/// <summary>
				///all-scroll
				/// </summary>
				public const string AllScroll = "all-scroll";
				/// <summary>
				///auto
				/// </summary>
				public const string Auto = "auto";
				/// <summary>
				///cell
				/// </summary>
				public const string Cell = "cell";
				/// <summary>
				///col-resize
				/// </summary>
				public const string ColResize = "col-resize";
				/// <summary>
				///context-menu
				/// </summary>
				public const string ContextMenu = "context-menu";
				/// <summary>
				///copy
				/// </summary>
				public const string Copy = "copy";
				/// <summary>
				///crosshair
				/// </summary>
				public const string Crosshair = "crosshair";
				/// <summary>
				///default
				/// </summary>
				public const string Default = "default";
				/// <summary>
				///e-resize
				/// </summary>
				public const string EResize = "e-resize";
				/// <summary>
				///ew-resize
				/// </summary>
				public const string EwResize = "ew-resize";
				/// <summary>
				///hand
				/// </summary>
				public const string Hand = "hand";
				/// <summary>
				///help
				/// </summary>
				public const string Help = "help";
				/// <summary>
				///move
				/// </summary>
				public const string Move = "move";
				/// <summary>
				///ne-resize
				/// </summary>
				public const string NeResize = "ne-resize";
				/// <summary>
				///nesw-resize
				/// </summary>
				public const string NeswResize = "nesw-resize";
				/// <summary>
				///no-drop
				/// </summary>
				public const string NoDrop = "no-drop";
				/// <summary>
				///none
				/// </summary>
				public const string None = "none";
				/// <summary>
				///not-allowed
				/// </summary>
				public const string NotAllowed = "not-allowed";
				/// <summary>
				///n-resize
				/// </summary>
				public const string NResize = "n-resize";
				/// <summary>
				///ns-resize
				/// </summary>
				public const string NsResize = "ns-resize";
				/// <summary>
				///nw-resize
				/// </summary>
				public const string NwResize = "nw-resize";
				/// <summary>
				///nwse-resize
				/// </summary>
				public const string NwseResize = "nwse-resize";
				/// <summary>
				///pointer
				/// </summary>
				public const string Pointer = "pointer";
				/// <summary>
				///progress
				/// </summary>
				public const string Progress = "progress";
				/// <summary>
				///row-resize
				/// </summary>
				public const string RowResize = "row-resize";
				/// <summary>
				///se-resize
				/// </summary>
				public const string SeResize = "se-resize";
				/// <summary>
				///s-resize
				/// </summary>
				public const string SResize = "s-resize";
				/// <summary>
				///sw-resize
				/// </summary>
				public const string SwResize = "sw-resize";
				/// <summary>
				///text
				/// </summary>
				public const string Text = "text";
				/// <summary>
				///vertical-text
				/// </summary>
				public const string VerticalText = "vertical-text";
				/// <summary>
				///wait
				/// </summary>
				public const string Wait = "wait";
				/// <summary>
				///w-resize
				/// </summary>
				public const string WResize = "w-resize";
			}
			#endregion

			#region Display_Enum
			/// <summary>
			///Possible values for the [display] property of a MessagesClassThemeStyle
			/// </summary>
			public class Display_Values
			{
				/// <summary>
				///Default value
				/// </summary>
				public const string Null = "";
				/// <summary>
				///block
				/// </summary>
				public const string Block = "block";
				/// <summary>
				///inherit
				/// </summary>
				public const string Inherit = "inherit";
				/// <summary>
				///inline
				/// </summary>
				public const string Inline = "inline";
				/// <summary>
				///inline-block
				/// </summary>
				public const string InlineBlock = "inline-block";
				/// <summary>
				///inline-table
				/// </summary>
				public const string InlineTable = "inline-table";
				/// <summary>
				///list-item
				/// </summary>
				public const string ListItem = "list-item";
				/// <summary>
				///none
				/// </summary>
				public const string None = "none";
				/// <summary>
				///run-in
				/// </summary>
				public const string RunIn = "run-in";
				/// <summary>
				///table
				/// </summary>
				public const string Table = "table";
				/// <summary>
				///table-caption
				/// </summary>
				public const string TableCaption = "table-caption";
				/// <summary>
				///table-cell
				/// </summary>
				public const string TableCell = "table-cell";
				/// <summary>
				///table-column
				/// </summary>
				public const string TableColumn = "table-column";
				/// <summary>
				///table-column-group
				/// </summary>
				public const string TableColumnGroup = "table-column-group";
				/// <summary>
				///table-footer-group
				/// </summary>
				public const string TableFooterGroup = "table-footer-group";
				/// <summary>
				///table-header-group
				/// </summary>
				public const string TableHeaderGroup = "table-header-group";
				/// <summary>
				///table-row
				/// </summary>
				public const string TableRow = "table-row";
				/// <summary>
				///table-row-group
				/// </summary>
				public const string TableRowGroup = "table-row-group";
			}
			#endregion

			#region Float_Enum
			/// <summary>
			///Possible values for the [float] property of a MessagesClassThemeStyle
			/// </summary>
			public class Float_Values
			{
				/// <summary>
				///Default value
				/// </summary>
				public const string Null = "";
				/// <summary>
				///left
				/// </summary>
				public const string Left = "left";
				/// <summary>
				///none
				/// </summary>
				public const string None = "none";
				/// <summary>
				///right
				/// </summary>
				public const string Right = "right";
			}
			#endregion

			#region FontStyle_Enum
			/// <summary>
			///Possible values for the [font-style] property of a MessagesClassThemeStyle
			/// </summary>
			public class FontStyle_Values
			{
				/// <summary>
				///Default value
				/// </summary>
				public const string Null = "";
				/// <summary>
				///italic
				/// </summary>
				public const string Italic = "italic";
				/// <summary>
				///normal
				/// </summary>
				public const string Normal = "normal";
				/// <summary>
				///oblique
				/// </summary>
				public const string Oblique = "oblique";
			}
			#endregion

			#region FontVariant_Enum
			/// <summary>
			///Possible values for the [font-variant] property of a MessagesClassThemeStyle
			/// </summary>
			public class FontVariant_Values
			{
				/// <summary>
				///Default value
				/// </summary>
				public const string Null = "";
				/// <summary>
				///normal
				/// </summary>
				public const string Normal = "normal";
				/// <summary>
				///small-caps
				/// </summary>
				public const string SmallCaps = "small-caps";
			}
			#endregion

			#region FontWeight_Enum
			/// <summary>
			///Possible values for the [font-weight] property of a MessagesClassThemeStyle
			/// </summary>
			public class FontWeight_Values
			{
				/// <summary>
				///Default value
				/// </summary>
				public const string Null = "";
				/// <summary>
				///100
				/// </summary>
				public const string V_100 = "100";
				/// <summary>
				///200
				/// </summary>
				public const string V_200 = "200";
				/// <summary>
				///300
				/// </summary>
				public const string V_300 = "300";
				/// <summary>
				///400
				/// </summary>
				public const string V_400 = "400";
				/// <summary>
				///500
				/// </summary>
				public const string V_500 = "500";
				/// <summary>
				///600
				/// </summary>
				public const string V_600 = "600";
				/// <summary>
				///700
				/// </summary>
				public const string V_700 = "700";
				/// <summary>
				///800
				/// </summary>
				public const string V_800 = "800";
				/// <summary>
				///900
				/// </summary>
				public const string V_900 = "900";
				/// <summary>
				///bold
				/// </summary>
				public const string Bold = "bold";
				/// <summary>
				///bolder
				/// </summary>
				public const string Bolder = "bolder";
				/// <summary>
				///lighter
				/// </summary>
				public const string Lighter = "lighter";
				/// <summary>
				///normal
				/// </summary>
				public const string Normal = "normal";
			}
			#endregion

			#region ImeMode_Enum
			/// <summary>
			///Possible values for the [ime-mode] property of a MessagesClassThemeStyle
			/// </summary>
			public class ImeMode_Values
			{
				/// <summary>
				///Default value
				/// </summary>
				public const string Null = "";
				/// <summary>
				///active
				/// </summary>
				public const string Active = "active";
				/// <summary>
				///auto
				/// </summary>
				public const string Auto = "auto";
				/// <summary>
				///disabled
				/// </summary>
				public const string Disabled = "disabled";
				/// <summary>
				///inactive
				/// </summary>
				public const string Inactive = "inactive";
			}
			#endregion

			#region ListStylePosition_Enum
			/// <summary>
			///Possible values for the [list-style-position] property of a MessagesClassThemeStyle
			/// </summary>
			public class ListStylePosition_Values
			{
				/// <summary>
				///Default value
				/// </summary>
				public const string Null = "";
				/// <summary>
				///inside
				/// </summary>
				public const string Inside = "inside";
				/// <summary>
				///Outside: Use the browser default
				/// </summary>
				public const string Outside = "outside";
			}
			#endregion

			#region ListStyleType_Enum
			/// <summary>
			///Possible values for the [list-style-type] property of a MessagesClassThemeStyle
			/// </summary>
			public class ListStyleType_Values
			{
				/// <summary>
				///Default value
				/// </summary>
				public const string Null = "";
				/// <summary>
				///circle
				/// </summary>
				public const string Circle = "circle";
				/// <summary>
				///decimal
				/// </summary>
				public const string Decimal = "decimal";
				/// <summary>
				///disc
				/// </summary>
				public const string Disc = "disc";
				/// <summary>
				///lower-alpha
				/// </summary>
				public const string LowerAlpha = "lower-alpha";
				/// <summary>
				///lower-roman
				/// </summary>
				public const string LowerRoman = "lower-roman";
				/// <summary>
				///none
				/// </summary>
				public const string None = "none";
				/// <summary>
				///square
				/// </summary>
				public const string Square = "square";
				/// <summary>
				///upper-roman
				/// </summary>
				public const string UpperRoman = "upper-roman";
			}
			#endregion

			#region Overflow_Enum
			/// <summary>
			///Possible values for the [overflow] property of a MessagesClassThemeStyle
			/// </summary>
			public class Overflow_Values
			{
				/// <summary>
				///Default value
				/// </summary>
				public const string Null = "";
				/// <summary>
				///auto
				/// </summary>
				public const string Auto = "auto";
				/// <summary>
				///hidden
				/// </summary>
				public const string Hidden = "hidden";
				/// <summary>
				///scroll
				/// </summary>
				public const string Scroll = "scroll";
				/// <summary>
				///visible
				/// </summary>
				public const string Visible = "visible";
			}
			#endregion

			#region Position_Enum
			/// <summary>
			///Possible values for the [position] property of a MessagesClassThemeStyle
			/// </summary>
			public class Position_Values
			{
				/// <summary>
				///Default value
				/// </summary>
				public const string Null = "";
				/// <summary>
				///absolute
				/// </summary>
				public const string Absolute = "absolute";
				/// <summary>
				///fixed
				/// </summary>
				public const string Fixed = "fixed";
				/// <summary>
				///inherit
				/// </summary>
				public const string Inherit = "inherit";
				/// <summary>
				///relative
				/// </summary>
				public const string Relative = "relative";
				/// <summary>
				///static
				/// </summary>
				public const string Static = "static";
			}
			#endregion

			#region TextAlign_Enum
			/// <summary>
			///Possible values for the [text-align] property of a MessagesClassThemeStyle
			/// </summary>
			public class TextAlign_Values
			{
				/// <summary>
				///Default value
				/// </summary>
				public const string Null = "";
				/// <summary>
				///center
				/// </summary>
				public const string Center = "center";
				/// <summary>
				///justify
				/// </summary>
				public const string Justify = "justify";
				/// <summary>
				///left
				/// </summary>
				public const string Left = "left";
				/// <summary>
				///right
				/// </summary>
				public const string Right = "right";
			}
			#endregion

			#region TextDecoration_Enum
			/// <summary>
			///Possible values for the [text-decoration] property of a MessagesClassThemeStyle
			/// </summary>
			public class TextDecoration_Values
			{
				/// <summary>
				///Default value
				/// </summary>
				public const string Null = "";
				/// <summary>
				///blink
				/// </summary>
				public const string Blink = "blink";
				/// <summary>
				///line-through
				/// </summary>
				public const string LineThrough = "line-through";
				/// <summary>
				///none
				/// </summary>
				public const string None = "none";
				/// <summary>
				///overline
				/// </summary>
				public const string Overline = "overline";
				/// <summary>
				///underline
				/// </summary>
				public const string Underline = "underline";
			}
			#endregion

			#region TextOverflow_Enum
			/// <summary>
			///Possible values for the [text-overflow] property of a MessagesClassThemeStyle
			/// </summary>
			public class TextOverflow_Values
			{
				/// <summary>
				///Default value
				/// </summary>
				public const string Null = "";
				/// <summary>
				///clip
				/// </summary>
				public const string Clip = "clip";
				/// <summary>
				///ellipsis
				/// </summary>
				public const string Ellipsis = "ellipsis";
			}
			#endregion

			#region TextTransform_Enum
			/// <summary>
			///Possible values for the [text-transform] property of a MessagesClassThemeStyle
			/// </summary>
			public class TextTransform_Values
			{
				/// <summary>
				///Default value
				/// </summary>
				public const string Null = "";
				/// <summary>
				///capitalize
				/// </summary>
				public const string Capitalize = "capitalize";
				/// <summary>
				///lowercase
				/// </summary>
				public const string Lowercase = "lowercase";
				/// <summary>
				///none
				/// </summary>
				public const string None = "none";
				/// <summary>
				///uppercase
				/// </summary>
				public const string Uppercase = "uppercase";
			}
			#endregion

			#region VerticalAlign_Enum
			/// <summary>
			///Possible values for the [vertical-align] property of a MessagesClassThemeStyle
			/// </summary>
			public class VerticalAlign_Values
			{
				/// <summary>
				///Default value
				/// </summary>
				public const string Null = "";
				/// <summary>
				///baseline
				/// </summary>
				public const string Baseline = "baseline";
				/// <summary>
				///bottom
				/// </summary>
				public const string Bottom = "bottom";
				/// <summary>
				///middle
				/// </summary>
				public const string Middle = "middle";
				/// <summary>
				///sub
				/// </summary>
				public const string Sub = "sub";
				/// <summary>
				///super
				/// </summary>
				public const string Super = "super";
				/// <summary>
				///text-bottom
				/// </summary>
				public const string TextBottom = "text-bottom";
				/// <summary>
				///text-top
				/// </summary>
				public const string TextTop = "text-top";
				/// <summary>
				///top
				/// </summary>
				public const string Top = "top";
			}
			#endregion

			#region Visibility_Enum
			/// <summary>
			///Possible values for the [visibility] property of a MessagesClassThemeStyle
			/// </summary>
			public class Visibility_Values
			{
				/// <summary>
				///Default value
				/// </summary>
				public const string Null = "";
				/// <summary>
				///collapse
				/// </summary>
				public const string Collapse = "collapse";
				/// <summary>
				///hidden
				/// </summary>
				public const string Hidden = "hidden";
				/// <summary>
				///inherit
				/// </summary>
				public const string Inherit = "inherit";
				/// <summary>
				///visible
				/// </summary>
				public const string Visible = "visible";
			}
			#endregion

			#region WhiteSpace_Enum
			/// <summary>
			///Possible values for the [white-space] property of a MessagesClassThemeStyle
			/// </summary>
			public class WhiteSpace_Values
			{
				/// <summary>
				///Default value
				/// </summary>
				public const string Null = "";
				/// <summary>
				///normal
				/// </summary>
				public const string Normal = "normal";
				/// <summary>
				///nowrap
				/// </summary>
				public const string Nowrap = "nowrap";
				/// <summary>
				///pre
				/// </summary>
				public const string Pre = "pre";
			}

            #endregion

            #region BackgroundAttachment_Enum
            /// <summary>
            ///Localized enumeration values for possible values for the [background-attachment] property of a MessagesClassThemeStyle
            /// </summary>
            public enum BackgroundAttachment_Enum
			{
				/// <summary>
				///Default value
				/// </summary>
				[EnumerationValue("")]
				Null,
				/// <summary>
				///fixed
				/// </summary>
				[EnumerationValue("fixed")]
				Fixed,
				/// <summary>
				///scroll
				/// </summary>
				[EnumerationValue("scroll")]
				Scroll,
			}
			#endregion

			#region BackgroundRepeat_Enum
			/// <summary>
			///Localized enumeration values for possible values for the [background-repeat] property of a MessagesClassThemeStyle
			/// </summary>
			public enum BackgroundRepeat_Enum
			{
				/// <summary>
				///Default value
				/// </summary>
				[EnumerationValue("")]
				Null,
				/// <summary>
				///no-repeat
				/// </summary>
				[EnumerationValue("no-repeat")]
				NoRepeat,
				/// <summary>
				///repeat
				/// </summary>
				[EnumerationValue("repeat")]
				Repeat,
				/// <summary>
				///repeat-x
				/// </summary>
				[EnumerationValue("repeat-x")]
				RepeatX,
				/// <summary>
				///repeat-y
				/// </summary>
				[EnumerationValue("repeat-y")]
				RepeatY,
			}
			#endregion

			#region BorderStyle_Enum
			/// <summary>
			///Localized enumeration values for possible values for the [border-style] property of a MessagesClassThemeStyle
			/// </summary>
			public enum BorderStyle_Enum
			{
				/// <summary>
				///Default value
				/// </summary>
				[EnumerationValue("")]
				Null,
				/// <summary>
				///dashed
				/// </summary>
				[EnumerationValue("dashed")]
				Dashed,
				/// <summary>
				///dotted
				/// </summary>
				[EnumerationValue("dotted")]
				Dotted,
				/// <summary>
				///double
				/// </summary>
				[EnumerationValue("double")]
				Double,
				/// <summary>
				///groove
				/// </summary>
				[EnumerationValue("groove")]
				Groove,
				/// <summary>
				///inset
				/// </summary>
				[EnumerationValue("inset")]
				Inset,
				/// <summary>
				///none
				/// </summary>
				[EnumerationValue("none")]
				None,
				/// <summary>
				///outset
				/// </summary>
				[EnumerationValue("outset")]
				Outset,
				/// <summary>
				///ridge
				/// </summary>
				[EnumerationValue("ridge")]
				Ridge,
				/// <summary>
				///solid
				/// </summary>
				[EnumerationValue("solid")]
				Solid,
			}
			#endregion

			#region BoxSizing_Enum
			/// <summary>
			///Localized enumeration values for possible values for the [box-sizing] property of a MessagesClassThemeStyle
			/// </summary>
			public enum BoxSizing_Enum
			{
				/// <summary>
				///Default value
				/// </summary>
				[EnumerationValue("")]
				Null,
				/// <summary>
				///border-box
				/// </summary>
				[EnumerationValue("border-box")]
				BorderBox,
				/// <summary>
				///content-box
				/// </summary>
				[EnumerationValue("content-box")]
				ContentBox,
				/// <summary>
				///inherit
				/// </summary>
				[EnumerationValue("inherit")]
				Inherit,
			}
			#endregion
			#region Clear_Enum
			/// <summary>
			///Localized enumeration values for possible values for the [clear] property of a MessagesClassThemeStyle
			/// </summary>
			public enum Clear_Enum
			{
				/// <summary>
				///Default value
				/// </summary>
				[EnumerationValue("")]
				Null,
				/// <summary>
				///both
				/// </summary>
				[EnumerationValue("both")]
				Both,
				/// <summary>
				///left
				/// </summary>
				[EnumerationValue("left")]
				Left,
				/// <summary>
				///none
				/// </summary>
				[EnumerationValue("none")]
				None,
				/// <summary>
				///right
				/// </summary>
				[EnumerationValue("right")]
				Right,
			}
			#endregion
		}
	}
}
