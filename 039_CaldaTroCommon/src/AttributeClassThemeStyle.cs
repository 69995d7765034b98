/*
 * Declares the enumerations nested in Properties.AttributeClassThemeStyle. Each one pairs its
 * members with lowercase CSS keyword strings through the Jalnora.Common.EnumerationValue
 * attribute, such as Left with "left". Every enumeration starts with a Null member whose string is
 * empty. None assigns explicit numbers, so Null is 0 and is the default of each type. After Null,
 * the members of every enumeration follow the alphabetical order of their strings, and each later
 * member's number comes from that position. The types share no state, and the same word may appear
 * in several of them, as "left" does in Float_Enum and TextAlign_Enum.
 */
using System;

namespace CaldaTro.Common
{
	public partial class Properties
	{
		public partial class AttributeClassThemeStyle
		{
			/// <summary>
			/// Members take their numbers by position, so inserting one before Right would move
			/// Right from 3 to 4 while its string stays "right".
			/// </summary>
			public enum Float_Enum
		{
		[Jalnora.Common.EnumerationValue("")]
		Null,

		[Jalnora.Common.EnumerationValue("left")]
		Left,

		[Jalnora.Common.EnumerationValue("none")]
		None,

		[Jalnora.Common.EnumerationValue("right")]
		Right,

	}

			/// <summary>
			/// Oblique is present here but not in AttributeSDClassThemeStyle.FontStyle_Enum, which
			/// has only Italic and Normal besides Null.
			/// </summary>
			public enum FontStyle_Enum
		{
		[Jalnora.Common.EnumerationValue("")]
		Null,

		[Jalnora.Common.EnumerationValue("italic")]
		Italic,

		[Jalnora.Common.EnumerationValue("normal")]
		Normal,

		[Jalnora.Common.EnumerationValue("oblique")]
		Oblique,

	}

			public enum FontVariant_Enum
		{
		[Jalnora.Common.EnumerationValue("")]
		Null,

		[Jalnora.Common.EnumerationValue("normal")]
		Normal,

		[Jalnora.Common.EnumerationValue("small-caps")]
		SmallCaps,

	}

			/// <summary>
			/// Numeric weights are named V_100 through V_900 because a C# identifier cannot begin
			/// with a digit, and the attribute string carries the bare number. The keyword members
			/// follow, so V_100 is 1, V_900 is 9, Bold is 10 and Normal is 13.
			/// </summary>
			public enum FontWeight_Enum
		{
		[Jalnora.Common.EnumerationValue("")]
		Null,

		[Jalnora.Common.EnumerationValue("100")]
		V_100,

		[Jalnora.Common.EnumerationValue("200")]
		V_200,

		[Jalnora.Common.EnumerationValue("300")]
		V_300,

		[Jalnora.Common.EnumerationValue("400")]
		V_400,

		[Jalnora.Common.EnumerationValue("500")]
		V_500,

		[Jalnora.Common.EnumerationValue("600")]
		V_600,

		[Jalnora.Common.EnumerationValue("700")]
		V_700,

		[Jalnora.Common.EnumerationValue("800")]
		V_800,

		[Jalnora.Common.EnumerationValue("900")]
		V_900,

		/// <summary>
		/// Bold is a separate member from V_700, with its own number and string, so the enum itself
		/// never treats the two as equal.
		/// </summary>
		[Jalnora.Common.EnumerationValue("bold")]
		Bold,

		[Jalnora.Common.EnumerationValue("bolder")]
		Bolder,

		[Jalnora.Common.EnumerationValue("lighter")]
		Lighter,

		[Jalnora.Common.EnumerationValue("normal")]
		Normal,

	}

			public enum ImeMode_Enum
		{
		[Jalnora.Common.EnumerationValue("")]
		Null,

		[Jalnora.Common.EnumerationValue("active")]
		Active,

		[Jalnora.Common.EnumerationValue("auto")]
		Auto,

		[Jalnora.Common.EnumerationValue("disabled")]
		Disabled,

		[Jalnora.Common.EnumerationValue("inactive")]
		Inactive,

	}

			/// <summary>
			/// The range is just the empty Null and "inset", the same pair as
			/// ButtonClassThemeStyle.Inset_Values.
			/// </summary>
			public enum Inset_Enum
		{
		[Jalnora.Common.EnumerationValue("")]
		Null,

		[Jalnora.Common.EnumerationValue("inset")]
		Inset,

	}

			public enum ListStylePosition_Enum
		{
		[Jalnora.Common.EnumerationValue("")]
		Null,

		[Jalnora.Common.EnumerationValue("inside")]
		Inside,

		[Jalnora.Common.EnumerationValue("outside")]
		Outside,

	}

			/// <summary>
			/// Hyphenated strings become Pascal case names, as "lower-alpha" becomes LowerAlpha;
			/// there are eight members besides Null.
			/// </summary>
			public enum ListStyleType_Enum
		{
		[Jalnora.Common.EnumerationValue("")]
		Null,

		[Jalnora.Common.EnumerationValue("circle")]
		Circle,

		[Jalnora.Common.EnumerationValue("decimal")]
		Decimal,

		[Jalnora.Common.EnumerationValue("disc")]
		Disc,

		[Jalnora.Common.EnumerationValue("lower-alpha")]
		LowerAlpha,

		[Jalnora.Common.EnumerationValue("lower-roman")]
		LowerRoman,

		[Jalnora.Common.EnumerationValue("none")]
		None,

		[Jalnora.Common.EnumerationValue("square")]
		Square,

		[Jalnora.Common.EnumerationValue("upper-roman")]
		UpperRoman,

	}

			/// <summary>
			/// Apart from Null, the strings are the same three as
			/// ButtonClassThemeStyle.MozBoxSizing_Values, so a change to one list should be made in
			/// the other.
			/// </summary>
			public enum MozBoxSizing_Enum
		{
		[Jalnora.Common.EnumerationValue("")]
		Null,

		[Jalnora.Common.EnumerationValue("border-box")]
		BorderBox,

		[Jalnora.Common.EnumerationValue("content-box")]
		ContentBox,

		[Jalnora.Common.EnumerationValue("padding-box")]
		PaddingBox,

	}

			public enum Overflow_Enum
		{
		[Jalnora.Common.EnumerationValue("")]
		Null,

		[Jalnora.Common.EnumerationValue("auto")]
		Auto,

		[Jalnora.Common.EnumerationValue("hidden")]
		Hidden,

		[Jalnora.Common.EnumerationValue("scroll")]
		Scroll,

		[Jalnora.Common.EnumerationValue("visible")]
		Visible,

	}

			/// <summary>
			/// Position_Enum and Visibility_Enum both carry "inherit" as an ordinary member
			/// alongside Null's empty string.
			/// </summary>
			public enum Position_Enum
		{
		[Jalnora.Common.EnumerationValue("")]
		Null,

		[Jalnora.Common.EnumerationValue("absolute")]
		Absolute,

		[Jalnora.Common.EnumerationValue("fixed")]
		Fixed,

		[Jalnora.Common.EnumerationValue("inherit")]
		Inherit,

		[Jalnora.Common.EnumerationValue("relative")]
		Relative,

		[Jalnora.Common.EnumerationValue("static")]
		Static,

	}

			public enum TextAlign_Enum
		{
		[Jalnora.Common.EnumerationValue("")]
		Null,

		[Jalnora.Common.EnumerationValue("center")]
		Center,

		[Jalnora.Common.EnumerationValue("justify")]
		Justify,

		[Jalnora.Common.EnumerationValue("left")]
		Left,

		[Jalnora.Common.EnumerationValue("right")]
		Right,

	}

			public enum TextDecoration_Enum
		{
		[Jalnora.Common.EnumerationValue("")]
		Null,

		[Jalnora.Common.EnumerationValue("blink")]
		Blink,

		[Jalnora.Common.EnumerationValue("line-through")]
		LineThrough,

		[Jalnora.Common.EnumerationValue("none")]
		None,

		[Jalnora.Common.EnumerationValue("overline")]
		Overline,

		[Jalnora.Common.EnumerationValue("underline")]
		Underline,

	}

			public enum TextOverflow_Enum
		{
		[Jalnora.Common.EnumerationValue("")]
		Null,

		[Jalnora.Common.EnumerationValue("clip")]
		Clip,

		[Jalnora.Common.EnumerationValue("ellipsis")]
		Ellipsis,

	}

			public enum TextTransform_Enum
		{
		[Jalnora.Common.EnumerationValue("")]
		Null,

		[Jalnora.Common.EnumerationValue("capitalize")]
		Capitalize,

		[Jalnora.Common.EnumerationValue("lowercase")]
		Lowercase,

		[Jalnora.Common.EnumerationValue("none")]
		None,

		[Jalnora.Common.EnumerationValue("uppercase")]
		Uppercase,

	}

			/// <summary>
			/// Eight members follow Null, and two-word strings such as "text-bottom" map to
			/// TextBottom.
			/// </summary>
			public enum VerticalAlign_Enum
		{
		[Jalnora.Common.EnumerationValue("")]
		Null,

		[Jalnora.Common.EnumerationValue("baseline")]
		Baseline,

		[Jalnora.Common.EnumerationValue("bottom")]
		Bottom,

		[Jalnora.Common.EnumerationValue("middle")]
		Middle,

		[Jalnora.Common.EnumerationValue("sub")]
		Sub,

		[Jalnora.Common.EnumerationValue("super")]
		Super,

		[Jalnora.Common.EnumerationValue("text-bottom")]
		TextBottom,

		[Jalnora.Common.EnumerationValue("text-top")]
		TextTop,

		[Jalnora.Common.EnumerationValue("top")]
		Top,

	}

			public enum Visibility_Enum
		{
		[Jalnora.Common.EnumerationValue("")]
		Null,

		[Jalnora.Common.EnumerationValue("collapse")]
		Collapse,

		[Jalnora.Common.EnumerationValue("hidden")]
		Hidden,

		[Jalnora.Common.EnumerationValue("inherit")]
		Inherit,

		[Jalnora.Common.EnumerationValue("visible")]
		Visible,

	}

			/// <summary>
			/// "nowrap" has no hyphen, so its member is Nowrap.
			/// </summary>
			public enum WhiteSpace_Enum
		{
		[Jalnora.Common.EnumerationValue("")]
		Null,

		[Jalnora.Common.EnumerationValue("normal")]
		Normal,

		[Jalnora.Common.EnumerationValue("nowrap")]
		Nowrap,

		[Jalnora.Common.EnumerationValue("pre")]
		Pre,

	}

		}
	}
}
