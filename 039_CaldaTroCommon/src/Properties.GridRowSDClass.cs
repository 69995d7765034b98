/*
 * Names, as string constants, the keys under which a grid row SD class theme style stores its
 * settings. It also gives the fixed value sets for two of those settings, the background image
 * fill mode and the border style. Each value set exists twice: as a *_Values class of string
 * constants and as a *_Enum whose attribute texts repeat those strings, so the two must be edited
 * together. All keys are compile-time constants, so other assemblies copy the text in when they
 * build and need rebuilding after a key changes.
 */
namespace CaldaTro.Common
{
    public partial class Properties
    {
        /// <summary>
        /// The class is not partial, so every key it offers appears here. GridSDClassThemeStyle
        /// repeats all of these keys with the same text and adds six more.
        /// </summary>
        public class GridRowSDClassThemeStyle
        {
            public const string BackgroundColor = "background_color";
            public const string BackgroundImage = "background_image";
            public const string BackgroundImageFillMode = "background_image_mode";
            public const string HighlightedBackgroundColor = "highlighted_background_color";
            /// <summary>
            /// The key text equals the constant name, unlike the lowercase underscore keys around
            /// it; it is the same text in GroupClassThemeStyle.
            /// </summary>
            public const string ResponsiveRuleId = "ResponsiveRuleId";
            /// <summary>
            /// The border, margin and padding keys carry an sd_ prefix, while the background keys
            /// above do not; GroupClassThemeStyle uses the unprefixed forms such as "margin".
            /// </summary>
            public const string BorderColor = "sd_border_color";
            public const string BorderRadius = "sd_border_radius";
            public const string BorderStyle = "sd_border_style";
            public const string BorderWidth = "sd_border_width";
            /// <summary>
            /// The key text is "sd_highlighted_image", which leaves out "background" even though
            /// the constant name includes it, so search by key text rather than by name.
            /// </summary>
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
            /// The four drag keys and Transformation end in ClassReference and are shared letter
            /// for letter with GridSDClassThemeStyle.
            /// </summary>
            public const string AcceptDrag = "SDAccetpDragClassReference";
            public const string DragOver = "SDDragOverClassReference";
            public const string NoAcceptDrag = "SDNoAccetpDragClassReference";
            public const string StartDraggingClass = "SDStartDraggingClassReference";
            public const string Animated = "ThemeAnimated";
            public const string CanRename = "ThemeStyleCanRename";
            public const string Description = "ThemeStyleDescription";
            public const string Name = "ThemeStyleName";
            public const string Transformation = "ThemeTransformationReference";

            /// <summary>
            /// Member names and texts differ: ScaleToFill stores "stretch", while Tile stores
            /// "tile". This set has no Null entry.
            /// </summary>
            public class BackgroundImageFillMode_Values
            {
                public const string ScaleToFill = "stretch";
                public const string Tile = "tile";
            }

            /// <summary>
            /// Six entries, including an empty Null. GroupClassThemeStyle.BorderStyle_Values adds
            /// groove, inset, outset and ridge to this list.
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
            /// Because there is no Null member, ScaleToFill is 0 and is also the default value of
            /// the enum.
            /// </summary>
            public enum BackgroundImageFillMode_Enum
            {
                [Jalnora.Common.EnumerationValueAttribute("stretch")]
                ScaleToFill,
                [Jalnora.Common.EnumerationValueAttribute("tile")]
                Tile,
            }

            /// <summary>
            /// The numbers are Null = 0 through Solid = 5. In
            /// GroupClassThemeStyle.BorderStyle_Enum, Solid is 9, so a number cannot be carried
            /// from one enum to the other; convert through the text instead.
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
