/*
 * Declares ten enums inside the partial GridRowClassThemeStyle, one for each style setting whose
 * choices are fixed words, and pairs every member with its text through
 * Jalnora.Common.EnumerationValueAttribute. No member is given an explicit number, so C# numbers
 * them from 0 in declaration order. Every enum therefore starts with Null = 0, which is also its
 * default value, and Null carries an empty string. The other members carry lowercase, hyphenated
 * keywords in CSS spelling, listed alphabetically after Null. Because the class is partial, these
 * enums join whatever else GridRowClassThemeStyle declares in the same assembly.
 */
namespace CaldaTro.Common
{
    public partial class Properties
    {
        public partial class GridRowClassThemeStyle
        {
            /// <summary>
            /// The numbers run from Null = 0 and Circle = 1 up to UpperRoman = 8. Adding a member
            /// anywhere but the end shifts the numbers of every member after it, so a numeric value
            /// stored earlier would then name a different keyword. The texts match
            /// GroupClassThemeStyle.ListStyleType_Values word for word, but the two are declared
            /// separately and must be edited together.
            /// </summary>
            public enum ListStyleType_Enum
            {
                /// <summary>
                /// Null's text is the empty string rather than a keyword, which keeps it distinct
                /// from None below, whose text is "none".
                /// </summary>
                [Jalnora.Common.EnumerationValueAttribute("")]
                Null,
                [Jalnora.Common.EnumerationValueAttribute("circle")]
                Circle,
                [Jalnora.Common.EnumerationValueAttribute("decimal")]
                Decimal,
                [Jalnora.Common.EnumerationValueAttribute("disc")]
                Disc,
                [Jalnora.Common.EnumerationValueAttribute("lower-alpha")]
                LowerAlpha,
                [Jalnora.Common.EnumerationValueAttribute("lower-roman")]
                LowerRoman,
                /// <summary>
                /// None is a real keyword member ("none") and is 6 by position; it must not be
                /// confused with Null, which is 0 and has empty text.
                /// </summary>
                [Jalnora.Common.EnumerationValueAttribute("none")]
                None,
                [Jalnora.Common.EnumerationValueAttribute("square")]
                Square,
                [Jalnora.Common.EnumerationValueAttribute("upper-roman")]
                UpperRoman,
            }

            /// <summary>
            /// These are the same three keywords as GroupClassThemeStyle.MozBoxSizing_Values.
            /// Unlike that class's BoxSizing_Enum, this set has padding-box and no inherit, so the
            /// two enums cannot be swapped for each other.
            /// </summary>
            public enum MozBoxSizing_Enum
            {
                [Jalnora.Common.EnumerationValueAttribute("")]
                Null,
                [Jalnora.Common.EnumerationValueAttribute("border-box")]
                BorderBox,
                [Jalnora.Common.EnumerationValueAttribute("content-box")]
                ContentBox,
                [Jalnora.Common.EnumerationValueAttribute("padding-box")]
                PaddingBox,
            }

            /// <summary>
            /// Declaration order gives Auto = 1, Hidden = 2, Scroll = 3 and Visible = 4. The
            /// attribute text, not the number, is the keyword, so reordering members changes the
            /// numbers but not the words.
            /// </summary>
            public enum Overflow_Enum
            {
                [Jalnora.Common.EnumerationValueAttribute("")]
                Null,
                [Jalnora.Common.EnumerationValueAttribute("auto")]
                Auto,
                [Jalnora.Common.EnumerationValueAttribute("hidden")]
                Hidden,
                [Jalnora.Common.EnumerationValueAttribute("scroll")]
                Scroll,
                [Jalnora.Common.EnumerationValueAttribute("visible")]
                Visible,
            }

            /// <summary>
            /// Inherit sits among the position keywords as an ordinary member (3), with no special
            /// handling of its own in this enum.
            /// </summary>
            public enum Position_Enum
            {
                [Jalnora.Common.EnumerationValueAttribute("")]
                Null,
                [Jalnora.Common.EnumerationValueAttribute("absolute")]
                Absolute,
                [Jalnora.Common.EnumerationValueAttribute("fixed")]
                Fixed,
                [Jalnora.Common.EnumerationValueAttribute("inherit")]
                Inherit,
                [Jalnora.Common.EnumerationValueAttribute("relative")]
                Relative,
                [Jalnora.Common.EnumerationValueAttribute("static")]
                Static,
            }

            public enum TextAlign_Enum
            {
                [Jalnora.Common.EnumerationValueAttribute("")]
                Null,
                [Jalnora.Common.EnumerationValueAttribute("center")]
                Center,
                [Jalnora.Common.EnumerationValueAttribute("justify")]
                Justify,
                [Jalnora.Common.EnumerationValueAttribute("left")]
                Left,
                [Jalnora.Common.EnumerationValueAttribute("right")]
                Right,
            }

            /// <summary>
            /// With only Null, Clip and Ellipsis, the defined values are 0 to 2. Casting 3 to this
            /// enum is legal in C#, but the result has no member name and no attribute text.
            /// </summary>
            public enum TextOverflow_Enum
            {
                [Jalnora.Common.EnumerationValueAttribute("")]
                Null,
                [Jalnora.Common.EnumerationValueAttribute("clip")]
                Clip,
                [Jalnora.Common.EnumerationValueAttribute("ellipsis")]
                Ellipsis,
            }

            /// <summary>
            /// As with ListStyleType_Enum, None ("none") and Null ("") are separate members, at
            /// positions 3 and 0.
            /// </summary>
            public enum TextTransform_Enum
            {
                [Jalnora.Common.EnumerationValueAttribute("")]
                Null,
                [Jalnora.Common.EnumerationValueAttribute("capitalize")]
                Capitalize,
                [Jalnora.Common.EnumerationValueAttribute("lowercase")]
                Lowercase,
                [Jalnora.Common.EnumerationValueAttribute("none")]
                None,
                [Jalnora.Common.EnumerationValueAttribute("uppercase")]
                Uppercase,
            }

            /// <summary>
            /// This is the largest enum here: it runs from Null = 0 to Top = 8, and its texts match
            /// GroupClassThemeStyle.VerticalAlign_Values.
            /// </summary>
            public enum VerticalAlign_Enum
            {
                [Jalnora.Common.EnumerationValueAttribute("")]
                Null,
                [Jalnora.Common.EnumerationValueAttribute("baseline")]
                Baseline,
                [Jalnora.Common.EnumerationValueAttribute("bottom")]
                Bottom,
                [Jalnora.Common.EnumerationValueAttribute("middle")]
                Middle,
                [Jalnora.Common.EnumerationValueAttribute("sub")]
                Sub,
                [Jalnora.Common.EnumerationValueAttribute("super")]
                Super,
                [Jalnora.Common.EnumerationValueAttribute("text-bottom")]
                TextBottom,
                [Jalnora.Common.EnumerationValueAttribute("text-top")]
                TextTop,
                [Jalnora.Common.EnumerationValueAttribute("top")]
                Top,
            }

            /// <summary>
            /// Hidden and Collapse are different members with different texts ("hidden" = 2,
            /// "collapse" = 1). Inherit is 3 and Visible is 4.
            /// </summary>
            public enum Visibility_Enum
            {
                [Jalnora.Common.EnumerationValueAttribute("")]
                Null,
                [Jalnora.Common.EnumerationValueAttribute("collapse")]
                Collapse,
                [Jalnora.Common.EnumerationValueAttribute("hidden")]
                Hidden,
                [Jalnora.Common.EnumerationValueAttribute("inherit")]
                Inherit,
                [Jalnora.Common.EnumerationValueAttribute("visible")]
                Visible,
            }

            /// <summary>
            /// Nowrap's text is "nowrap", written as one word with no hyphen, unlike most
            /// multi-word keywords here.
            /// </summary>
            public enum WhiteSpace_Enum
            {
                [Jalnora.Common.EnumerationValueAttribute("")]
                Null,
                [Jalnora.Common.EnumerationValueAttribute("normal")]
                Normal,
                [Jalnora.Common.EnumerationValueAttribute("nowrap")]
                Nowrap,
                [Jalnora.Common.EnumerationValueAttribute("pre")]
                Pre,
            }

        }
    }
}
