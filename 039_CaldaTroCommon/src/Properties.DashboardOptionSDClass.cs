/*
 * Holds the key texts for a dashboard option's theme style as string constants. Most are
 * lower-case names with an sd_ prefix or Theme-prefixed references. For four of the settings
 * (BorderStyle, FontCategory, FontStyle and FontWeight) it also declares a _Values class and a
 * matching enumeration. Each of those four begins with a Null member paired with an empty text,
 * ahead of the named choices.
 */
using System;

namespace CaldaTro.Common
{
	public partial class Properties
	{
        public class DashboardOptionSDClassThemeStyle
        {
            public const string BackgroundColor = "background_color";
            public const string BackgroundImage = "background_image";
            /// <summary>
            /// Forecolor maps to plain "color", and HighlightedBackgroundImage maps to
            /// "sd_highlighted_image", so member names do not predict the texts.
            /// </summary>
            public const string Forecolor = "color";
            public const string CustomProperties = "customCssProperties";
            public const string HighlightedBackgroundColor = "highlighted_background_color";
            public const string HighlightedForecolor = "highlighted_color";
            public const string ResponsiveRuleId = "ResponsiveRuleId";
            public const string BorderColor = "sd_border_color";
            public const string BorderRadius = "sd_border_radius";
            public const string BorderStyle = "sd_border_style";
            public const string BorderWidth = "sd_border_width";
            public const string Font = "sd_font";
            public const string FontCategory = "sd_font_category";
            public const string FontFamily = "sd_font_family";
            public const string FontSize = "sd_font_size";
            public const string FontStyle = "sd_font_style";
            public const string FontWeight = "sd_font_weight";
            public const string HighlightedBackgroundImage = "sd_highlighted_image";
            /// <summary>
            /// Margin has its own key, separate from the four side keys that follow.
            /// </summary>
            public const string Margin = "sd_margin";
            public const string MarginBottom = "sd_margin_bottom";
            public const string MarginLeft = "sd_margin_left";
            public const string MarginRight = "sd_margin_right";
            public const string MarginTop = "sd_margin_top";
            public const string Animated = "ThemeAnimated";
            public const string ImageClass = "ThemeImageClassReference";
            /// <summary>
            /// CanRename, Description, Name and ResponsiveRuleId have the same texts as the
            /// matching keys in DashboardSDClassThemeStyle.
            /// </summary>
            public const string CanRename = "ThemeStyleCanRename";
            public const string Description = "ThemeStyleDescription";
            public const string Name = "ThemeStyleName";
            public const string Transformation = "ThemeTransformationReference";

            /// <summary>
            /// Null is the empty text and None is "none"; they are different values.
            /// </summary>
            public class BorderStyle_Values
            {
                public const string Null = "";
                public const string Dashed = "dashed";
                public const string Dotted = "dotted";
                public const string Double = "double";
                public const string None = "none";
                public const string Solid = "solid";
            }

            /// <summary>
            /// Null is declared first, so it is integer 0, and default(BorderStyle_Enum) yields
            /// Null rather than None.
            /// </summary>
            public enum BorderStyle_Enum
            {
                [Jalnora.Common.EnumerationValue("")]
                Null,

                [Jalnora.Common.EnumerationValue("dashed")]
                Dashed,

                [Jalnora.Common.EnumerationValue("dotted")]
                Dotted,

                [Jalnora.Common.EnumerationValue("double")]
                Double,

                [Jalnora.Common.EnumerationValue("none")]
                None,

                [Jalnora.Common.EnumerationValue("solid")]
                Solid,
            }
            public class FontCategory_Values
            {
                public const string Null = "";
                public const string Body = "body";
                public const string Caption1 = "caption1";
                public const string Caption2 = "caption2";
                public const string Footnote = "footnote";
                public const string Headline = "headline";
                public const string Subheadline = "subheadline";
            }

            /// <summary>
            /// Same layout as BorderStyle_Enum: Null first at integer 0, then the named categories
            /// in text order.
            /// </summary>
            public enum FontCategory_Enum
            {
                [Jalnora.Common.EnumerationValue("")]
                Null,

                [Jalnora.Common.EnumerationValue("body")]
                Body,

                [Jalnora.Common.EnumerationValue("caption1")]
                Caption1,

                [Jalnora.Common.EnumerationValue("caption2")]
                Caption2,

                [Jalnora.Common.EnumerationValue("footnote")]
                Footnote,

                [Jalnora.Common.EnumerationValue("headline")]
                Headline,

                [Jalnora.Common.EnumerationValue("subheadline")]
                Subheadline,
            }
            /// <summary>
            /// FontStyle_Values.Normal and FontWeight_Values.Normal both hold "normal", so the text
            /// alone does not show which setting it belongs to.
            /// </summary>
            public class FontStyle_Values
            {
                public const string Null = "";
                public const string Italic = "italic";
                public const string Normal = "normal";
            }

            public enum FontStyle_Enum
            {
                [Jalnora.Common.EnumerationValue("")]
                Null,

                [Jalnora.Common.EnumerationValue("italic")]
                Italic,

                [Jalnora.Common.EnumerationValue("normal")]
                Normal,
            }
            public class FontWeight_Values
            {
                public const string Null = "";
                public const string Bold = "bold";
                public const string Normal = "normal";
            }

            /// <summary>
            /// Bold comes before Normal because the members follow text order, so Bold is integer 1
            /// and Normal is 2.
            /// </summary>
            public enum FontWeight_Enum
            {
                [Jalnora.Common.EnumerationValue("")]
                Null,

                [Jalnora.Common.EnumerationValue("bold")]
                Bold,

                [Jalnora.Common.EnumerationValue("normal")]
                Normal,
            }
        }
    }
}
