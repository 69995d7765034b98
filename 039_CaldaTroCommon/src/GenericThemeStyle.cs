/*
 * Gives names to the keyword values of style properties: each enum member is tied, through an
 * EnumerationValue attribute, to the exact lowercase CSS keyword it stands for. Every enum starts
 * with a Null member tied to the empty string. Because Null is declared first it gets the integer
 * 0, so a field of any of these enum types that was never assigned reads as Null. The enums are
 * nested in GenericThemeStyle inside the partial Properties class, so callers write
 * Properties.GenericThemeStyle.Display_Enum and so on. GridClassThemeStyle declares string
 * constant classes with many of the same keywords, and the two sets are kept in step only by hand.
 */
using System;
using Jalnora.Common;

namespace CaldaTro.Common
{
	public partial class Properties
	{
		public partial class GenericThemeStyle
		{
			#region Enums
			/// <summary>
			/// After Null, members follow the alphabetical order of their keywords. Their integers
			/// come from their position, so inserting a member in the middle shifts the integer of
			/// every member after it, and any code that keeps the integer rather than the keyword
			/// string would then read a different member.
			/// </summary>
			public enum BorderStyle_Enum
			{
				/// <summary>
				/// The empty string marks the unset case; it is not a CSS keyword, unlike None,
				/// which maps to the real keyword "none".
				/// </summary>
				[EnumerationValue("")] Null,
				[EnumerationValue("dashed")] Dashed,
				[EnumerationValue("dotted")] Dotted,
				[EnumerationValue("double")] Double,
				[EnumerationValue("groove")] Groove,
				[EnumerationValue("inset")] Inset,
				[EnumerationValue("none")] None,
				[EnumerationValue("outset")] Outset,
				[EnumerationValue("ridge")] Ridge,
				[EnumerationValue("solid")] Solid
			}
			public enum BoxSizing_Enum
			{
				[EnumerationValue("")] Null,
				[EnumerationValue("border-box")] BorderBox,
				[EnumerationValue("content-box")] ContentBox,
				[EnumerationValue("inherit")] Inherit
			}
			public enum Clear_Enum
			{
				[EnumerationValue("")] Null,
				[EnumerationValue("both")] Both,
				[EnumerationValue("left")] Left,
				[EnumerationValue("none")] None,
				[EnumerationValue("right")] Right
			}
			/// <summary>
			/// Member names are the keywords in PascalCase with the hyphens dropped, for example
			/// "all-scroll" becomes AllScroll and "nwse-resize" becomes NwseResize. The keyword
			/// string, not the member name, is what the attribute carries.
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
				[EnumerationValue("w-resize")] WResize
			}
			/// <summary>
			/// Table layout keywords each get their own member, so "table-row-group" is
			/// TableRowGroup and not a combination of other members.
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
				[EnumerationValue("table-row-group")] TableRowGroup
			}
			public enum Float_Enum
			{
				[EnumerationValue("")] Null,
				[EnumerationValue("left")] Left,
				[EnumerationValue("none")] None,
				[EnumerationValue("right")] Right
			}
			
			public enum FontStyle_Enum
			{
				[EnumerationValue("")] Null,
				[EnumerationValue("italic")] Italic,
				[EnumerationValue("normal")] Normal,
				[EnumerationValue("oblique")] Oblique
			}
			public enum FontVariant_Enum
			{
				[EnumerationValue("")] Null,
				[EnumerationValue("normal")] Normal,
				[EnumerationValue("small-caps")] SmallCaps
			}
			/// <summary>
			/// The numeric weights are prefixed with V_ because a C# identifier cannot start with a
			/// digit. V_100 through V_900 carry "100" to "900" in steps of 100, and the keyword
			/// weights follow them.
			/// </summary>
			public enum FontWeight_Enum
			{
				[EnumerationValue("")] Null,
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
				[EnumerationValue("normal")] Normal
			}
			public enum ImeMode_Enum
			{
				[EnumerationValue("")] Null,
				[EnumerationValue("active")] Active,
				[EnumerationValue("auto")] Auto,
				[EnumerationValue("disabled")] Disabled,
				[EnumerationValue("inactive")] Inactive
			}
			/// <summary>
			/// With only Null and Inset, this enum works as a two-state choice: the empty string
			/// when the keyword is absent, or "inset" when it is present.
			/// </summary>
			public enum Inset_Enum
			{
				[EnumerationValue("")] Null,
				[EnumerationValue("inset")] Inset
			}
			public enum ListStylePosition_Enum
			{
				[EnumerationValue("")] Null,
				[EnumerationValue("inside")] Inside,
				[EnumerationValue("outside")] Outside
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
				[EnumerationValue("upper-roman")] UpperRoman
			}
			/// <summary>
			/// Kept apart from BoxSizing_Enum because the keyword lists differ: this one has
			/// padding-box where BoxSizing_Enum has inherit. Merging them would drop one keyword
			/// from one of the properties.
			/// </summary>
			public enum MozBoxSizing_Enum
			{
				[EnumerationValue("")] Null,
				[EnumerationValue("border-box")] BorderBox,
				[EnumerationValue("content-box")] ContentBox,
				[EnumerationValue("padding-box")] PaddingBox
			}
			
			public enum Overflow_Enum
			{
				[EnumerationValue("")] Null,
				[EnumerationValue("auto")] Auto,
				[EnumerationValue("hidden")] Hidden,
				[EnumerationValue("scroll")] Scroll,
				[EnumerationValue("visible")] Visible
			}
			public enum Position_Enum
			{
				[EnumerationValue("")] Null,
				[EnumerationValue("absolute")] Absolute,
				[EnumerationValue("fixed")] Fixed,
				[EnumerationValue("inherit")] Inherit,
				[EnumerationValue("relative")] Relative,
				[EnumerationValue("static")] Static
			}
			
			public enum TextAlign_Enum
			{
				[EnumerationValue("")] Null,
				[EnumerationValue("center")] Center,
				[EnumerationValue("justify")] Justify,
				[EnumerationValue("left")] Left,
				[EnumerationValue("right")] Right
			}
			/// <summary>
			/// The same six keywords appear as strings in GridClassThemeStyle.TextDecoration_Values
			/// and TitleTextDecoration_Values. A keyword added here is not added there
			/// automatically.
			/// </summary>
			public enum TextDecoration_Enum
			{
				[EnumerationValue("")] Null,
				[EnumerationValue("blink")] Blink,
				[EnumerationValue("line-through")] LineThrough,
				[EnumerationValue("none")] None,
				[EnumerationValue("overline")] Overline,
				[EnumerationValue("underline")] Underline
			}
			public enum TextOverflow_Enum
			{
				[EnumerationValue("")] Null,
				[EnumerationValue("clip")] Clip,
				[EnumerationValue("ellipsis")] Ellipsis
			}
			public enum TextTransform_Enum
			{
				[EnumerationValue("")] Null,
				[EnumerationValue("capitalize")] Capitalize,
				[EnumerationValue("lowercase")] Lowercase,
				[EnumerationValue("none")] None,
				[EnumerationValue("uppercase")] Uppercase
			}
			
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
				[EnumerationValue("top")] Top
			}
			public enum Visibility_Enum
			{
				[EnumerationValue("")] Null,
				[EnumerationValue("collapse")] Collapse,
				[EnumerationValue("hidden")] Hidden,
				[EnumerationValue("inherit")] Inherit,
				[EnumerationValue("visible")] Visible
			}
			/// <summary>
			/// Holds only three keywords besides Null; any other white-space keyword has no member
			/// and cannot be represented by this enum.
			/// </summary>
			public enum WhiteSpace_Enum
			{
				[EnumerationValue("")] Null,
				[EnumerationValue("normal")] Normal,
				[EnumerationValue("nowrap")] Nowrap,
				[EnumerationValue("pre")] Pre
			}
			#endregion
		}
	}
}
