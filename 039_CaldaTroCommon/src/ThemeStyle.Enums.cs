/*
 * Declares, under the image theme-style class, the allowed keywords for CSS-style properties in
 * two matching forms: nested _Values classes of string constants, and _Enum types whose members
 * each carry the same string through EnumerationValueAttribute. Every enum starts with Null at 0
 * and numbers the rest consecutively by hand. A second part of the same partial class lists
 * property keys such as BackgroundAttachment = "background_attachment", and the _Values and _Enum
 * suffixes keep the nested types from clashing with those key names. The hyperlink theme-style
 * class repeats the Visibility and WhiteSpace enums with identical members and numbers. There are
 * no methods or state here, only compile-time constants and enum types.
 */
using System;
using Jalnora.Architecture.Common.Entities;
using Jalnora.Architecture.Common.Properties;
using Jalnora.Architecture.Common.Attributes;
using Jalnora.Architecture.Common.Collections;
using Jalnora.Architecture.Common.Types;
using Jalnora.Common.Helpers.Expressions;
using Jalnora.Architecture.Common.Exceptions;
using Jalnora.Common;
using Jalnora.Udm.Framework;
using Jalnora.Architecture.Common.Properties.Rules;
using Jalnora.Common.Properties;
using Jalnora.Architecture.Common;
using Jalnora.Architecture.Common.Definitions;
using Jalnora.Architecture.Common.Helpers;
using Jalnora.Architecture.Common.Description;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Options;

namespace CaldaTro.Common
{
	public partial class Properties
	{
		#region Nested Classes

		public partial class ImageClassThemeStyle
		{
			#region Nested Classes

			/// <summary>
			/// String constants for the MozBoxSizing key ("_moz_box_sizing"), one per keyword, each
			/// equal to the attribute string on the same-named member of MozBoxSizing_Enum. Being
			/// const, they can be used in switch cases and attribute arguments, and their text is
			/// compiled into any code that refers to them, so changing one means rebuilding that
			/// code as well.
			/// </summary>
			public class MozBoxSizing_Values
			{
				#region Partial Values

				#region BorderBox
				/// <summary>
				/// border-box
				/// </summary>
				public const String BorderBox = "border-box";
				#endregion BorderBox
				#region ContentBox
				/// <summary>
				/// content-box
				/// </summary>
				public const String ContentBox = "content-box";
				#endregion ContentBox
				#region Null
				/// <summary>
				/// This constant has no summary; it is the counterpart of MozBoxSizing_Enum.Null,
				/// the member numbered 0.
				/// </summary>
				public const String Null = "";
				#endregion Null
				#region PaddingBox
				/// <summary>
				/// padding-box
				/// </summary>
				public const String PaddingBox = "padding-box";
				#endregion PaddingBox

				#endregion Partial Values
			}
			/// <summary>
			/// Keyword strings for the BackgroundAttachment key, "background_attachment". The
			/// _Values suffix is needed because the enclosing class already has a constant named
			/// BackgroundAttachment, and one class cannot hold two members with the same name.
			/// </summary>
			public class BackgroundAttachment_Values
			{
				#region Partial Values

				#region Fixed
				/// <summary>
				/// fixed
				/// </summary>
				public const String Fixed = "fixed";
				#endregion Fixed
				#region Null
				/// <summary>
				/// Equals the string tagged on BackgroundAttachment_Enum.Null, so code that
				/// compares text and code that compares enum members agree on this choice.
				/// </summary>
				public const String Null = "";
				#endregion Null
				#region Scroll
				/// <summary>
				/// scroll
				/// </summary>
				public const String Scroll = "scroll";
				#endregion Scroll

				#endregion Partial Values
			}
			/// <summary>
			/// Keyword strings for "background_repeat". The list mirrors BackgroundRepeat_Enum name
			/// for name, and a value added to one of the two has no counterpart in the other until
			/// it is added there as well.
			/// </summary>
			public class BackgroundRepeat_Values
			{
				#region Partial Values

				#region Null
				/// <summary>
				/// Stands for the zero member of BackgroundRepeat_Enum; the other four constants
				/// here line up with members 1 to 4.
				/// </summary>
				public const String Null = "";
				#endregion Null
				#region NoRepeat
				/// <summary>
				/// no-repeat
				/// </summary>
				public const String NoRepeat = "no-repeat";
				#endregion NoRepeat
				#region Repeat
				/// <summary>
				/// repeat
				/// </summary>
				public const String Repeat = "repeat";
				#endregion Repeat
				#region RepeatX
				/// <summary>
				/// repeat-x
				/// </summary>
				public const String RepeatX = "repeat-x";
				#endregion RepeatX
				#region RepeatY
				/// <summary>
				/// repeat-y
				/// </summary>
				public const String RepeatY = "repeat-y";
				#endregion RepeatY

				#endregion Partial Values
			}
			/// <summary>
			/// Keyword strings for the BorderStyle key, "border_style". None and Null are separate
			/// constants with different text, just as BorderStyle_Enum keeps None at 6 and Null at
			/// 0, so the two must not be treated as the same choice.
			/// </summary>
			public class BorderStyle_Values
			{
				#region Partial Values

				#region Dashed
				/// <summary>
				/// dashed
				/// </summary>
				public const String Dashed = "dashed";
				#endregion Dashed
				#region Dotted
				/// <summary>
				/// dotted
				/// </summary>
				public const String Dotted = "dotted";
				#endregion Dotted
				#region Double
				/// <summary>
				/// double
				/// </summary>
				public const String Double = "double";
				#endregion Double
				#region Groove
				/// <summary>
				/// groove
				/// </summary>
				public const String Groove = "groove";
				#endregion Groove
				#region Inset
				/// <summary>
				/// inset
				/// </summary>
				public const String Inset = "inset";
				#endregion Inset
				#region None
				/// <summary>
				/// none
				/// </summary>
				public const String None = "none";
				#endregion None
				#region Null
				/// <summary>
				/// Pairs with BorderStyle_Enum.Null, numbered 0; None, a different member numbered
				/// 6, has its own constant above.
				/// </summary>
				public const String Null = "";
				#endregion Null
				#region Outset
				/// <summary>
				/// outset
				/// </summary>
				public const String Outset = "outset";
				#endregion Outset
				#region Ridge
				/// <summary>
				/// ridge
				/// </summary>
				public const String Ridge = "ridge";
				#endregion Ridge
				#region Solid
				/// <summary>
				/// solid
				/// </summary>
				public const String Solid = "solid";
				#endregion Solid

				#endregion Partial Values
			}
			/// <summary>
			/// Keyword strings for "box_sizing". This class shares BorderBox and ContentBox with
			/// MozBoxSizing_Values but offers Inherit where that class offers PaddingBox, so the
			/// two lists cannot be swapped for each other.
			/// </summary>
			public class BoxSizing_Values
			{
				#region Partial Values

				#region BorderBox
				/// <summary>
				/// border-box
				/// </summary>
				public const String BorderBox = "border-box";
				#endregion BorderBox
				#region ContentBox
				/// <summary>
				/// content-box
				/// </summary>
				public const String ContentBox = "content-box";
				#endregion ContentBox
				#region Inherit
				/// <summary>
				/// inherit
				/// </summary>
				public const String Inherit = "inherit";
				#endregion Inherit
				#region Null
				/// <summary>
				/// Counterpart of BoxSizing_Enum.Null, the zero member.
				/// </summary>
				public const String Null = "";
				#endregion Null

				#endregion Partial Values
			}
			/// <summary>
			/// Holds a single keyword, inset, plus Null, so only two choices exist. The class
			/// shares its name stem with the Inset key, "boxshadow_inset", in the enclosing class.
			/// </summary>
			public class Inset_Values
			{
				#region Partial Values

				#region Inset
				/// <summary>
				/// inset
				/// </summary>
				public const String Inset = "inset";
				#endregion Inset
				#region Null
				/// <summary>
				/// The choice in Inset_Enum other than Inset; its enum member is number 0, while
				/// Inset is 1.
				/// </summary>
				public const String Null = "";
				#endregion Null

				#endregion Partial Values
			}
			/// <summary>
			/// Keyword strings for the Clear key, "clear". The words Left, None and Right also
			/// appear in Float_Values, but the two enums number them differently, so match these
			/// choices by text or by name, never by number.
			/// </summary>
			public class Clear_Values
			{
				#region Partial Values

				#region Both
				/// <summary>
				/// both
				/// </summary>
				public const String Both = "both";
				#endregion Both
				#region Left
				/// <summary>
				/// left
				/// </summary>
				public const String Left = "left";
				#endregion Left
				#region None
				/// <summary>
				/// none
				/// </summary>
				public const String None = "none";
				#endregion None
				#region Null
				/// <summary>
				/// Counterpart of Clear_Enum.Null, numbered 0.
				/// </summary>
				public const String Null = "";
				#endregion Null
				#region Right
				/// <summary>
				/// right
				/// </summary>
				public const String Right = "right";
				#endregion Right

				#endregion Partial Values
			}
			/// <summary>
			/// Cursor keywords for the Cursor key, "cursor", ranging from the resize directions to
			/// hand and wait. Each constant name is the keyword in PascalCase, e.g. NwseResize for
			/// nwse-resize, and each equals the string on the same-named Cursor_Enum member.
			/// </summary>
			public class Cursor_Values
			{
				#region Partial Values

				#region Alias
				/// <summary>
				/// alias
				/// </summary>
				public const String Alias = "alias";
				#endregion Alias
				#region AllScroll
				/// <summary>
				/// all-scroll
				/// </summary>
				public const String AllScroll = "all-scroll";
				#endregion AllScroll
				#region Auto
				/// <summary>
				/// auto
				/// </summary>
				public const String Auto = "auto";
				#endregion Auto
				#region Cell
				/// <summary>
				/// cell
				/// </summary>
				public const String Cell = "cell";
				#endregion Cell
				#region ColResize
				/// <summary>
				/// col-resize
				/// </summary>
				public const String ColResize = "col-resize";
				#endregion ColResize
				#region ContextMenu
				/// <summary>
				/// context-menu
				/// </summary>
				public const String ContextMenu = "context-menu";
				#endregion ContextMenu
				#region Copy
				/// <summary>
				/// copy
				/// </summary>
				public const String Copy = "copy";
				#endregion Copy
				#region Crosshair
				/// <summary>
				/// crosshair
				/// </summary>
				public const String Crosshair = "crosshair";
				#endregion Crosshair
				#region Default
				/// <summary>
				/// default
				/// </summary>
				public const String Default = "default";
				#endregion Default
				#region EResize
				/// <summary>
				/// e-resize
				/// </summary>
				public const String EResize = "e-resize";
				#endregion EResize
				#region EwResize
				/// <summary>
				/// ew-resize
				/// </summary>
				public const String EwResize = "ew-resize";
				#endregion EwResize
				#region Hand
				/// <summary>
				/// hand
				/// </summary>
				public const String Hand = "hand";
				#endregion Hand
				#region Help
				/// <summary>
				/// help
				/// </summary>
				public const String Help = "help";
				#endregion Help
				#region Move
				/// <summary>
				/// move
				/// </summary>
				public const String Move = "move";
				#endregion Move
				#region NeResize
				/// <summary>
				/// ne-resize
				/// </summary>
				public const String NeResize = "ne-resize";
				#endregion NeResize
				#region NeswResize
				/// <summary>
				/// nesw-resize
				/// </summary>
				public const String NeswResize = "nesw-resize";
				#endregion NeswResize
				#region NoDrop
				/// <summary>
				/// no-drop
				/// </summary>
				public const String NoDrop = "no-drop";
				#endregion NoDrop
				#region None
				/// <summary>
				/// none
				/// </summary>
				public const String None = "none";
				#endregion None
				#region NotAllowed
				/// <summary>
				/// not-allowed
				/// </summary>
				public const String NotAllowed = "not-allowed";
				#endregion NotAllowed
				#region NResize
				/// <summary>
				/// n-resize
				/// </summary>
				public const String NResize = "n-resize";
				#endregion NResize
				#region NsResize
				/// <summary>
				/// ns-resize
				/// </summary>
				public const String NsResize = "ns-resize";
				#endregion NsResize
				#region NwResize
				/// <summary>
				/// nw-resize
				/// </summary>
				public const String NwResize = "nw-resize";
				#endregion NwResize
				#region NwseResize
				/// <summary>
				/// nwse-resize
				/// </summary>
				public const String NwseResize = "nwse-resize";
				#endregion NwseResize
				#region Null
				/// <summary>
				/// Matches Cursor_Enum.Null; it is the only constant in this class without a
				/// summary.
				/// </summary>
				public const String Null = "";
				#endregion Null
				#region Pointer
				/// <summary>
				/// pointer
				/// </summary>
				public const String Pointer = "pointer";
				#endregion Pointer
				#region Progress
				/// <summary>
				/// progress
				/// </summary>
				public const String Progress = "progress";
				#endregion Progress
				#region RowResize
				/// <summary>
				/// row-resize
				/// </summary>
				public const String RowResize = "row-resize";
				#endregion RowResize
				#region SeResize
				/// <summary>
				/// se-resize
				/// </summary>
				public const String SeResize = "se-resize";
				#endregion SeResize
				#region SResize
				/// <summary>
				/// s-resize
				/// </summary>
				public const String SResize = "s-resize";
				#endregion SResize
				#region SwResize
				/// <summary>
				/// sw-resize
				/// </summary>
				public const String SwResize = "sw-resize";
				#endregion SwResize
				#region Text
				/// <summary>
				/// text
				/// </summary>
				public const String Text = "text";
				#endregion Text
				#region VerticalText
				/// <summary>
				/// vertical-text
				/// </summary>
				public const String VerticalText = "vertical-text";
				#endregion VerticalText
				#region Wait
				/// <summary>
				/// wait
				/// </summary>
				public const String Wait = "wait";
				#endregion Wait
				#region WResize
				/// <summary>
				/// w-resize
				/// </summary>
				public const String WResize = "w-resize";
				#endregion WResize

				#endregion Partial Values
			}
			/// <summary>
			/// Display keywords for the Display key, "display", covering block, inline and the
			/// table-part values. Each equals the string on the Display_Enum member of the same
			/// name.
			/// </summary>
			public class Display_Values
			{
				#region Partial Values

				#region Block
				/// <summary>
				/// block
				/// </summary>
				public const String Block = "block";
				#endregion Block
				#region Inherit
				/// <summary>
				/// inherit
				/// </summary>
				public const String Inherit = "inherit";
				#endregion Inherit
				#region Inline
				/// <summary>
				/// inline
				/// </summary>
				public const String Inline = "inline";
				#endregion Inline
				#region InlineBlock
				/// <summary>
				/// inline-block
				/// </summary>
				public const String InlineBlock = "inline-block";
				#endregion InlineBlock
				#region InlineTable
				/// <summary>
				/// inline-table
				/// </summary>
				public const String InlineTable = "inline-table";
				#endregion InlineTable
				#region ListItem
				/// <summary>
				/// list-item
				/// </summary>
				public const String ListItem = "list-item";
				#endregion ListItem
				#region None
				/// <summary>
				/// none
				/// </summary>
				public const String None = "none";
				#endregion None
				#region Null
				/// <summary>
				/// Counterpart of the zero member in Display_Enum; None, a distinct choice, is
				/// member 7 there.
				/// </summary>
				public const String Null = "";
				#endregion Null
				#region RunIn
				/// <summary>
				/// run-in
				/// </summary>
				public const String RunIn = "run-in";
				#endregion RunIn
				#region Table
				/// <summary>
				/// table
				/// </summary>
				public const String Table = "table";
				#endregion Table
				#region TableCaption
				/// <summary>
				/// table-caption
				/// </summary>
				public const String TableCaption = "table-caption";
				#endregion TableCaption
				#region TableCell
				/// <summary>
				/// table-cell
				/// </summary>
				public const String TableCell = "table-cell";
				#endregion TableCell
				#region TableColumn
				/// <summary>
				/// table-column
				/// </summary>
				public const String TableColumn = "table-column";
				#endregion TableColumn
				#region TableColumnGroup
				/// <summary>
				/// table-column-group
				/// </summary>
				public const String TableColumnGroup = "table-column-group";
				#endregion TableColumnGroup
				#region TableFooterGroup
				/// <summary>
				/// table-footer-group
				/// </summary>
				public const String TableFooterGroup = "table-footer-group";
				#endregion TableFooterGroup
				#region TableHeaderGroup
				/// <summary>
				/// table-header-group
				/// </summary>
				public const String TableHeaderGroup = "table-header-group";
				#endregion TableHeaderGroup
				#region TableRow
				/// <summary>
				/// table-row
				/// </summary>
				public const String TableRow = "table-row";
				#endregion TableRow
				#region TableRowGroup
				/// <summary>
				/// table-row-group
				/// </summary>
				public const String TableRowGroup = "table-row-group";
				#endregion TableRowGroup

				#endregion Partial Values
			}
			/// <summary>
			/// Keyword strings for the Float key, "float". The suffix keeps this class clear of the
			/// Float key constant in the enclosing class; Float is a legal name because the C#
			/// keyword float is lowercase.
			/// </summary>
			public class Float_Values
			{
				#region Partial Values

				#region Left
				/// <summary>
				/// left
				/// </summary>
				public const String Left = "left";
				#endregion Left
				#region None
				/// <summary>
				/// none
				/// </summary>
				public const String None = "none";
				#endregion None
				#region Null
				/// <summary>
				/// Counterpart of Float_Enum.Null. In that enum Left is 1 and Right is 3, against 2
				/// and 4 in Clear_Enum.
				/// </summary>
				public const String Null = "";
				#endregion Null
				#region Right
				/// <summary>
				/// right
				/// </summary>
				public const String Right = "right";
				#endregion Right

				#endregion Partial Values
			}
			/// <summary>
			/// Keyword strings for "font_style". Normal here and Normal in FontWeight_Values hold
			/// the same text, but they belong to separate properties and carry separate enum
			/// numbers, 2 and 13.
			/// </summary>
			public class FontStyle_Values
			{
				#region Partial Values

				#region Italic
				/// <summary>
				/// italic
				/// </summary>
				public const String Italic = "italic";
				#endregion Italic
				#region Normal
				/// <summary>
				/// normal
				/// </summary>
				public const String Normal = "normal";
				#endregion Normal
				#region Null
				/// <summary>
				/// Matches FontStyle_Enum.Null at 0.
				/// </summary>
				public const String Null = "";
				#endregion Null
				#region Oblique
				/// <summary>
				/// oblique
				/// </summary>
				public const String Oblique = "oblique";
				#endregion Oblique

				#endregion Partial Values
			}
			/// <summary>
			/// Keyword strings for "font_variant": normal and small-caps, plus Null.
			/// </summary>
			public class FontVariant_Values
			{
				#region Partial Values

				#region Normal
				/// <summary>
				/// normal
				/// </summary>
				public const String Normal = "normal";
				#endregion Normal
				#region Null
				/// <summary>
				/// Counterpart of FontVariant_Enum.Null.
				/// </summary>
				public const String Null = "";
				#endregion Null
				#region SmallCaps
				/// <summary>
				/// small-caps
				/// </summary>
				public const String SmallCaps = "small-caps";
				#endregion SmallCaps

				#endregion Partial Values
			}
			/// <summary>
			/// Weight keywords and numeric weights for "font_weight". The numbers are stored as
			/// strings, and those constants are named V_100 and so on because a C# identifier
			/// cannot start with a digit.
			/// </summary>
			public class FontWeight_Values
			{
				#region Partial Values

				#region Bold
				/// <summary>
				/// bold
				/// </summary>
				public const String Bold = "bold";
				#endregion Bold
				#region Bolder
				/// <summary>
				/// bolder
				/// </summary>
				public const String Bolder = "bolder";
				#endregion Bolder
				#region Lighter
				/// <summary>
				/// lighter
				/// </summary>
				public const String Lighter = "lighter";
				#endregion Lighter
				#region Normal
				/// <summary>
				/// normal
				/// </summary>
				public const String Normal = "normal";
				#endregion Normal
				#region Null
				/// <summary>
				/// Matches FontWeight_Enum.Null, which is 0 while Bold is 10.
				/// </summary>
				public const String Null = "";
				#endregion Null
				#region V_100
				/// <summary>
				/// 100
				/// </summary>
				public const String V_100 = "100";
				#endregion V_100
				#region V_200
				/// <summary>
				/// 200
				/// </summary>
				public const String V_200 = "200";
				#endregion V_200
				#region V_300
				/// <summary>
				/// 300
				/// </summary>
				public const String V_300 = "300";
				#endregion V_300
				#region V_400
				/// <summary>
				/// 400
				/// </summary>
				public const String V_400 = "400";
				#endregion V_400
				#region V_500
				/// <summary>
				/// 500
				/// </summary>
				public const String V_500 = "500";
				#endregion V_500
				#region V_600
				/// <summary>
				/// 600
				/// </summary>
				public const String V_600 = "600";
				#endregion V_600
				#region V_700
				/// <summary>
				/// 700
				/// </summary>
				public const String V_700 = "700";
				#endregion V_700
				#region V_800
				/// <summary>
				/// 800
				/// </summary>
				public const String V_800 = "800";
				#endregion V_800
				#region V_900
				/// <summary>
				/// 900
				/// </summary>
				public const String V_900 = "900";
				#endregion V_900

				#endregion Partial Values
			}
			/// <summary>
			/// Keyword strings for "ime_mode", each matching the ImeMode_Enum member of the same
			/// name.
			/// </summary>
			public class ImeMode_Values
			{
				#region Partial Values

				#region Active
				/// <summary>
				/// active
				/// </summary>
				public const String Active = "active";
				#endregion Active
				#region Auto
				/// <summary>
				/// auto
				/// </summary>
				public const String Auto = "auto";
				#endregion Auto
				#region Disabled
				/// <summary>
				/// disabled
				/// </summary>
				public const String Disabled = "disabled";
				#endregion Disabled
				#region Inactive
				/// <summary>
				/// inactive
				/// </summary>
				public const String Inactive = "inactive";
				#endregion Inactive
				#region Null
				/// <summary>
				/// Counterpart of ImeMode_Enum.Null, number 0.
				/// </summary>
				public const String Null = "";
				#endregion Null

				#endregion Partial Values
			}
			/// <summary>
			/// Keyword strings for "list_style_position": inside and outside, plus Null.
			/// </summary>
			public class ListStylePosition_Values
			{
				#region Partial Values

				#region Inside
				/// <summary>
				/// inside
				/// </summary>
				public const String Inside = "inside";
				#endregion Inside
				#region Null
				/// <summary>
				/// Matches ListStylePosition_Enum.Null.
				/// </summary>
				public const String Null = "";
				#endregion Null
				#region Outside
				/// <summary>
				/// outside
				/// </summary>
				public const String Outside = "outside";
				#endregion Outside

				#endregion Partial Values
			}
			/// <summary>
			/// Marker keywords for "list_style_type". As in the other classes, None and Null are
			/// separate constants; they match members 6 and 0 of ListStyleType_Enum.
			/// </summary>
			public class ListStyleType_Values
			{
				#region Partial Values

				#region Circle
				/// <summary>
				/// circle
				/// </summary>
				public const String Circle = "circle";
				#endregion Circle
				#region Decimal
				/// <summary>
				/// decimal
				/// </summary>
				public const String Decimal = "decimal";
				#endregion Decimal
				#region Disc
				/// <summary>
				/// disc
				/// </summary>
				public const String Disc = "disc";
				#endregion Disc
				#region LowerAlpha
				/// <summary>
				/// lower-alpha
				/// </summary>
				public const String LowerAlpha = "lower-alpha";
				#endregion LowerAlpha
				#region LowerRoman
				/// <summary>
				/// lower-roman
				/// </summary>
				public const String LowerRoman = "lower-roman";
				#endregion LowerRoman
				#region None
				/// <summary>
				/// none
				/// </summary>
				public const String None = "none";
				#endregion None
				#region Null
				/// <summary>
				/// Counterpart of ListStyleType_Enum.Null.
				/// </summary>
				public const String Null = "";
				#endregion Null
				#region Square
				/// <summary>
				/// square
				/// </summary>
				public const String Square = "square";
				#endregion Square
				#region UpperRoman
				/// <summary>
				/// upper-roman
				/// </summary>
				public const String UpperRoman = "upper-roman";
				#endregion UpperRoman

				#endregion Partial Values
			}
			/// <summary>
			/// Keyword strings for "overflow". Hidden and Visible also appear in Visibility_Values
			/// with the same text, but they set a different property.
			/// </summary>
			public class Overflow_Values
			{
				#region Partial Values

				#region Auto
				/// <summary>
				/// auto
				/// </summary>
				public const String Auto = "auto";
				#endregion Auto
				#region Hidden
				/// <summary>
				/// hidden
				/// </summary>
				public const String Hidden = "hidden";
				#endregion Hidden
				#region Null
				/// <summary>
				/// Matches Overflow_Enum.Null, which is 0. Scroll is 3 in that enum but 2 in
				/// BackgroundAttachment_Enum.
				/// </summary>
				public const String Null = "";
				#endregion Null
				#region Scroll
				/// <summary>
				/// scroll
				/// </summary>
				public const String Scroll = "scroll";
				#endregion Scroll
				#region Visible
				/// <summary>
				/// visible
				/// </summary>
				public const String Visible = "visible";
				#endregion Visible

				#endregion Partial Values
			}
			/// <summary>
			/// Keyword strings for "position". Static is an ordinary identifier even though static
			/// is a C# keyword, because C# identifiers are case-sensitive.
			/// </summary>
			public class Position_Values
			{
				#region Partial Values

				#region Absolute
				/// <summary>
				/// absolute
				/// </summary>
				public const String Absolute = "absolute";
				#endregion Absolute
				#region Fixed
				/// <summary>
				/// fixed
				/// </summary>
				public const String Fixed = "fixed";
				#endregion Fixed
				#region Inherit
				/// <summary>
				/// inherit
				/// </summary>
				public const String Inherit = "inherit";
				#endregion Inherit
				#region Null
				/// <summary>
				/// Counterpart of Position_Enum.Null. Fixed is 2 in that enum, whereas
				/// BackgroundAttachment_Enum gives Fixed 1.
				/// </summary>
				public const String Null = "";
				#endregion Null
				#region Relative
				/// <summary>
				/// relative
				/// </summary>
				public const String Relative = "relative";
				#endregion Relative
				#region Static
				/// <summary>
				/// static
				/// </summary>
				public const String Static = "static";
				#endregion Static

				#endregion Partial Values
			}
			/// <summary>
			/// Keyword strings for "text_align", matching TextAlign_Enum member by member through
			/// their names.
			/// </summary>
			public class TextAlign_Values
			{
				#region Partial Values

				#region Center
				/// <summary>
				/// center
				/// </summary>
				public const String Center = "center";
				#endregion Center
				#region Justify
				/// <summary>
				/// justify
				/// </summary>
				public const String Justify = "justify";
				#endregion Justify
				#region Left
				/// <summary>
				/// left
				/// </summary>
				public const String Left = "left";
				#endregion Left
				#region Null
				/// <summary>
				/// Matches TextAlign_Enum.Null. Left and Right are 3 and 4 in that enum, unlike
				/// Float_Enum.
				/// </summary>
				public const String Null = "";
				#endregion Null
				#region Right
				/// <summary>
				/// right
				/// </summary>
				public const String Right = "right";
				#endregion Right

				#endregion Partial Values
			}
			/// <summary>
			/// Single decoration keywords for "text_decoration". Each constant holds one word, so
			/// no constant here names a combination of decorations.
			/// </summary>
			public class TextDecoration_Values
			{
				#region Partial Values

				#region Blink
				/// <summary>
				/// blink
				/// </summary>
				public const String Blink = "blink";
				#endregion Blink
				#region LineThrough
				/// <summary>
				/// line-through
				/// </summary>
				public const String LineThrough = "line-through";
				#endregion LineThrough
				#region None
				/// <summary>
				/// none
				/// </summary>
				public const String None = "none";
				#endregion None
				#region Null
				/// <summary>
				/// Counterpart of TextDecoration_Enum.Null, the zero member.
				/// </summary>
				public const String Null = "";
				#endregion Null
				#region Overline
				/// <summary>
				/// overline
				/// </summary>
				public const String Overline = "overline";
				#endregion Overline
				#region Underline
				/// <summary>
				/// underline
				/// </summary>
				public const String Underline = "underline";
				#endregion Underline

				#endregion Partial Values
			}
			/// <summary>
			/// Keyword strings for "text_overflow": clip and ellipsis, plus Null.
			/// </summary>
			public class TextOverflow_Values
			{
				#region Partial Values

				#region Clip
				/// <summary>
				/// clip
				/// </summary>
				public const String Clip = "clip";
				#endregion Clip
				#region Ellipsis
				/// <summary>
				/// ellipsis
				/// </summary>
				public const String Ellipsis = "ellipsis";
				#endregion Ellipsis
				#region Null
				/// <summary>
				/// Matches TextOverflow_Enum.Null.
				/// </summary>
				public const String Null = "";
				#endregion Null

				#endregion Partial Values
			}
			/// <summary>
			/// Case-change keywords for "text_transform", equal to the attribute strings on
			/// TextTransform_Enum.
			/// </summary>
			public class TextTransform_Values
			{
				#region Partial Values

				#region Capitalize
				/// <summary>
				/// capitalize
				/// </summary>
				public const String Capitalize = "capitalize";
				#endregion Capitalize
				#region Lowercase
				/// <summary>
				/// lowercase
				/// </summary>
				public const String Lowercase = "lowercase";
				#endregion Lowercase
				#region None
				/// <summary>
				/// none
				/// </summary>
				public const String None = "none";
				#endregion None
				#region Null
				/// <summary>
				/// Counterpart of TextTransform_Enum.Null; None is the separate member 3.
				/// </summary>
				public const String Null = "";
				#endregion Null
				#region Uppercase
				/// <summary>
				/// uppercase
				/// </summary>
				public const String Uppercase = "uppercase";
				#endregion Uppercase

				#endregion Partial Values
			}
			/// <summary>
			/// Alignment keywords for "vertical_align". Only keywords are listed, so a length or
			/// percentage for this property has no constant here.
			/// </summary>
			public class VerticalAlign_Values
			{
				#region Partial Values

				#region Baseline
				/// <summary>
				/// baseline
				/// </summary>
				public const String Baseline = "baseline";
				#endregion Baseline
				#region Bottom
				/// <summary>
				/// bottom
				/// </summary>
				public const String Bottom = "bottom";
				#endregion Bottom
				#region Middle
				/// <summary>
				/// middle
				/// </summary>
				public const String Middle = "middle";
				#endregion Middle
				#region Null
				/// <summary>
				/// Matches VerticalAlign_Enum.Null, which is 0.
				/// </summary>
				public const String Null = "";
				#endregion Null
				#region Sub
				/// <summary>
				/// sub
				/// </summary>
				public const String Sub = "sub";
				#endregion Sub
				#region Super
				/// <summary>
				/// super
				/// </summary>
				public const String Super = "super";
				#endregion Super
				#region TextBottom
				/// <summary>
				/// text-bottom
				/// </summary>
				public const String TextBottom = "text-bottom";
				#endregion TextBottom
				#region TextTop
				/// <summary>
				/// text-top
				/// </summary>
				public const String TextTop = "text-top";
				#endregion TextTop
				#region Top
				/// <summary>
				/// top
				/// </summary>
				public const String Top = "top";
				#endregion Top

				#endregion Partial Values
			}
			/// <summary>
			/// Keyword strings for "visibility". HyperlinkClassThemeStyle declares its own
			/// Visibility_Enum with the same strings, so these constants match the members of both
			/// enums.
			/// </summary>
			public class Visibility_Values
			{
				#region Partial Values

				#region Collapse
				/// <summary>
				/// collapse
				/// </summary>
				public const String Collapse = "collapse";
				#endregion Collapse
				#region Hidden
				/// <summary>
				/// hidden
				/// </summary>
				public const String Hidden = "hidden";
				#endregion Hidden
				#region Inherit
				/// <summary>
				/// inherit
				/// </summary>
				public const String Inherit = "inherit";
				#endregion Inherit
				#region Null
				/// <summary>
				/// Counterpart of Visibility_Enum.Null in both theme-style classes.
				/// </summary>
				public const String Null = "";
				#endregion Null
				#region Visible
				/// <summary>
				/// visible
				/// </summary>
				public const String Visible = "visible";
				#endregion Visible

				#endregion Partial Values
			}
			/// <summary>
			/// Keyword strings for "white_space": normal, nowrap and pre, plus Null.
			/// </summary>
			public class WhiteSpace_Values
			{
				#region Partial Values

				#region Normal
				/// <summary>
				/// normal
				/// </summary>
				public const String Normal = "normal";
				#endregion Normal
				#region Null
				/// <summary>
				/// Matches WhiteSpace_Enum.Null, which is 0.
				/// </summary>
				public const String Null = "";
				#endregion Null
				#region Nowrap
				/// <summary>
				/// nowrap
				/// </summary>
				public const String Nowrap = "nowrap";
				#endregion Nowrap
				#region Pre
				/// <summary>
				/// pre
				/// </summary>
				public const String Pre = "pre";
				#endregion Pre

				#endregion Partial Values
			}
			#endregion Nested Classes

			#region Image Class: ThemeStyle Properties

			#region MozBoxSizing
			/// <summary>
			/// Typed choice for the MozBoxSizing key, with int, the C# default, as the underlying
			/// type. Members are numbered explicitly, so moving lines around changes nothing, while
			/// renumbering a member changes the integer it converts to.
			/// </summary>
			public enum MozBoxSizing_Enum{
				/// <summary>
				/// Null is 0, so an unassigned field of this type, or default(MozBoxSizing_Enum),
				/// reads as Null; its tag matches MozBoxSizing_Values.Null.
				/// </summary>
				[EnumerationValueAttribute("")]
				Null = 0
				,[EnumerationValueAttribute("border-box")]
				BorderBox = 1
				,[EnumerationValueAttribute("content-box")]
				ContentBox = 2
				,[EnumerationValueAttribute("padding-box")]
				PaddingBox = 3
			}
			#endregion MozBoxSizing
			#region BackgroundAttachment
			/// <summary>
			/// Typed form of BackgroundAttachment_Values. Each member's attribute string equals the
			/// constant of the same name, so the two can be mapped to each other by name or by
			/// text.
			/// </summary>
			public enum BackgroundAttachment_Enum{
				/// <summary>
				/// Zero member, the value C# gives this enum by default.
				/// </summary>
				[EnumerationValueAttribute("")]
				Null = 0
				,[EnumerationValueAttribute("fixed")]
				Fixed = 1
				,[EnumerationValueAttribute("scroll")]
				Scroll = 2
			}
			#endregion BackgroundAttachment
			#region BackgroundRepeat
			/// <summary>
			/// Members run from 0 to 4. Casting an int outside that range still compiles and yields
			/// a value with no name and no attribute, e.g. (BackgroundRepeat_Enum)7.
			/// </summary>
			public enum BackgroundRepeat_Enum{
				/// <summary>
				/// Tag equals BackgroundRepeat_Values.Null.
				/// </summary>
				[EnumerationValueAttribute("")]
				Null = 0
				,[EnumerationValueAttribute("no-repeat")]
				NoRepeat = 1
				,[EnumerationValueAttribute("repeat")]
				Repeat = 2
				,[EnumerationValueAttribute("repeat-x")]
				RepeatX = 3
				,[EnumerationValueAttribute("repeat-y")]
				RepeatY = 4
			}
			#endregion BackgroundRepeat
			#region BorderStyle
			/// <summary>
			/// Ten members, numbered 0 to 9. The member named Double is legal because the C#
			/// keyword double is lowercase.
			/// </summary>
			public enum BorderStyle_Enum{
				/// <summary>
				/// Null at 0 and None at 6 are separate members with separate tags, so a check for
				/// one does not catch the other.
				/// </summary>
				[EnumerationValueAttribute("")]
				Null = 0
				,[EnumerationValueAttribute("dashed")]
				Dashed = 1
				,[EnumerationValueAttribute("dotted")]
				Dotted = 2
				,[EnumerationValueAttribute("double")]
				Double = 3
				,[EnumerationValueAttribute("groove")]
				Groove = 4
				,[EnumerationValueAttribute("inset")]
				Inset = 5
				,[EnumerationValueAttribute("none")]
				None = 6
				,[EnumerationValueAttribute("outset")]
				Outset = 7
				,[EnumerationValueAttribute("ridge")]
				Ridge = 8
				,[EnumerationValueAttribute("solid")]
				Solid = 9
			}
			#endregion BorderStyle
			#region BoxSizing
			/// <summary>
			/// BorderBox and ContentBox have the same numbers, 1 and 2, as in MozBoxSizing_Enum,
			/// but 3 is Inherit here and PaddingBox there. Casting one enum to the other through
			/// int therefore turns PaddingBox into Inherit.
			/// </summary>
			public enum BoxSizing_Enum{
				/// <summary>
				/// Default member, 0.
				/// </summary>
				[EnumerationValueAttribute("")]
				Null = 0
				,[EnumerationValueAttribute("border-box")]
				BorderBox = 1
				,[EnumerationValueAttribute("content-box")]
				ContentBox = 2
				,[EnumerationValueAttribute("inherit")]
				Inherit = 3
			}
			#endregion BoxSizing
			#region Inset
			/// <summary>
			/// Two-member enum for the boxshadow_inset key: Null at 0 and Inset at 1.
			/// </summary>
			public enum Inset_Enum{
				/// <summary>
				/// Tag matches Inset_Values.Null.
				/// </summary>
				[EnumerationValueAttribute("")]
				Null = 0
				,[EnumerationValueAttribute("inset")]
				Inset = 1
			}
			#endregion Inset
			#region Clear
			/// <summary>
			/// Numbers follow this list rather than Float_Enum: Left is 2 and Right is 4 here, but
			/// 1 and 3 there. As a result, (Float_Enum)(int)Clear_Enum.Left gives Float_Enum.None.
			/// </summary>
			public enum Clear_Enum{
				/// <summary>
				/// Zero member, tagged like Clear_Values.Null.
				/// </summary>
				[EnumerationValueAttribute("")]
				Null = 0
				,[EnumerationValueAttribute("both")]
				Both = 1
				,[EnumerationValueAttribute("left")]
				Left = 2
				,[EnumerationValueAttribute("none")]
				None = 3
				,[EnumerationValueAttribute("right")]
				Right = 4
			}
			#endregion Clear
			#region Cursor
			/// <summary>
			/// The largest enum here: Null plus 33 cursors numbered 1 to 33. Each attribute string
			/// equals the Cursor_Values constant of the same name; for example, Pointer is 24 and
			/// is tagged pointer.
			/// </summary>
			public enum Cursor_Enum{
				/// <summary>
				/// Null, which is 0, is what a new Cursor_Enum field holds before it is assigned.
				/// </summary>
				[EnumerationValueAttribute("")]
				Null = 0
				,[EnumerationValueAttribute("alias")]
				Alias = 1
				,[EnumerationValueAttribute("all-scroll")]
				AllScroll = 2
				,[EnumerationValueAttribute("auto")]
				Auto = 3
				,[EnumerationValueAttribute("cell")]
				Cell = 4
				,[EnumerationValueAttribute("col-resize")]
				ColResize = 5
				,[EnumerationValueAttribute("context-menu")]
				ContextMenu = 6
				,[EnumerationValueAttribute("copy")]
				Copy = 7
				,[EnumerationValueAttribute("crosshair")]
				Crosshair = 8
				,[EnumerationValueAttribute("default")]
				Default = 9
				,[EnumerationValueAttribute("e-resize")]
				EResize = 10
				,[EnumerationValueAttribute("ew-resize")]
				EwResize = 11
				,[EnumerationValueAttribute("hand")]
				Hand = 12
				,[EnumerationValueAttribute("help")]
				Help = 13
				,[EnumerationValueAttribute("move")]
				Move = 14
				,[EnumerationValueAttribute("ne-resize")]
				NeResize = 15
				,[EnumerationValueAttribute("nesw-resize")]
				NeswResize = 16
				,[EnumerationValueAttribute("no-drop")]
				NoDrop = 17
				,[EnumerationValueAttribute("none")]
				None = 18
				,[EnumerationValueAttribute("not-allowed")]
				NotAllowed = 19
				,[EnumerationValueAttribute("n-resize")]
				NResize = 20
				,[EnumerationValueAttribute("ns-resize")]
				NsResize = 21
				,[EnumerationValueAttribute("nw-resize")]
				NwResize = 22
				,[EnumerationValueAttribute("nwse-resize")]
				NwseResize = 23
				,[EnumerationValueAttribute("pointer")]
				Pointer = 24
				,[EnumerationValueAttribute("progress")]
				Progress = 25
				,[EnumerationValueAttribute("row-resize")]
				RowResize = 26
				,[EnumerationValueAttribute("se-resize")]
				SeResize = 27
				,[EnumerationValueAttribute("s-resize")]
				SResize = 28
				,[EnumerationValueAttribute("sw-resize")]
				SwResize = 29
				,[EnumerationValueAttribute("text")]
				Text = 30
				,[EnumerationValueAttribute("vertical-text")]
				VerticalText = 31
				,[EnumerationValueAttribute("wait")]
				Wait = 32
				,[EnumerationValueAttribute("w-resize")]
				WResize = 33
			}
			#endregion Cursor
			#region Display
			/// <summary>
			/// Null plus 17 display choices numbered 1 to 17, with the table-part values last, from
			/// Table at 9 to TableRowGroup at 17.
			/// </summary>
			public enum Display_Enum{
				/// <summary>
				/// Zero member, tagged to match Display_Values.Null.
				/// </summary>
				[EnumerationValueAttribute("")]
				Null = 0
				,[EnumerationValueAttribute("block")]
				Block = 1
				,[EnumerationValueAttribute("inherit")]
				Inherit = 2
				,[EnumerationValueAttribute("inline")]
				Inline = 3
				,[EnumerationValueAttribute("inline-block")]
				InlineBlock = 4
				,[EnumerationValueAttribute("inline-table")]
				InlineTable = 5
				,[EnumerationValueAttribute("list-item")]
				ListItem = 6
				,[EnumerationValueAttribute("none")]
				None = 7
				,[EnumerationValueAttribute("run-in")]
				RunIn = 8
				,[EnumerationValueAttribute("table")]
				Table = 9
				,[EnumerationValueAttribute("table-caption")]
				TableCaption = 10
				,[EnumerationValueAttribute("table-cell")]
				TableCell = 11
				,[EnumerationValueAttribute("table-column")]
				TableColumn = 12
				,[EnumerationValueAttribute("table-column-group")]
				TableColumnGroup = 13
				,[EnumerationValueAttribute("table-footer-group")]
				TableFooterGroup = 14
				,[EnumerationValueAttribute("table-header-group")]
				TableHeaderGroup = 15
				,[EnumerationValueAttribute("table-row")]
				TableRow = 16
				,[EnumerationValueAttribute("table-row-group")]
				TableRowGroup = 17
			}
			#endregion Display
			#region Float
			/// <summary>
			/// Left is 1, None 2 and Right 3. These numbers differ from the ones Clear_Enum and
			/// TextAlign_Enum give the same words.
			/// </summary>
			public enum Float_Enum{
				/// <summary>
				/// Default member, 0.
				/// </summary>
				[EnumerationValueAttribute("")]
				Null = 0
				,[EnumerationValueAttribute("left")]
				Left = 1
				,[EnumerationValueAttribute("none")]
				None = 2
				,[EnumerationValueAttribute("right")]
				Right = 3
			}
			#endregion Float
			#region FontStyle
			/// <summary>
			/// Italic is 1, Normal 2 and Oblique 3. Normal's tag is the same text as that of
			/// FontWeight_Enum.Normal, which is 13.
			/// </summary>
			public enum FontStyle_Enum{
				/// <summary>
				/// Zero member, matching FontStyle_Values.Null.
				/// </summary>
				[EnumerationValueAttribute("")]
				Null = 0
				,[EnumerationValueAttribute("italic")]
				Italic = 1
				,[EnumerationValueAttribute("normal")]
				Normal = 2
				,[EnumerationValueAttribute("oblique")]
				Oblique = 3
			}
			#endregion FontStyle
			#region FontVariant
			/// <summary>
			/// Three members: Null is 0, Normal is 1, and SmallCaps is 2, tagged small-caps.
			/// </summary>
			public enum FontVariant_Enum{
				/// <summary>
				/// Default member, 0.
				/// </summary>
				[EnumerationValueAttribute("")]
				Null = 0
				,[EnumerationValueAttribute("normal")]
				Normal = 1
				,[EnumerationValueAttribute("small-caps")]
				SmallCaps = 2
			}
			#endregion FontVariant
			#region FontWeight
			/// <summary>
			/// A member's integer is not the weight it names. V_700 is 7 while its tag is 700, so
			/// converting that member to int and writing the number out gives 7 rather than a
			/// weight; use the tag or FontWeight_Values.V_700 for the text. The keywords follow at
			/// 10 to 13.
			/// </summary>
			public enum FontWeight_Enum{
				/// <summary>
				/// Null, which is 0, comes before the numeric weights V_100 to V_900 at 1 to 9.
				/// </summary>
				[EnumerationValueAttribute("")]
				Null = 0
				,[EnumerationValueAttribute("100")]
				V_100 = 1
				,[EnumerationValueAttribute("200")]
				V_200 = 2
				,[EnumerationValueAttribute("300")]
				V_300 = 3
				,[EnumerationValueAttribute("400")]
				V_400 = 4
				,[EnumerationValueAttribute("500")]
				V_500 = 5
				,[EnumerationValueAttribute("600")]
				V_600 = 6
				,[EnumerationValueAttribute("700")]
				V_700 = 7
				,[EnumerationValueAttribute("800")]
				V_800 = 8
				,[EnumerationValueAttribute("900")]
				V_900 = 9
				,[EnumerationValueAttribute("bold")]
				Bold = 10
				,[EnumerationValueAttribute("bolder")]
				Bolder = 11
				,[EnumerationValueAttribute("lighter")]
				Lighter = 12
				,[EnumerationValueAttribute("normal")]
				Normal = 13
			}
			#endregion FontWeight
			#region ImeMode
			/// <summary>
			/// Active is 1, Auto 2, Disabled 3 and Inactive 4, each tagged with its lowercase name.
			/// </summary>
			public enum ImeMode_Enum{
				/// <summary>
				/// Zero member, matching ImeMode_Values.Null.
				/// </summary>
				[EnumerationValueAttribute("")]
				Null = 0
				,[EnumerationValueAttribute("active")]
				Active = 1
				,[EnumerationValueAttribute("auto")]
				Auto = 2
				,[EnumerationValueAttribute("disabled")]
				Disabled = 3
				,[EnumerationValueAttribute("inactive")]
				Inactive = 4
			}
			#endregion ImeMode
			#region ListStylePosition
			/// <summary>
			/// Inside is 1 and Outside is 2, after Null.
			/// </summary>
			public enum ListStylePosition_Enum{
				/// <summary>
				/// Default member, 0.
				/// </summary>
				[EnumerationValueAttribute("")]
				Null = 0
				,[EnumerationValueAttribute("inside")]
				Inside = 1
				,[EnumerationValueAttribute("outside")]
				Outside = 2
			}
			#endregion ListStylePosition
			#region ListStyleType
			/// <summary>
			/// Null plus eight marker types numbered 1 to 8, each tagged with the string of the
			/// ListStyleType_Values constant of the same name.
			/// </summary>
			public enum ListStyleType_Enum{
				/// <summary>
				/// Null at 0 differs from None at 6.
				/// </summary>
				[EnumerationValueAttribute("")]
				Null = 0
				,[EnumerationValueAttribute("circle")]
				Circle = 1
				,[EnumerationValueAttribute("decimal")]
				Decimal = 2
				,[EnumerationValueAttribute("disc")]
				Disc = 3
				,[EnumerationValueAttribute("lower-alpha")]
				LowerAlpha = 4
				,[EnumerationValueAttribute("lower-roman")]
				LowerRoman = 5
				,[EnumerationValueAttribute("none")]
				None = 6
				,[EnumerationValueAttribute("square")]
				Square = 7
				,[EnumerationValueAttribute("upper-roman")]
				UpperRoman = 8
			}
			#endregion ListStyleType
			#region Overflow
			/// <summary>
			/// Auto is 1, Hidden 2, Scroll 3 and Visible 4. Hidden and Visible have the same
			/// numbers in Visibility_Enum, but there 3 is Inherit rather than Scroll, so matching
			/// the two enums by number does not hold.
			/// </summary>
			public enum Overflow_Enum{
				/// <summary>
				/// Zero member, the default of the type.
				/// </summary>
				[EnumerationValueAttribute("")]
				Null = 0
				,[EnumerationValueAttribute("auto")]
				Auto = 1
				,[EnumerationValueAttribute("hidden")]
				Hidden = 2
				,[EnumerationValueAttribute("scroll")]
				Scroll = 3
				,[EnumerationValueAttribute("visible")]
				Visible = 4
			}
			#endregion Overflow
			#region Position
			/// <summary>
			/// Members run from Absolute at 1 to Static at 5, with Fixed at 2 rather than the 1 it
			/// has in BackgroundAttachment_Enum.
			/// </summary>
			public enum Position_Enum{
				/// <summary>
				/// Null is 0, tagged like Position_Values.Null.
				/// </summary>
				[EnumerationValueAttribute("")]
				Null = 0
				,[EnumerationValueAttribute("absolute")]
				Absolute = 1
				,[EnumerationValueAttribute("fixed")]
				Fixed = 2
				,[EnumerationValueAttribute("inherit")]
				Inherit = 3
				,[EnumerationValueAttribute("relative")]
				Relative = 4
				,[EnumerationValueAttribute("static")]
				Static = 5
			}
			#endregion Position
			#region TextAlign
			/// <summary>
			/// Center is 1, Justify 2, Left 3 and Right 4.
			/// </summary>
			public enum TextAlign_Enum{
				/// <summary>
				/// Zero member of TextAlign_Enum.
				/// </summary>
				[EnumerationValueAttribute("")]
				Null = 0
				,[EnumerationValueAttribute("center")]
				Center = 1
				,[EnumerationValueAttribute("justify")]
				Justify = 2
				,[EnumerationValueAttribute("left")]
				Left = 3
				,[EnumerationValueAttribute("right")]
				Right = 4
			}
			#endregion TextAlign
			#region TextDecoration
			/// <summary>
			/// Members are consecutive rather than bit flags, and the enum has no Flags attribute.
			/// Blink | Overline is 1 | 4 = 5, which is Underline, so combining members with | does
			/// not describe two decorations.
			/// </summary>
			public enum TextDecoration_Enum{
				/// <summary>
				/// Null is 0; None is the separate member 3.
				/// </summary>
				[EnumerationValueAttribute("")]
				Null = 0
				,[EnumerationValueAttribute("blink")]
				Blink = 1
				,[EnumerationValueAttribute("line-through")]
				LineThrough = 2
				,[EnumerationValueAttribute("none")]
				None = 3
				,[EnumerationValueAttribute("overline")]
				Overline = 4
				,[EnumerationValueAttribute("underline")]
				Underline = 5
			}
			#endregion TextDecoration
			#region TextOverflow
			/// <summary>
			/// Clip is 1 and Ellipsis is 2, after Null.
			/// </summary>
			public enum TextOverflow_Enum{
				/// <summary>
				/// Default member, 0.
				/// </summary>
				[EnumerationValueAttribute("")]
				Null = 0
				,[EnumerationValueAttribute("clip")]
				Clip = 1
				,[EnumerationValueAttribute("ellipsis")]
				Ellipsis = 2
			}
			#endregion TextOverflow
			#region TextTransform
			/// <summary>
			/// Capitalize is 1, Lowercase 2, None 3 and Uppercase 4.
			/// </summary>
			public enum TextTransform_Enum{
				/// <summary>
				/// Zero member, distinct from None.
				/// </summary>
				[EnumerationValueAttribute("")]
				Null = 0
				,[EnumerationValueAttribute("capitalize")]
				Capitalize = 1
				,[EnumerationValueAttribute("lowercase")]
				Lowercase = 2
				,[EnumerationValueAttribute("none")]
				None = 3
				,[EnumerationValueAttribute("uppercase")]
				Uppercase = 4
			}
			#endregion TextTransform
			#region VerticalAlign
			/// <summary>
			/// Null plus eight keywords, from Baseline at 1 to Top at 8: the same set as
			/// VerticalAlign_Values.
			/// </summary>
			public enum VerticalAlign_Enum{
				/// <summary>
				/// Default member, 0.
				/// </summary>
				[EnumerationValueAttribute("")]
				Null = 0
				,[EnumerationValueAttribute("baseline")]
				Baseline = 1
				,[EnumerationValueAttribute("bottom")]
				Bottom = 2
				,[EnumerationValueAttribute("middle")]
				Middle = 3
				,[EnumerationValueAttribute("sub")]
				Sub = 4
				,[EnumerationValueAttribute("super")]
				Super = 5
				,[EnumerationValueAttribute("text-bottom")]
				TextBottom = 6
				,[EnumerationValueAttribute("text-top")]
				TextTop = 7
				,[EnumerationValueAttribute("top")]
				Top = 8
			}
			#endregion VerticalAlign
			#region Visibility
			/// <summary>
			/// Members run from Collapse at 1 to Visible at 4.
			/// HyperlinkClassThemeStyle.Visibility_Enum has the same members and numbers but is a
			/// different type, so moving a value between the two needs a cast through int.
			/// </summary>
			public enum Visibility_Enum{
				/// <summary>
				/// Null is 0 in both Visibility enums.
				/// </summary>
				[EnumerationValueAttribute("")]
				Null = 0
				,[EnumerationValueAttribute("collapse")]
				Collapse = 1
				,[EnumerationValueAttribute("hidden")]
				Hidden = 2
				,[EnumerationValueAttribute("inherit")]
				Inherit = 3
				,[EnumerationValueAttribute("visible")]
				Visible = 4
			}
			#endregion Visibility
			#region WhiteSpace
			/// <summary>
			/// Normal is 1, Nowrap 2 and Pre 3; HyperlinkClassThemeStyle mirrors this enum with
			/// identical numbers.
			/// </summary>
			public enum WhiteSpace_Enum{
				/// <summary>
				/// Default member, 0.
				/// </summary>
				[EnumerationValueAttribute("")]
				Null = 0
				,[EnumerationValueAttribute("normal")]
				Normal = 1
				,[EnumerationValueAttribute("nowrap")]
				Nowrap = 2
				,[EnumerationValueAttribute("pre")]
				Pre = 3
			}
			#endregion WhiteSpace

			#endregion Image Class ThemeStyle: Properties
		}
		#region Image Class: ThemeStyle Property Names
		public partial class ImageClassThemeStyle
		{
			/// <summary>
			/// -moz-box-sizing
			/// </summary>
			public const String MozBoxSizing = "_moz_box_sizing";
			/// <summary>
			/// background-attachment
			/// </summary>
			public const String BackgroundAttachment = "background_attachment";
			/// <summary>
			/// background-color
			/// </summary>
			public const String BackgroundColor = "background_color";
			/// <summary>
			/// background-image
			/// </summary>
			public const String BackgroundImage = "background_image";
			/// <summary>
			/// background-position
			/// </summary>
			public const String BackgroundPosition = "background_position";
			/// <summary>
			/// background-repeat
			/// </summary>
			public const String BackgroundRepeat = "background_repeat";
			/// <summary>
			/// Blur
			/// </summary>
			public const String Blur = "blur";
			/// <summary>
			/// border-bottom
			/// </summary>
			public const String BorderBottom = "border_bottom";
			/// <summary>
			/// border-bottom-color
			/// </summary>
			public const String BorderBottomColor = "border_bottom_color";
			/// <summary>
			/// border-bottom-left-radius
			/// </summary>
			public const String BottomLeftRadius = "border_bottom_left_radius";
			/// <summary>
			/// border-bottom-right-radius
			/// </summary>
			public const String BottomRightRadius = "border_bottom_right_radius";
			/// <summary>
			/// border-color
			/// </summary>
			public const String BorderColor = "border_color";
			/// <summary>
			/// border-left
			/// </summary>
			public const String BorderLeft = "border_left";
			/// <summary>
			/// border-left-color
			/// </summary>
			public const String BorderLeftColor = "border_left_color";
			/// <summary>
			/// border-radius
			/// </summary>
			public const String BorderRadius = "border_radius";
			/// <summary>
			/// border-right
			/// </summary>
			public const String BorderRight = "border_right";
			/// <summary>
			/// border-right-color
			/// </summary>
			public const String BorderRightColor = "border_right_color";
			/// <summary>
			/// border-style
			/// </summary>
			public const String BorderStyle = "border_style";
			/// <summary>
			/// border-top
			/// </summary>
			public const String BorderTop = "border_top";
			/// <summary>
			/// border-top-color
			/// </summary>
			public const String BorderTopColor = "border_top_color";
			/// <summary>
			/// border-top-left-radius
			/// </summary>
			public const String TopLeftRadius = "border_top_left_radius";
			/// <summary>
			/// border-top-right-radius
			/// </summary>
			public const String TopRightRadius = "border_top_right_radius";
			/// <summary>
			/// border-width
			/// </summary>
			public const String BorderWidth = "border_width";
			/// <summary>
			/// bottom
			/// </summary>
			public const String Bottom = "bottom";
			/// <summary>
			/// box-shadow
			/// </summary>
			public const String BoxShadow = "box_shadow";
			/// <summary>
			/// box-sizing
			/// </summary>
			public const String BoxSizing = "box_sizing";
			/// <summary>
			/// boxblur
			/// </summary>
			public const String Boxblur = "boxblur";
			/// <summary>
			/// boxshadow_color
			/// </summary>
			public const String Color = "boxshadow_color";
			/// <summary>
			/// boxshadow_inset
			/// </summary>
			public const String Inset = "boxshadow_inset";
			/// <summary>
			/// boxspread
			/// </summary>
			public const String Spread = "boxspread";
			/// <summary>
			/// clear
			/// </summary>
			public const String Clear = "clear";
			/// <summary>
			/// color
			/// </summary>
			public const String Forecolor = "color";
			/// <summary>
			/// cursor
			/// </summary>
			public const String Cursor = "cursor";
			/// <summary>
			/// Custom CSS Properties
			/// </summary>
			public const String CustomProperties = "customCssProperties";
			/// <summary>
			/// display
			/// </summary>
			public const String Display = "display";
			/// <summary>
			/// float
			/// </summary>
			public const String Float = "float";
			/// <summary>
			/// font
			/// </summary>
			public const String Font = "font";
			/// <summary>
			/// font-family
			/// </summary>
			public const String FontFamily = "font_family";
			/// <summary>
			/// font-size
			/// </summary>
			public const String FontSize = "font_size";
			/// <summary>
			/// font-style
			/// </summary>
			public const String FontStyle = "font_style";
			/// <summary>
			/// font-variant
			/// </summary>
			public const String FontVariant = "font_variant";
			/// <summary>
			/// font-weight
			/// </summary>
			public const String FontWeight = "font_weight";
			/// <summary>
			/// Horizontal margin
			/// </summary>
			public const String Horizontal = "h_boxshadow";
			/// <summary>
			/// Horizontal shadow
			/// </summary>
			public const String HorizontalShadow = "h_shadow";
			/// <summary>
			/// height
			/// </summary>
			public const String Height = "height";
			/// <summary>
			/// ime-mode
			/// </summary>
			public const String ImeMode = "ime_mode";
			/// <summary>
			/// left
			/// </summary>
			public const String Left = "left";
			/// <summary>
			/// letter-spacing
			/// </summary>
			public const String LetterSpacing = "letter_spacing";
			/// <summary>
			/// list-style-image
			/// </summary>
			public const String ListStyleImage = "list_style_image";
			/// <summary>
			/// list-style-position
			/// </summary>
			public const String ListStylePosition = "list_style_position";
			/// <summary>
			/// list-style-type
			/// </summary>
			public const String ListStyleType = "list_style_type";
			/// <summary>
			/// margin
			/// </summary>
			public const String Margin = "margin";
			/// <summary>
			/// margin-bottom
			/// </summary>
			public const String MarginBottom = "margin_bottom";
			/// <summary>
			/// margin-left
			/// </summary>
			public const String MarginLeft = "margin_left";
			/// <summary>
			/// margin-right
			/// </summary>
			public const String MarginRight = "margin_right";
			/// <summary>
			/// margin-top
			/// </summary>
			public const String MarginTop = "margin_top";
			/// <summary>
			/// max-height
			/// </summary>
			public const String MaxHeight = "max_height";
			/// <summary>
			/// max-width
			/// </summary>
			public const String MaxWidth = "max_width";
			/// <summary>
			/// min-height
			/// </summary>
			public const String MinHeight = "min_height";
			/// <summary>
			/// min-width
			/// </summary>
			public const String MinWidth = "min_width";
			/// <summary>
			/// overflow
			/// </summary>
			public const String Overflow = "overflow";
			/// <summary>
			/// padding
			/// </summary>
			public const String Padding = "padding";
			/// <summary>
			/// padding-bottom
			/// </summary>
			public const String PaddingBottom = "padding_bottom";
			/// <summary>
			/// padding-left
			/// </summary>
			public const String PaddingLeft = "padding_left";
			/// <summary>
			/// padding-right
			/// </summary>
			public const String PaddingRight = "padding_right";
			/// <summary>
			/// padding-top
			/// </summary>
			public const String PaddingTop = "padding_top";
			/// <summary>
			/// position
			/// </summary>
			public const String Position = "position";
			/// <summary>
			/// Responsive Rule ID
			/// </summary>
			public const String ResponsiveRuleId = "ResponsiveRuleId";
			/// <summary>
			/// right
			/// </summary>
			public const String Right = "right";
			/// <summary>
			/// shadow_color
			/// </summary>
			public const String ShadowColor = "shadow_color";
			/// <summary>
			/// text-align
			/// </summary>
			public const String TextAlign = "text_align";
			/// <summary>
			/// text-decoration
			/// </summary>
			public const String TextDecoration = "text_decoration";
			/// <summary>
			/// text-indent
			/// </summary>
			public const String TextIndent = "text_indent";
			/// <summary>
			/// text-overflow
			/// </summary>
			public const String TextOverflow = "text_overflow";
			/// <summary>
			/// text-shadow
			/// </summary>
			public const String TextShadow = "text_shadow";
			/// <summary>
			/// text-transform
			/// </summary>
			public const String TextTransform = "text_transform";
			/// <summary>
			/// Can Rename / Delete
			/// </summary>
			public const String CanRename = "ThemeStyleCanRename";
			/// <summary>
			/// Description
			/// </summary>
			public const String Description = "ThemeStyleDescription";
			/// <summary>
			/// Class Name
			/// </summary>
			public const String ExternalClass = "ThemeStyleExternalClass";
			/// <summary>
			/// Class Type
			/// </summary>
			public const String Name = "ThemeStyleName";
			/// <summary>
			/// top
			/// </summary>
			public const String Top = "top";
			/// <summary>
			/// Vertical margin
			/// </summary>
			public const String Vertical = "v_boxshadow";
			/// <summary>
			/// Vertical shadow
			/// </summary>
			public const String VerticalShadow = "v_shadow";
			/// <summary>
			/// vertical-align
			/// </summary>
			public const String VerticalAlign = "vertical_align";
			/// <summary>
			/// visibility
			/// </summary>
			public const String Visibility = "visibility";
			/// <summary>
			/// white-space
			/// </summary>
			public const String WhiteSpace = "white_space";
			/// <summary>
			/// width
			/// </summary>
			public const String Width = "width";
			/// <summary>
			/// word-spacing
			/// </summary>
			public const String WordSpacing = "word_spacing";
		}
		#endregion Image Class: ThemeStyle Property Names
		#endregion Nested Classes

		public partial class HyperlinkClassThemeStyle
		{
			#region Nested Classes

			#region Hyperlink Class: ThemeStyle Properties

			#region Visibility
			/// <summary>
			/// Same names, numbers and tags as ImageClassThemeStyle.Visibility_Enum, yet assigning
			/// one to the other does not compile without a cast. Because the numbers match,
			/// (ImageClassThemeStyle.Visibility_Enum)(int)v keeps the member; for example, Hidden
			/// stays Hidden at 2.
			/// </summary>
			public enum Visibility_Enum{
				/// <summary>
				/// Null, which is 0, is the value this type takes when it is unassigned.
				/// </summary>
				[EnumerationValueAttribute("")]
				Null = 0
				,[EnumerationValueAttribute("collapse")]
				Collapse = 1
				,[EnumerationValueAttribute("hidden")]
				Hidden = 2
				,[EnumerationValueAttribute("inherit")]
				Inherit = 3
				,[EnumerationValueAttribute("visible")]
				Visible = 4
			}
			#endregion Visibility
			#region WhiteSpace
			/// <summary>
			/// Copy of ImageClassThemeStyle.WhiteSpace_Enum under the hyperlink class. Nowrap is 2
			/// in both, so converting a value through int between the two keeps each member.
			/// </summary>
			public enum WhiteSpace_Enum{
				/// <summary>
				/// Zero member; its tag equals WhiteSpace_Values.Null in the image class.
				/// </summary>
				[EnumerationValueAttribute("")]
				Null = 0
				,[EnumerationValueAttribute("normal")]
				Normal = 1
				,[EnumerationValueAttribute("nowrap")]
				Nowrap = 2
				,[EnumerationValueAttribute("pre")]
				Pre = 3
			}
			#endregion WhiteSpace

			#endregion Hyperlink Class ThemeStyle: Properties
		}
		#endregion Nested Classes
	}

}
