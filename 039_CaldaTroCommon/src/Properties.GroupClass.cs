/*
 * Supplies the choice sets for one theme class's style properties. Each set is an enum whose
 * members carry their text through an EnumerationValue attribute. Unlike the sibling files, this
 * class shows no _Values constant classes and no key strings, so the choice text exists only on
 * the attributes. Every enum opens with a Null member tagged with an empty string; as the first
 * member it is numbered 0, which is what an unset field of that enum holds. The other members are
 * listed in alphabetical order of their strings, and their numbers follow that order, so inserting
 * a new string in sorted position renumbers every member after it.
 */
using System;
using Jalnora.Architecture.Language.Properties;
using Jalnora.Common;

namespace CaldaTro.Common
{
	partial class Properties
	{
		#region GroupClassThemeStyle

		public partial class GroupClassThemeStyle
		{
			#region Display_Enum

			/// <summary>
			/// Display_Enum has 18 members. With Null at 0, Block is 1 and TableRowGroup is 17.
			/// </summary>
			public enum Display_Enum
			{
				[EnumerationValue("")]
				Null,
				[EnumerationValue("block")]
				Block,
				[EnumerationValue("inherit")]
				Inherit,
				[EnumerationValue("inline")]
				Inline,
				[EnumerationValue("inline-block")]
				InlineBlock,
				[EnumerationValue("inline-table")]
				InlineTable,
				[EnumerationValue("list-item")]
				ListItem,
				[EnumerationValue("none")]
				None,
				[EnumerationValue("run-in")]
				RunIn,
				[EnumerationValue("table")]
				Table,
				[EnumerationValue("table-caption")]
				TableCaption,
				[EnumerationValue("table-cell")]
				TableCell,
				[EnumerationValue("table-column")]
				TableColumn,
				[EnumerationValue("table-column-group")]
				TableColumnGroup,
				[EnumerationValue("table-footer-group")]
				TableFooterGroup,
				[EnumerationValue("table-header-group")]
				TableHeaderGroup,
				[EnumerationValue("table-row")]
				TableRow,
				[EnumerationValue("table-row-group")]
				TableRowGroup,
			}

			#endregion

			#region Float_Enum

			/// <summary>
			/// Null ("") and None ("none") are distinct members, numbered 0 and 2. They are
			/// different choices, not aliases.
			/// </summary>
			public enum Float_Enum
			{
				[EnumerationValue("")]
				Null,
				[EnumerationValue("left")]
				Left,
				[EnumerationValue("none")]
				None,
				[EnumerationValue("right")]
				Right,
			}

			#endregion

			#region FontStyle_Enum

			/// <summary>
			/// FontStyle_Enum and TitleFontStyle_Enum have the same members in the same order, so
			/// they share numbers: Italic 1, Normal 2, Oblique 3.
			/// </summary>
			public enum FontStyle_Enum
			{
				[EnumerationValue("")]
				Null,
				[EnumerationValue("italic")]
				Italic,
				[EnumerationValue("normal")]
				Normal,
				[EnumerationValue("oblique")]
				Oblique,
			}

			#endregion

			#region FontVariant_Enum

			public enum FontVariant_Enum
			{
				[EnumerationValue("")]
				Null,
				[EnumerationValue("normal")]
				Normal,
				[EnumerationValue("small-caps")]
				SmallCaps,
			}

			#endregion

			#region FontWeight_Enum

			/// <summary>
			/// Numbering is positional: V_100 is 1, V_900 is 9, Bold 10, Bolder 11, Lighter 12 and
			/// Normal 13. The weight number lives only in the attribute string.
			/// </summary>
			public enum FontWeight_Enum
			{
				[EnumerationValue("")]
				Null,
				[EnumerationValue("100")]
				V_100,
				[EnumerationValue("200")]
				V_200,
				[EnumerationValue("300")]
				V_300,
				[EnumerationValue("400")]
				V_400,
				[EnumerationValue("500")]
				V_500,
				[EnumerationValue("600")]
				V_600,
				[EnumerationValue("700")]
				V_700,
				[EnumerationValue("800")]
				V_800,
				[EnumerationValue("900")]
				V_900,
				[EnumerationValue("bold")]
				Bold,
				[EnumerationValue("bolder")]
				Bolder,
				[EnumerationValue("lighter")]
				Lighter,
				[EnumerationValue("normal")]
				Normal,
			}

			#endregion

			#region ImeMode_Enum

			/// <summary>
			/// ImeMode_Enum is numbered Null 0, Active 1, Auto 2, Disabled 3, Inactive 4.
			/// </summary>
			public enum ImeMode_Enum
			{
				[EnumerationValue("")]
				Null,
				[EnumerationValue("active")]
				Active,
				[EnumerationValue("auto")]
				Auto,
				[EnumerationValue("disabled")]
				Disabled,
				[EnumerationValue("inactive")]
				Inactive,
			}

			#endregion

			#region Inset_Enum

			/// <summary>
			/// Inset_Enum has just two members: Null at 0 and Inset at 1.
			/// </summary>
			public enum Inset_Enum
			{
				[EnumerationValue("")]
				Null,
				[EnumerationValue("inset")]
				Inset,
			}

			#endregion

			#region ListStylePosition_Enum

			public enum ListStylePosition_Enum
			{
				[EnumerationValue("")]
				Null,
				[EnumerationValue("inside")]
				Inside,
				[EnumerationValue("outside")]
				Outside,
			}

			#endregion

			#region ListStyleType_Enum

			/// <summary>
			/// ListStyleType_Enum follows the alphabetical rule: LowerAlpha is 4, None 6 and
			/// UpperRoman 8.
			/// </summary>
			public enum ListStyleType_Enum
			{
				[EnumerationValue("")]
				Null,
				[EnumerationValue("circle")]
				Circle,
				[EnumerationValue("decimal")]
				Decimal,
				[EnumerationValue("disc")]
				Disc,
				[EnumerationValue("lower-alpha")]
				LowerAlpha,
				[EnumerationValue("lower-roman")]
				LowerRoman,
				[EnumerationValue("none")]
				None,
				[EnumerationValue("square")]
				Square,
				[EnumerationValue("upper-roman")]
				UpperRoman,
			}

			#endregion

			#region MozBoxSizing_Enum

			public enum MozBoxSizing_Enum
			{
				[EnumerationValue("")]
				Null,
				[EnumerationValue("border-box")]
				BorderBox,
				[EnumerationValue("content-box")]
				ContentBox,
				[EnumerationValue("padding-box")]
				PaddingBox,
			}

			#endregion

			#region Overflow_Enum

			/// <summary>
			/// Overflow_Enum numbers Auto 1, Hidden 2, Scroll 3, Visible 4. Its "hidden" and
			/// "visible" strings also appear in Visibility_Enum, but as different numbers.
			/// </summary>
			public enum Overflow_Enum
			{
				[EnumerationValue("")]
				Null,
				[EnumerationValue("auto")]
				Auto,
				[EnumerationValue("hidden")]
				Hidden,
				[EnumerationValue("scroll")]
				Scroll,
				[EnumerationValue("visible")]
				Visible,
			}

			#endregion

			#region Position_Enum

			/// <summary>
			/// Display_Enum, Position_Enum and Visibility_Enum each carry an Inherit member tagged
			/// "inherit" alongside Null. Here Inherit is 3.
			/// </summary>
			public enum Position_Enum
			{
				[EnumerationValue("")]
				Null,
				[EnumerationValue("absolute")]
				Absolute,
				[EnumerationValue("fixed")]
				Fixed,
				[EnumerationValue("inherit")]
				Inherit,
				[EnumerationValue("relative")]
				Relative,
				[EnumerationValue("static")]
				Static,
			}

			#endregion

			#region TextAlign_Enum

			public enum TextAlign_Enum
			{
				[EnumerationValue("")]
				Null,
				[EnumerationValue("center")]
				Center,
				[EnumerationValue("justify")]
				Justify,
				[EnumerationValue("left")]
				Left,
				[EnumerationValue("right")]
				Right,
			}

			#endregion

			#region TextDecoration_Enum

			public enum TextDecoration_Enum
			{
				[EnumerationValue("")]
				Null,
				[EnumerationValue("blink")]
				Blink,
				[EnumerationValue("line-through")]
				LineThrough,
				[EnumerationValue("none")]
				None,
				[EnumerationValue("overline")]
				Overline,
				[EnumerationValue("underline")]
				Underline,
			}

			#endregion

			#region TextOverflow_Enum

			public enum TextOverflow_Enum
			{
				[EnumerationValue("")]
				Null,
				[EnumerationValue("clip")]
				Clip,
				[EnumerationValue("ellipsis")]
				Ellipsis,
			}

			#endregion

			#region TextTransform_Enum

			public enum TextTransform_Enum
			{
				[EnumerationValue("")]
				Null,
				[EnumerationValue("capitalize")]
				Capitalize,
				[EnumerationValue("lowercase")]
				Lowercase,
				[EnumerationValue("none")]
				None,
				[EnumerationValue("uppercase")]
				Uppercase,
			}

			#endregion

			#region TitleFontStyle_Enum

			/// <summary>
			/// The Title enums repeat the members and strings of FontStyle_Enum, FontVariant_Enum,
			/// FontWeight_Enum and TextDecoration_Enum, but they are distinct types. Converting
			/// between a title setting and a body setting needs a cast; because the lists match,
			/// that cast maps each member to its namesake.
			/// </summary>
			public enum TitleFontStyle_Enum
			{
				[EnumerationValue("")]
				Null,
				[EnumerationValue("italic")]
				Italic,
				[EnumerationValue("normal")]
				Normal,
				[EnumerationValue("oblique")]
				Oblique,
			}

			#endregion

			#region TitleFontVariant_Enum

			public enum TitleFontVariant_Enum
			{
				[EnumerationValue("")]
				Null,
				[EnumerationValue("normal")]
				Normal,
				[EnumerationValue("small-caps")]
				SmallCaps,
			}

			#endregion

			#region TitleFontWeight_Enum

			/// <summary>
			/// Same numbering as FontWeight_Enum: V_100 is 1 and Normal is 13.
			/// </summary>
			public enum TitleFontWeight_Enum
			{
				[EnumerationValue("")]
				Null,
				[EnumerationValue("100")]
				V_100,
				[EnumerationValue("200")]
				V_200,
				[EnumerationValue("300")]
				V_300,
				[EnumerationValue("400")]
				V_400,
				[EnumerationValue("500")]
				V_500,
				[EnumerationValue("600")]
				V_600,
				[EnumerationValue("700")]
				V_700,
				[EnumerationValue("800")]
				V_800,
				[EnumerationValue("900")]
				V_900,
				[EnumerationValue("bold")]
				Bold,
				[EnumerationValue("bolder")]
				Bolder,
				[EnumerationValue("lighter")]
				Lighter,
				[EnumerationValue("normal")]
				Normal,
			}

			#endregion

			#region TitleTextDecoration_Enum

			public enum TitleTextDecoration_Enum
			{
				[EnumerationValue("")]
				Null,
				[EnumerationValue("blink")]
				Blink,
				[EnumerationValue("line-through")]
				LineThrough,
				[EnumerationValue("none")]
				None,
				[EnumerationValue("overline")]
				Overline,
				[EnumerationValue("underline")]
				Underline,
			}

			#endregion

			#region VerticalAlign_Enum

			/// <summary>
			/// VerticalAlign_Enum runs from Baseline at 1 to Top at 9, with TextBottom at 7 and
			/// TextTop at 8.
			/// </summary>
			public enum VerticalAlign_Enum
			{
				[EnumerationValue("")]
				Null,
				[EnumerationValue("baseline")]
				Baseline,
				[EnumerationValue("bottom")]
				Bottom,
				[EnumerationValue("middle")]
				Middle,
				[EnumerationValue("sub")]
				Sub,
				[EnumerationValue("super")]
				Super,
				[EnumerationValue("text-bottom")]
				TextBottom,
				[EnumerationValue("text-top")]
				TextTop,
				[EnumerationValue("top")]
				Top,
			}

			#endregion

			#region Visibility_Enum

			/// <summary>
			/// In Visibility_Enum, Collapse is 1, Hidden 2, Inherit 3 and Visible 4.
			/// </summary>
			public enum Visibility_Enum
			{
				[EnumerationValue("")]
				Null,
				[EnumerationValue("collapse")]
				Collapse,
				[EnumerationValue("hidden")]
				Hidden,
				[EnumerationValue("inherit")]
				Inherit,
				[EnumerationValue("visible")]
				Visible,
			}

			#endregion

			#region WhiteSpace_Enum

			/// <summary>
			/// WhiteSpace_Enum has the fewest non-Null members of the layout enums here: Normal 1,
			/// Nowrap 2, Pre 3.
			/// </summary>
			public enum WhiteSpace_Enum
			{
				[EnumerationValue("")]
				Null,
				[EnumerationValue("normal")]
				Normal,
				[EnumerationValue("nowrap")]
				Nowrap,
				[EnumerationValue("pre")]
				Pre,
			}

			#endregion
		}

		#endregion
	}
}
