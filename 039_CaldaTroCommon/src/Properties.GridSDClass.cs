/*
 * Names the keys and fixed value sets for a grid SD class theme style. It has the same layout as
 * GridRowSDClassThemeStyle and every one of that class's keys with identical text. It adds six
 * keys: custom CSS properties, a flag-like row separator key, and four keys ending in
 * ClassReference for even rows, odd rows, group separators and horizontal lines. Its two value
 * sets, BackgroundImageFillMode and BorderStyle, each appear as a *_Values string class and as a
 * matching *_Enum, and the two declarations must be changed together.
 */
namespace CaldaTro.Common
{
    public partial class Properties
    {
        public class GridSDClassThemeStyle
        {
            public const string BackgroundColor = "background_color";
            public const string BackgroundImage = "background_image";
            public const string BackgroundImageFillMode = "background_image_mode";
            /// <summary>
            /// This is a camelCase key, the same text as GroupClassThemeStyle.CustomProperties, and
            /// it has no counterpart in GridRowSDClassThemeStyle.
            /// </summary>
            public const string CustomProperties = "customCssProperties";
            public const string HighlightedBackgroundColor = "highlighted_background_color";
            public const string ResponsiveRuleId = "ResponsiveRuleId";
            public const string BorderColor = "sd_border_color";
            public const string BorderRadius = "sd_border_radius";
            public const string BorderStyle = "sd_border_style";
            public const string BorderWidth = "sd_border_width";
            public const string HighlightedBackgroundImage = "sd_highlighted_image";
            public const string Margin = "sd_margin";
            public const string MarginBottom = "sd_margin_bottom";
            public const string MarginLeft = "sd_margin_left";
            public const string MarginRight = "sd_margin_right";
            public const string MarginTop = "sd_margin_top";
            public const string Padding = "sd_padding";
            public const string PaddingBottom = "sd_padding_bottom";
            public const string PaddingLeft = "sd_padding_left";
            public const string PaddingRight = "sd_padding_right";
            public const string PaddingTop = "sd_padding_top";
            /// <summary>
            /// This key uses the sd_ prefix like the border and spacing keys. It is a different key
            /// from HorizontalLineSeparator below, whose text ends in ClassReference.
            /// </summary>
            public const string ShowHorizontalLineSeparatorBetweenRows = "sd_row_horizontal_line_separator";
            public const string AcceptDrag = "SDAccetpDragClassReference";
            public const string DragOver = "SDDragOverClassReference";
            public const string NoAcceptDrag = "SDNoAccetpDragClassReference";
            public const string StartDraggingClass = "SDStartDraggingClassReference";
            public const string Animated = "ThemeAnimated";
            /// <summary>
            /// EvenRowClass and OddRowClass are separate keys, so a setting written under one is
            /// not found under the other.
            /// </summary>
            public const string EvenRowClass = "ThemeGridEvenRowClassReference";
            public const string OddRowClass = "ThemeGridOddRowClassReference";
            public const string GroupSeparator = "ThemeGroupSeparatorClassReference";
            public const string HorizontalLineSeparator = "ThemeHorizontalLineClassReference";
            public const string CanRename = "ThemeStyleCanRename";
            public const string Description = "ThemeStyleDescription";
            public const string Name = "ThemeStyleName";
            public const string Transformation = "ThemeTransformationReference";

            /// <summary>
            /// ScaleToFill's text is "stretch". This set has no Null entry, unlike
            /// BorderStyle_Values.
            /// </summary>
            public class BackgroundImageFillMode_Values
            {
                public const string ScaleToFill = "stretch";
                public const string Tile = "tile";
            }

            /// <summary>
            /// This list matches GridRowSDClassThemeStyle.BorderStyle_Values and is shorter than
            /// GroupClassThemeStyle's ten-entry list.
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
            /// With no Null member, ScaleToFill is 0 and is the enum's default value.
            /// </summary>
            public enum BackgroundImageFillMode_Enum
            {
                [Jalnora.Common.EnumerationValueAttribute("stretch")]
                ScaleToFill,
                [Jalnora.Common.EnumerationValueAttribute("tile")]
                Tile,
            }

            /// <summary>
            /// The numbers are Null = 0, Dashed = 1, Dotted = 2, Double = 3, None = 4 and Solid =
            /// 5. They match GridRowSDClassThemeStyle.BorderStyle_Enum, but not
            /// GroupClassThemeStyle.BorderStyle_Enum.
            /// </summary>
            public enum BorderStyle_Enum
            {
                [Jalnora.Common.EnumerationValueAttribute("")]
                Null,
                [Jalnora.Common.EnumerationValueAttribute("dashed")]
                Dashed,
                [Jalnora.Common.EnumerationValueAttribute("dotted")]
                Dotted,
                [Jalnora.Common.EnumerationValueAttribute("double")]
                Double,
                [Jalnora.Common.EnumerationValueAttribute("none")]
                None,
                [Jalnora.Common.EnumerationValueAttribute("solid")]
                Solid,
            }

        }
    }
}
