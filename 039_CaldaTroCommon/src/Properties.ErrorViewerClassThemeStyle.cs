/*
 * Declares typed choices for the style properties of an error viewer theme class, one enum per
 * property. Each member carries, in an EnumerationValue attribute, the CSS keyword used as its
 * stored value. Every enum starts with Null mapped to the empty string, so a property can be left
 * unset. Because Null is first it has the integer 0, which is what default(T) and an uninitialized
 * field hold. Other members have no explicit integers and are numbered by declaration order, so
 * only the attribute string stays stable when members are reordered.
 */
using System;
using Jalnora.Common;

namespace CaldaTro.Common
{
	public partial class Properties
	{
		public partial class ErrorViewerClassThemeStyle
		{
			/// <summary>
			/// None stores the keyword none, while Null leaves the value empty, so the two are not
			/// interchangeable.
			/// </summary>
			public enum BorderStyle_Enum
			{
				[EnumerationValue("")]Null
				,[EnumerationValue("dashed")]Dashed
				,[EnumerationValue("dotted")]Dotted
				,[EnumerationValue("double")]Double
				,[EnumerationValue("groove")]Groove
				,[EnumerationValue("inset")]Inset
				,[EnumerationValue("none")]None
				,[EnumerationValue("outset")]Outset
				,[EnumerationValue("ridge")]Ridge
				,[EnumerationValue("solid")]Solid
			}

			/// <summary>
			/// This enum offers inherit but not padding-box, and MozBoxSizing_Enum below offers the
			/// reverse, so a value chosen in one may have no counterpart in the other.
			/// </summary>
			public enum BoxSizing_Enum
			{
				[EnumerationValue("")]Null
				,[EnumerationValue("border-box")]BorderBox
				,[EnumerationValue("content-box")]ContentBox
				,[EnumerationValue("inherit")]Inherit
			}

			/// <summary>
			/// Clear adds both to the left, none and right choices that Float_Enum also has.
			/// </summary>
			public enum Clear_Enum
			{
				[EnumerationValue("")]Null
				,[EnumerationValue("both")]Both
				,[EnumerationValue("left")]Left
				,[EnumerationValue("none")]None
				,[EnumerationValue("right")]Right
			}

			/// <summary>
			/// This is the largest list here. Inserting a member shifts the integer of every later
			/// one, so any code that keeps the integer rather than the attribute string would read
			/// a different cursor.
			/// </summary>
			public enum Cursor_Enum
			{
				[EnumerationValue("")]Null
				,[EnumerationValue("alias")]Alias
				,[EnumerationValue("all-scroll")]AllScroll
				,[EnumerationValue("auto")]Auto
				,[EnumerationValue("cell")]Cell
				,[EnumerationValue("col-resize")]ColResize
				,[EnumerationValue("context-menu")]ContextMenu
				,[EnumerationValue("copy")]Copy
				,[EnumerationValue("crosshair")]Crosshair
				,[EnumerationValue("default")]Default
				,[EnumerationValue("e-resize")]EResize
				,[EnumerationValue("ew-resize")]EwResize
				,[EnumerationValue("hand")]Hand
				,[EnumerationValue("help")]Help
				,[EnumerationValue("move")]Move
				,[EnumerationValue("ne-resize")]NeResize
				,[EnumerationValue("nesw-resize")]NeswResize
				,[EnumerationValue("no-drop")]NoDrop
				,[EnumerationValue("none")]None
				,[EnumerationValue("not-allowed")]NotAllowed
				,[EnumerationValue("n-resize")]NResize
				,[EnumerationValue("ns-resize")]NsResize
				,[EnumerationValue("nw-resize")]NwResize
				,[EnumerationValue("nwse-resize")]NwseResize
				,[EnumerationValue("pointer")]Pointer
				,[EnumerationValue("progress")]Progress
				,[EnumerationValue("row-resize")]RowResize
				,[EnumerationValue("se-resize")]SeResize
				,[EnumerationValue("s-resize")]SResize
				,[EnumerationValue("sw-resize")]SwResize
				,[EnumerationValue("text")]Text
				,[EnumerationValue("vertical-text")]VerticalText
				,[EnumerationValue("wait")]Wait
				,[EnumerationValue("w-resize")]WResize
			}

			/// <summary>
			/// Each table layout keyword, from table through table-row-group, is its own member.
			/// </summary>
			public enum Display_Enum
			{
				[EnumerationValue("")]Null
				,[EnumerationValue("block")]Block
				,[EnumerationValue("inherit")]Inherit
				,[EnumerationValue("inline")]Inline
				,[EnumerationValue("inline-block")]InlineBlock
				,[EnumerationValue("inline-table")]InlineTable
				,[EnumerationValue("list-item")]ListItem
				,[EnumerationValue("none")]None
				,[EnumerationValue("run-in")]RunIn
				,[EnumerationValue("table")]Table
				,[EnumerationValue("table-caption")]TableCaption
				,[EnumerationValue("table-cell")]TableCell
				,[EnumerationValue("table-column")]TableColumn
				,[EnumerationValue("table-column-group")]TableColumnGroup
				,[EnumerationValue("table-footer-group")]TableFooterGroup
				,[EnumerationValue("table-header-group")]TableHeaderGroup
				,[EnumerationValue("table-row")]TableRow
				,[EnumerationValue("table-row-group")]TableRowGroup
			}

			public enum Float_Enum
			{
				[EnumerationValue("")]Null
				,[EnumerationValue("left")]Left
				,[EnumerationValue("none")]None
				,[EnumerationValue("right")]Right
			}

			public enum FontStyle_Enum
			{
				[EnumerationValue("")]Null
				,[EnumerationValue("italic")]Italic
				,[EnumerationValue("normal")]Normal
				,[EnumerationValue("oblique")]Oblique
			}

			public enum FontVariant_Enum
			{
				[EnumerationValue("")]Null
				,[EnumerationValue("normal")]Normal
				,[EnumerationValue("small-caps")]SmallCaps
			}

			/// <summary>
			/// The numeric weights are named V_100 to V_900 because identifiers cannot start with a
			/// digit. Their integers are 1 to 9 by position, so (int)V_400 is 4, and the number 400
			/// exists only in the attribute string.
			/// </summary>
			public enum FontWeight_Enum
			{
				[EnumerationValue("")]Null
				,[EnumerationValue("100")]V_100
				,[EnumerationValue("200")]V_200
				,[EnumerationValue("300")]V_300
				,[EnumerationValue("400")]V_400
				,[EnumerationValue("500")]V_500
				,[EnumerationValue("600")]V_600
				,[EnumerationValue("700")]V_700
				,[EnumerationValue("800")]V_800
				,[EnumerationValue("900")]V_900
				,[EnumerationValue("bold")]Bold
				,[EnumerationValue("bolder")]Bolder
				,[EnumerationValue("lighter")]Lighter
				,[EnumerationValue("normal")]Normal
			}

			public enum ImeMode_Enum
			{
				[EnumerationValue("")]Null
				,[EnumerationValue("active")]Active
				,[EnumerationValue("auto")]Auto
				,[EnumerationValue("disabled")]Disabled
				,[EnumerationValue("inactive")]Inactive
			}

			/// <summary>
			/// There are just two choices here: empty or inset.
			/// </summary>
			public enum Inset_Enum
			{
				[EnumerationValue("")]Null
				,[EnumerationValue("inset")]Inset
			}

			public enum ListStylePosition_Enum
			{
				[EnumerationValue("")]Null
				,[EnumerationValue("inside")]Inside
				,[EnumerationValue("outside")]Outside
			}

			public enum ListStyleType_Enum
			{
				[EnumerationValue("")]Null
				,[EnumerationValue("circle")]Circle
				,[EnumerationValue("decimal")]Decimal
				,[EnumerationValue("disc")]Disc
				,[EnumerationValue("lower-alpha")]LowerAlpha
				,[EnumerationValue("lower-roman")]LowerRoman
				,[EnumerationValue("none")]None
				,[EnumerationValue("square")]Square
				,[EnumerationValue("upper-roman")]UpperRoman
			}

			/// <summary>
			/// These are the same border-box and content-box strings as in BoxSizing_Enum, but in a
			/// separate type.
			/// </summary>
			public enum MozBoxSizing_Enum
			{
				[EnumerationValue("")]Null
				,[EnumerationValue("border-box")]BorderBox
				,[EnumerationValue("content-box")]ContentBox
				,[EnumerationValue("padding-box")]PaddingBox
			}

			public enum Overflow_Enum
			{
				[EnumerationValue("")]Null
				,[EnumerationValue("auto")]Auto
				,[EnumerationValue("hidden")]Hidden
				,[EnumerationValue("scroll")]Scroll
				,[EnumerationValue("visible")]Visible
			}

			public enum Position_Enum
			{
				[EnumerationValue("")]Null
				,[EnumerationValue("absolute")]Absolute
				,[EnumerationValue("fixed")]Fixed
				,[EnumerationValue("inherit")]Inherit
				,[EnumerationValue("relative")]Relative
				,[EnumerationValue("static")]Static
			}

			public enum TextAlign_Enum
			{
				[EnumerationValue("")]Null
				,[EnumerationValue("center")]Center
				,[EnumerationValue("justify")]Justify
				,[EnumerationValue("left")]Left
				,[EnumerationValue("right")]Right
			}

			/// <summary>
			/// Each member is a single keyword, so a combination such as underline with overline
			/// cannot be expressed through this enum.
			/// </summary>
			public enum TextDecoration_Enum
			{
				[EnumerationValue("")]Null
				,[EnumerationValue("blink")]Blink
				,[EnumerationValue("line-through")]LineThrough
				,[EnumerationValue("none")]None
				,[EnumerationValue("overline")]Overline
				,[EnumerationValue("underline")]Underline
			}

			/// <summary>
			/// Besides the empty Null, only clip and ellipsis are offered.
			/// </summary>
			public enum TextOverflow_Enum
			{
				[EnumerationValue("")]Null
				,[EnumerationValue("clip")]Clip
				,[EnumerationValue("ellipsis")]Ellipsis
			}

			public enum TextTransform_Enum
			{
				[EnumerationValue("")]Null
				,[EnumerationValue("capitalize")]Capitalize
				,[EnumerationValue("lowercase")]Lowercase
				,[EnumerationValue("none")]None
				,[EnumerationValue("uppercase")]Uppercase
			}

			public enum VerticalAlign_Enum
			{
				[EnumerationValue("")]Null
				,[EnumerationValue("baseline")]Baseline
				,[EnumerationValue("bottom")]Bottom
				,[EnumerationValue("middle")]Middle
				,[EnumerationValue("sub")]Sub
				,[EnumerationValue("super")]Super
				,[EnumerationValue("text-bottom")]TextBottom
				,[EnumerationValue("text-top")]TextTop
				,[EnumerationValue("top")]Top
			}

			/// <summary>
			/// Hidden here has the same stored string as Overflow_Enum.Hidden, yet the two belong
			/// to separate types.
			/// </summary>
			public enum Visibility_Enum
			{
				[EnumerationValue("")]Null
				,[EnumerationValue("collapse")]Collapse
				,[EnumerationValue("hidden")]Hidden
				,[EnumerationValue("inherit")]Inherit
				,[EnumerationValue("visible")]Visible
			}

			/// <summary>
			/// The member Nowrap maps to the unhyphenated keyword nowrap.
			/// </summary>
			public enum WhiteSpace_Enum
			{
				[EnumerationValue("")]Null
				,[EnumerationValue("normal")]Normal
				,[EnumerationValue("nowrap")]Nowrap
				,[EnumerationValue("pre")]Pre
			}

		}
	}
}
