/*
 * Defines the enums for TableClassThemeStyle's style properties. Each member is tagged through
 * EnumerationValueAttribute with a lower-case keyword, often hyphenated, such as "all-scroll" or
 * "table-row-group". Every enum here starts with Null, so Null is integer 0 and the default of
 * each type, and the other members count up from 1 in declaration order. Member names are the
 * keywords in PascalCase with hyphens removed, and numeric keywords get a V_ prefix because a C#
 * identifier cannot start with a digit.
 */
using System;
using Jalnora.Common.Framework.Properties;
using Jalnora.Common.Properties;
using Jalnora.Common;

namespace CaldaTro.Common
{
	public partial class Properties
	{
		public partial class TableClassThemeStyle
		{
			/// <summary>
			/// There are 34 members, Null through WResize, with integers 0 to 33 by position, so
			/// Wait is 32 and WResize is 33. Inserting a member anywhere but the end shifts the
			/// integer of every later member, while the attribute strings stay the same.
			/// </summary>
			public enum Cursor_Enum
			{
				[EnumerationValueAttribute("")]
				Null,
				[EnumerationValueAttribute("alias")]
				Alias,
				[EnumerationValueAttribute("all-scroll")]
				AllScroll,
				[EnumerationValueAttribute("auto")]
				Auto,
				[EnumerationValueAttribute("cell")]
				Cell,
				[EnumerationValueAttribute("col-resize")]
				ColResize,
				[EnumerationValueAttribute("context-menu")]
				ContextMenu,
				[EnumerationValueAttribute("copy")]
				Copy,
				[EnumerationValueAttribute("crosshair")]
				Crosshair,
				[EnumerationValueAttribute("default")]
				Default,
				[EnumerationValueAttribute("e-resize")]
				EResize,
				[EnumerationValueAttribute("ew-resize")]
				EwResize,
				[EnumerationValueAttribute("hand")]
				Hand,
				[EnumerationValueAttribute("help")]
				Help,
				[EnumerationValueAttribute("move")]
				Move,
				[EnumerationValueAttribute("ne-resize")]
				NeResize,
				[EnumerationValueAttribute("nesw-resize")]
				NeswResize,
				[EnumerationValueAttribute("no-drop")]
				NoDrop,
				/// <summary>
				/// None carries "none" and is integer 18, a different member from Null at 0, so the
				/// two are not interchangeable.
				/// </summary>
				[EnumerationValueAttribute("none")]
				None,
				[EnumerationValueAttribute("not-allowed")]
				NotAllowed,
				[EnumerationValueAttribute("n-resize")]
				NResize,
				[EnumerationValueAttribute("ns-resize")]
				NsResize,
				[EnumerationValueAttribute("nw-resize")]
				NwResize,
				[EnumerationValueAttribute("nwse-resize")]
				NwseResize,
				[EnumerationValueAttribute("pointer")]
				Pointer,
				[EnumerationValueAttribute("progress")]
				Progress,
				[EnumerationValueAttribute("row-resize")]
				RowResize,
				[EnumerationValueAttribute("se-resize")]
				SeResize,
				[EnumerationValueAttribute("s-resize")]
				SResize,
				[EnumerationValueAttribute("sw-resize")]
				SwResize,
				[EnumerationValueAttribute("text")]
				Text,
				[EnumerationValueAttribute("vertical-text")]
				VerticalText,
				[EnumerationValueAttribute("wait")]
				Wait,
				[EnumerationValueAttribute("w-resize")]
				WResize,
			}
			/// <summary>
			/// There are 18 members. Inherit (2) and None (7) come before the table keywords, which
			/// run from Table (9) to TableRowGroup (17).
			/// </summary>
			public enum Display_Enum
			{
				[EnumerationValueAttribute("")]
				Null,
				[EnumerationValueAttribute("block")]
				Block,
				[EnumerationValueAttribute("inherit")]
				Inherit,
				[EnumerationValueAttribute("inline")]
				Inline,
				[EnumerationValueAttribute("inline-block")]
				InlineBlock,
				[EnumerationValueAttribute("inline-table")]
				InlineTable,
				[EnumerationValueAttribute("list-item")]
				ListItem,
				[EnumerationValueAttribute("none")]
				None,
				[EnumerationValueAttribute("run-in")]
				RunIn,
				[EnumerationValueAttribute("table")]
				Table,
				[EnumerationValueAttribute("table-caption")]
				TableCaption,
				[EnumerationValueAttribute("table-cell")]
				TableCell,
				[EnumerationValueAttribute("table-column")]
				TableColumn,
				[EnumerationValueAttribute("table-column-group")]
				TableColumnGroup,
				[EnumerationValueAttribute("table-footer-group")]
				TableFooterGroup,
				[EnumerationValueAttribute("table-header-group")]
				TableHeaderGroup,
				[EnumerationValueAttribute("table-row")]
				TableRow,
				[EnumerationValueAttribute("table-row-group")]
				TableRowGroup,
			}
			public enum Float_Enum
			{
				[EnumerationValueAttribute("")]
				Null,
				[EnumerationValueAttribute("left")]
				Left,
				[EnumerationValueAttribute("none")]
				None,
				[EnumerationValueAttribute("right")]
				Right,
			}
			/// <summary>
			/// This FontStyle_Enum includes Oblique, so it has four members against three in
			/// TabPageSDClassThemeStyle.FontStyle_Enum. Italic and Normal have integers 1 and 2 in
			/// both, but Oblique (3) has no counterpart there.
			/// </summary>
			public enum FontStyle_Enum
			{
				[EnumerationValueAttribute("")]
				Null,
				[EnumerationValueAttribute("italic")]
				Italic,
				[EnumerationValueAttribute("normal")]
				Normal,
				[EnumerationValueAttribute("oblique")]
				Oblique,
			}
			public enum FontVariant_Enum
			{
				[EnumerationValueAttribute("")]
				Null,
				[EnumerationValueAttribute("normal")]
				Normal,
				[EnumerationValueAttribute("small-caps")]
				SmallCaps,
			}
			/// <summary>
			/// Member integers do not match the numeric strings: V_100 is 1 and carries "100",
			/// V_900 is 9 with "900", and Bold is 10. An integer conversion therefore gives only
			/// the position; the weight itself is found only in the attribute string.
			/// </summary>
			public enum FontWeight_Enum
			{
				[EnumerationValueAttribute("")]
				Null,
				[EnumerationValueAttribute("100")]
				V_100,
				[EnumerationValueAttribute("200")]
				V_200,
				[EnumerationValueAttribute("300")]
				V_300,
				[EnumerationValueAttribute("400")]
				V_400,
				[EnumerationValueAttribute("500")]
				V_500,
				[EnumerationValueAttribute("600")]
				V_600,
				[EnumerationValueAttribute("700")]
				V_700,
				[EnumerationValueAttribute("800")]
				V_800,
				[EnumerationValueAttribute("900")]
				V_900,
				[EnumerationValueAttribute("bold")]
				Bold,
				[EnumerationValueAttribute("bolder")]
				Bolder,
				[EnumerationValueAttribute("lighter")]
				Lighter,
				[EnumerationValueAttribute("normal")]
				Normal,
			}
			public enum ImeMode_Enum
			{
				[EnumerationValueAttribute("")]
				Null,
				[EnumerationValueAttribute("active")]
				Active,
				[EnumerationValueAttribute("auto")]
				Auto,
				[EnumerationValueAttribute("disabled")]
				Disabled,
				[EnumerationValueAttribute("inactive")]
				Inactive,
			}
			/// <summary>
			/// There are only two members: Null (0) and Inset (1) with "inset".
			/// </summary>
			public enum Inset_Enum
			{
				[EnumerationValueAttribute("")]
				Null,
				[EnumerationValueAttribute("inset")]
				Inset,
			}
			public enum ListStylePosition_Enum
			{
				[EnumerationValueAttribute("")]
				Null,
				[EnumerationValueAttribute("inside")]
				Inside,
				[EnumerationValueAttribute("outside")]
				Outside,
			}
			/// <summary>
			/// Of the nine members, LowerAlpha, LowerRoman and UpperRoman carry "lower-alpha",
			/// "lower-roman" and "upper-roman"; there is no upper-alpha member.
			/// </summary>
			public enum ListStyleType_Enum
			{
				[EnumerationValueAttribute("")]
				Null,
				[EnumerationValueAttribute("circle")]
				Circle,
				[EnumerationValueAttribute("decimal")]
				Decimal,
				[EnumerationValueAttribute("disc")]
				Disc,
				[EnumerationValueAttribute("lower-alpha")]
				LowerAlpha,
				[EnumerationValueAttribute("lower-roman")]
				LowerRoman,
				[EnumerationValueAttribute("none")]
				None,
				[EnumerationValueAttribute("square")]
				Square,
				[EnumerationValueAttribute("upper-roman")]
				UpperRoman,
			}
			/// <summary>
			/// Same three box keywords as TextBlockClassThemeStyle.MozBoxSizing_Values, but as a
			/// separate enum belonging to TableClassThemeStyle.
			/// </summary>
			public enum MozBoxSizing_Enum
			{
				[EnumerationValueAttribute("")]
				Null,
				[EnumerationValueAttribute("border-box")]
				BorderBox,
				[EnumerationValueAttribute("content-box")]
				ContentBox,
				[EnumerationValueAttribute("padding-box")]
				PaddingBox,
			}
			public enum Overflow_Enum
			{
				[EnumerationValueAttribute("")]
				Null,
				[EnumerationValueAttribute("auto")]
				Auto,
				[EnumerationValueAttribute("hidden")]
				Hidden,
				[EnumerationValueAttribute("scroll")]
				Scroll,
				[EnumerationValueAttribute("visible")]
				Visible,
			}
			/// <summary>
			/// Inherit is its own member in each enum that has it, with a different integer each
			/// time: 2 in Display_Enum, 3 here and 3 in Visibility_Enum.
			/// </summary>
			public enum Position_Enum
			{
				[EnumerationValueAttribute("")]
				Null,
				[EnumerationValueAttribute("absolute")]
				Absolute,
				[EnumerationValueAttribute("fixed")]
				Fixed,
				[EnumerationValueAttribute("inherit")]
				Inherit,
				[EnumerationValueAttribute("relative")]
				Relative,
				[EnumerationValueAttribute("static")]
				Static,
			}
			/// <summary>
			/// Center is 1, Justify 2, Left 3 and Right 4. Left and Right also name members of
			/// Float_Enum, where they are 1 and 3, so the same name does not mean the same integer.
			/// </summary>
			public enum TextAlign_Enum
			{
				[EnumerationValueAttribute("")]
				Null,
				[EnumerationValueAttribute("center")]
				Center,
				[EnumerationValueAttribute("justify")]
				Justify,
				[EnumerationValueAttribute("left")]
				Left,
				[EnumerationValueAttribute("right")]
				Right,
			}
			public enum TextDecoration_Enum
			{
				[EnumerationValueAttribute("")]
				Null,
				[EnumerationValueAttribute("blink")]
				Blink,
				[EnumerationValueAttribute("line-through")]
				LineThrough,
				[EnumerationValueAttribute("none")]
				None,
				[EnumerationValueAttribute("overline")]
				Overline,
				[EnumerationValueAttribute("underline")]
				Underline,
			}
			public enum TextOverflow_Enum
			{
				[EnumerationValueAttribute("")]
				Null,
				[EnumerationValueAttribute("clip")]
				Clip,
				[EnumerationValueAttribute("ellipsis")]
				Ellipsis,
			}
			public enum TextTransform_Enum
			{
				[EnumerationValueAttribute("")]
				Null,
				[EnumerationValueAttribute("capitalize")]
				Capitalize,
				[EnumerationValueAttribute("lowercase")]
				Lowercase,
				[EnumerationValueAttribute("none")]
				None,
				[EnumerationValueAttribute("uppercase")]
				Uppercase,
			}
			/// <summary>
			/// There are nine members, from Null (0) to Top (8). TextBottom and TextTop carry the
			/// hyphenated "text-bottom" and "text-top".
			/// </summary>
			public enum VerticalAlign_Enum
			{
				[EnumerationValueAttribute("")]
				Null,
				[EnumerationValueAttribute("baseline")]
				Baseline,
				[EnumerationValueAttribute("bottom")]
				Bottom,
				[EnumerationValueAttribute("middle")]
				Middle,
				[EnumerationValueAttribute("sub")]
				Sub,
				[EnumerationValueAttribute("super")]
				Super,
				[EnumerationValueAttribute("text-bottom")]
				TextBottom,
				[EnumerationValueAttribute("text-top")]
				TextTop,
				[EnumerationValueAttribute("top")]
				Top,
			}
			public enum Visibility_Enum
			{
				[EnumerationValueAttribute("")]
				Null,
				[EnumerationValueAttribute("collapse")]
				Collapse,
				[EnumerationValueAttribute("hidden")]
				Hidden,
				[EnumerationValueAttribute("inherit")]
				Inherit,
				[EnumerationValueAttribute("visible")]
				Visible,
			}
			/// <summary>
			/// Nowrap keeps the unhyphenated "nowrap", so its name has no inner capital, unlike
			/// NoDrop for "no-drop" in Cursor_Enum.
			/// </summary>
			public enum WhiteSpace_Enum
			{
				[EnumerationValueAttribute("")]
				Null,
				[EnumerationValueAttribute("normal")]
				Normal,
				[EnumerationValueAttribute("nowrap")]
				Nowrap,
				[EnumerationValueAttribute("pre")]
				Pre,
			}
		}
	}
}
