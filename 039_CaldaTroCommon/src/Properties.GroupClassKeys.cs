/*
 * Names the string keys for a group class theme style's settings. For each setting limited to
 * fixed words there is a *_Values class of string constants, and for six of them this file also
 * has a *_Enum whose members carry the same words through
 * Jalnora.Common.EnumerationValueAttribute. Keys are mostly lowercase with underscores, apart from
 * a few such as ResponsiveRuleId, ThemeStyleName and customCssProperties, while value strings are
 * lowercase, hyphenated CSS-style keywords. Every value set starts with Null holding an empty
 * string, which keeps it distinct from any "none" entry. A *_Values class and its *_Enum are
 * separate declarations, so adding a keyword to one needs the same edit to the other.
 */
namespace CaldaTro.Common
{
    public partial class Properties
    {
        public partial class GroupClassThemeStyle
        {
            /// <summary>
            /// The key text starts with an underscore and is separate from BoxSizing's
            /// "box_sizing". The two use different value sets: MozBoxSizing_Values has padding-box,
            /// and BoxSizing_Values has inherit instead.
            /// </summary>
            public const string MozBoxSizing = "_moz_box_sizing";
            public const string BackgroundAttachment = "background_attachment";
            /// <summary>
            /// The same text, "background_color", is used in both SD classes. There, however, the
            /// border, margin and padding keys carry an sd_ prefix, so "margin" here corresponds to
            /// "sd_margin" there.
            /// </summary>
            public const string BackgroundColor = "background_color";
            public const string BackgroundImage = "background_image";
            public const string BackgroundPosition = "background_position";
            public const string BackgroundRepeat = "background_repeat";
            public const string Blur = "blur";
            /// <summary>
            /// Each side has its own shorthand key (for example "border_bottom") and colour key
            /// ("border_bottom_color"). These are separate from the plain "border_color",
            /// "border_style" and "border_width" keys further down.
            /// </summary>
            public const string BorderBottom = "border_bottom";
            public const string BorderBottomColor = "border_bottom_color";
            /// <summary>
            /// The corner radius constants drop Border from their names (BottomLeftRadius), but
            /// their key texts keep it ("border_bottom_left_radius").
            /// </summary>
            public const string BottomLeftRadius = "border_bottom_left_radius";
            public const string BottomRightRadius = "border_bottom_right_radius";
            public const string BorderColor = "border_color";
            public const string BorderLeft = "border_left";
            public const string BorderLeftColor = "border_left_color";
            public const string BorderRadius = "border_radius";
            public const string BorderRight = "border_right";
            public const string BorderRightColor = "border_right_color";
            /// <summary>
            /// The allowed words for this key are in BorderStyle_Values and BorderStyle_Enum below,
            /// which list ten keywords plus Null.
            /// </summary>
            public const string BorderStyle = "border_style";
            public const string BorderTop = "border_top";
            public const string BorderTopColor = "border_top_color";
            public const string TopLeftRadius = "border_top_left_radius";
            public const string TopRightRadius = "border_top_right_radius";
            public const string BorderWidth = "border_width";
            /// <summary>
            /// Bottom, Left, Right and Top are keyed by the bare words, apart from the border_,
            /// margin_ and padding_ side keys.
            /// </summary>
            public const string Bottom = "bottom";
            /// <summary>
            /// BoxShadow is one key, and its parts have their own keys whose texts contain box:
            /// "boxblur", "boxshadow_color", "boxshadow_inset", "boxspread", "h_boxshadow" and
            /// "v_boxshadow".
            /// </summary>
            public const string BoxShadow = "box_shadow";
            public const string BoxSizing = "box_sizing";
            public const string Boxblur = "boxblur";
            /// <summary>
            /// Despite the constant name, Color's key is "boxshadow_color". The plain key "color"
            /// belongs to Forecolor.
            /// </summary>
            public const string Color = "boxshadow_color";
            /// <summary>
            /// Inset_Values holds just Null and "inset". BorderStyle_Values.Inset has the same text
            /// "inset", but that one belongs to a different key, "border_style".
            /// </summary>
            public const string Inset = "boxshadow_inset";
            /// <summary>
            /// The constant is named Spread, but the key text is "boxspread".
            /// </summary>
            public const string Spread = "boxspread";
            public const string Clear = "clear";
            /// <summary>
            /// Forecolor uses the bare key "color"; the similarly named Color constant above is for
            /// the box shadow.
            /// </summary>
            public const string Forecolor = "color";
            public const string Cursor = "cursor";
            /// <summary>
            /// This is a camelCase key with the same text as in GridSDClassThemeStyle.
            /// </summary>
            public const string CustomProperties = "customCssProperties";
            public const string Display = "display";
            public const string Float = "float";
            /// <summary>
            /// Font has its own key alongside the five font_ part keys. Of those parts, FontStyle,
            /// FontVariant and FontWeight have value sets below, while FontFamily and FontSize do
            /// not.
            /// </summary>
            public const string Font = "font";
            public const string FontFamily = "font_family";
            public const string FontSize = "font_size";
            public const string FontStyle = "font_style";
            public const string FontVariant = "font_variant";
            public const string FontWeight = "font_weight";
            /// <summary>
            /// Horizontal ("h_boxshadow") and HorizontalShadow ("h_shadow") are different keys, and
            /// so are Vertical and VerticalShadow further down.
            /// </summary>
            public const string Horizontal = "h_boxshadow";
            /// <summary>
            /// "h_shadow", "v_shadow", "blur" and "shadow_color" form a second group whose texts
            /// lack box. Editing them does not touch the box shadow keys.
            /// </summary>
            public const string HorizontalShadow = "h_shadow";
            public const string Height = "height";
            /// <summary>
            /// The allowed words for this key are in ImeMode_Values: active, auto, disabled,
            /// inactive, or the empty Null.
            /// </summary>
            public const string ImeMode = "ime_mode";
            public const string Left = "left";
            public const string LetterSpacing = "letter_spacing";
            public const string ListStyleImage = "list_style_image";
            public const string ListStylePosition = "list_style_position";
            /// <summary>
            /// ListStyleType_Values below carries the same nine texts as
            /// GridRowClassThemeStyle.ListStyleType_Enum.
            /// </summary>
            public const string ListStyleType = "list_style_type";
            public const string Margin = "margin";
            public const string MarginBottom = "margin_bottom";
            public const string MarginLeft = "margin_left";
            public const string MarginRight = "margin_right";
            public const string MarginTop = "margin_top";
            public const string MaxHeight = "max_height";
            public const string MaxWidth = "max_width";
            public const string MinHeight = "min_height";
            public const string MinWidth = "min_width";
            public const string Overflow = "overflow";
            public const string Padding = "padding";
            public const string PaddingBottom = "padding_bottom";
            public const string PaddingLeft = "padding_left";
            public const string PaddingRight = "padding_right";
            public const string PaddingTop = "padding_top";
            public const string Position = "position";
            /// <summary>
            /// This key text equals the constant name and is identical in all three style classes.
            /// </summary>
            public const string ResponsiveRuleId = "ResponsiveRuleId";
            public const string Right = "right";
            public const string ShadowColor = "shadow_color";
            public const string TextAlign = "text_align";
            public const string TextDecoration = "text_decoration";
            public const string TextIndent = "text_indent";
            public const string TextOverflow = "text_overflow";
            public const string TextShadow = "text_shadow";
            public const string TextTransform = "text_transform";
            /// <summary>
            /// The four ThemeStyle keys are in PascalCase. Of these, ExternalClass appears only in
            /// this class, not in the two SD classes.
            /// </summary>
            public const string CanRename = "ThemeStyleCanRename";
            public const string Description = "ThemeStyleDescription";
            public const string ExternalClass = "ThemeStyleExternalClass";
            public const string Name = "ThemeStyleName";
            /// <summary>
            /// The title_ keys mirror the colour, font and decoration keys under a prefix.
            /// TitleFontStyle, TitleFontVariant, TitleFontWeight and TitleTextDecoration get their
            /// own value classes, while TitleFontFamily and TitleFontSize get none.
            /// </summary>
            public const string TitleBackColor = "title_background_color";
            public const string TitleForeColor = "title_color";
            public const string TitleFont = "title_font";
            public const string TitleFontFamily = "title_font_family";
            public const string TitleFontSize = "title_font_size";
            public const string TitleFontStyle = "title_font_style";
            public const string TitleFontVariant = "title_font_variant";
            public const string TitleFontWeight = "title_font_weight";
            public const string TitleTextDecoration = "title_text_decoration";
            public const string Top = "top";
            /// <summary>
            /// "v_boxshadow" belongs to the box shadow keys; VerticalShadow's "v_shadow" on the
            /// next line does not.
            /// </summary>
            public const string Vertical = "v_boxshadow";
            public const string VerticalShadow = "v_shadow";
            public const string VerticalAlign = "vertical_align";
            public const string Visibility = "visibility";
            public const string WhiteSpace = "white_space";
            public const string Width = "width";
            public const string WordSpacing = "word_spacing";
            /// <summary>
            /// ZIndex and the size keys such as Width and MaxHeight have no value set here, so no
            /// fixed list limits their values.
            /// </summary>
            public const string ZIndex = "z_index";

            /// <summary>
            /// These entries have the same texts as GridRowClassThemeStyle.MozBoxSizing_Enum but
            /// are declared independently of it.
            /// </summary>
            public class MozBoxSizing_Values
            {
                public const string Null = "";
                public const string BorderBox = "border-box";
                public const string ContentBox = "content-box";
                public const string PaddingBox = "padding-box";
            }

            public class BackgroundAttachment_Values
            {
                public const string Null = "";
                public const string Fixed = "fixed";
                public const string Scroll = "scroll";
            }

            /// <summary>
            /// There are four repeat keywords plus Null, and their texts match
            /// BackgroundRepeat_Enum member for member.
            /// </summary>
            public class BackgroundRepeat_Values
            {
                public const string Null = "";
                public const string NoRepeat = "no-repeat";
                public const string Repeat = "repeat";
                public const string RepeatX = "repeat-x";
                public const string RepeatY = "repeat-y";
            }

            /// <summary>
            /// This set has ten entries. The SD classes' BorderStyle_Values stop at six, leaving
            /// out groove, inset, outset and ridge.
            /// </summary>
            public class BorderStyle_Values
            {
                public const string Null = "";
                public const string Dashed = "dashed";
                public const string Dotted = "dotted";
                public const string Double = "double";
                public const string Groove = "groove";
                public const string Inset = "inset";
                public const string None = "none";
                public const string Outset = "outset";
                public const string Ridge = "ridge";
                public const string Solid = "solid";
            }

            /// <summary>
            /// BoxSizing_Values offers inherit but not padding-box, which is the opposite of
            /// MozBoxSizing_Values.
            /// </summary>
            public class BoxSizing_Values
            {
                public const string Null = "";
                public const string BorderBox = "border-box";
                public const string ContentBox = "content-box";
                public const string Inherit = "inherit";
            }

            /// <summary>
            /// This is the smallest set: only the empty Null or "inset".
            /// </summary>
            public class Inset_Values
            {
                public const string Null = "";
                public const string Inset = "inset";
            }

            public class Clear_Values
            {
                public const string Null = "";
                public const string Both = "both";
                public const string Left = "left";
                public const string None = "none";
                public const string Right = "right";
            }

            /// <summary>
            /// The set has thirty-three keywords after Null, and their order matches Cursor_Enum so
            /// that the n-th constant and the n-th enum member carry the same text.
            /// </summary>
            public class Cursor_Values
            {
                public const string Null = "";
                public const string Alias = "alias";
                public const string AllScroll = "all-scroll";
                public const string Auto = "auto";
                public const string Cell = "cell";
                public const string ColResize = "col-resize";
                public const string ContextMenu = "context-menu";
                public const string Copy = "copy";
                public const string Crosshair = "crosshair";
                public const string Default = "default";
                public const string EResize = "e-resize";
                public const string EwResize = "ew-resize";
                public const string Hand = "hand";
                public const string Help = "help";
                public const string Move = "move";
                public const string NeResize = "ne-resize";
                public const string NeswResize = "nesw-resize";
                public const string NoDrop = "no-drop";
                public const string None = "none";
                public const string NotAllowed = "not-allowed";
                public const string NResize = "n-resize";
                public const string NsResize = "ns-resize";
                public const string NwResize = "nw-resize";
                public const string NwseResize = "nwse-resize";
                public const string Pointer = "pointer";
                public const string Progress = "progress";
                public const string RowResize = "row-resize";
                public const string SeResize = "se-resize";
                public const string SResize = "s-resize";
                public const string SwResize = "sw-resize";
                public const string Text = "text";
                public const string VerticalText = "vertical-text";
                public const string Wait = "wait";
                public const string WResize = "w-resize";
            }

            /// <summary>
            /// The set has seventeen keywords after Null. Block, Inline and the table-* values are
            /// all plain strings with no enum counterpart in this class.
            /// </summary>
            public class Display_Values
            {
                public const string Null = "";
                public const string Block = "block";
                public const string Inherit = "inherit";
                public const string Inline = "inline";
                public const string InlineBlock = "inline-block";
                public const string InlineTable = "inline-table";
                public const string ListItem = "list-item";
                public const string None = "none";
                public const string RunIn = "run-in";
                public const string Table = "table";
                public const string TableCaption = "table-caption";
                public const string TableCell = "table-cell";
                public const string TableColumn = "table-column";
                public const string TableColumnGroup = "table-column-group";
                public const string TableFooterGroup = "table-footer-group";
                public const string TableHeaderGroup = "table-header-group";
                public const string TableRow = "table-row";
                public const string TableRowGroup = "table-row-group";
            }

            public class Float_Values
            {
                public const string Null = "";
                public const string Left = "left";
                public const string None = "none";
                public const string Right = "right";
            }

            public class FontStyle_Values
            {
                public const string Null = "";
                public const string Italic = "italic";
                public const string Normal = "normal";
                public const string Oblique = "oblique";
            }

            public class FontVariant_Values
            {
                public const string Null = "";
                public const string Normal = "normal";
                public const string SmallCaps = "small-caps";
            }

            /// <summary>
            /// C# identifiers cannot start with a digit, so the numeric weights use a V_ prefix
            /// while their values stay text, for example V_700 is "700". Because the values are
            /// strings, "700" and "bold" are separate entries even though CSS renders them alike.
            /// </summary>
            public class FontWeight_Values
            {
                public const string Null = "";
                public const string V_100 = "100";
                public const string V_200 = "200";
                public const string V_300 = "300";
                public const string V_400 = "400";
                public const string V_500 = "500";
                public const string V_600 = "600";
                public const string V_700 = "700";
                public const string V_800 = "800";
                public const string V_900 = "900";
                public const string Bold = "bold";
                public const string Bolder = "bolder";
                public const string Lighter = "lighter";
                public const string Normal = "normal";
            }

            public class ImeMode_Values
            {
                public const string Null = "";
                public const string Active = "active";
                public const string Auto = "auto";
                public const string Disabled = "disabled";
                public const string Inactive = "inactive";
            }

            /// <summary>
            /// Only inside and outside are offered, plus the empty Null.
            /// </summary>
            public class ListStylePosition_Values
            {
                public const string Null = "";
                public const string Inside = "inside";
                public const string Outside = "outside";
            }

            /// <summary>
            /// These nine texts, Null included, are the same as those in
            /// GridRowClassThemeStyle.ListStyleType_Enum.
            /// </summary>
            public class ListStyleType_Values
            {
                public const string Null = "";
                public const string Circle = "circle";
                public const string Decimal = "decimal";
                public const string Disc = "disc";
                public const string LowerAlpha = "lower-alpha";
                public const string LowerRoman = "lower-roman";
                public const string None = "none";
                public const string Square = "square";
                public const string UpperRoman = "upper-roman";
            }

            /// <summary>
            /// These texts are the same as those in GridRowClassThemeStyle.Overflow_Enum.
            /// </summary>
            public class Overflow_Values
            {
                public const string Null = "";
                public const string Auto = "auto";
                public const string Hidden = "hidden";
                public const string Scroll = "scroll";
                public const string Visible = "visible";
            }

            public class Position_Values
            {
                public const string Null = "";
                public const string Absolute = "absolute";
                public const string Fixed = "fixed";
                public const string Inherit = "inherit";
                public const string Relative = "relative";
                public const string Static = "static";
            }

            public class TextAlign_Values
            {
                public const string Null = "";
                public const string Center = "center";
                public const string Justify = "justify";
                public const string Left = "left";
                public const string Right = "right";
            }

            /// <summary>
            /// The set includes "blink" and "line-through"; TitleTextDecoration_Values repeats the
            /// same six entries.
            /// </summary>
            public class TextDecoration_Values
            {
                public const string Null = "";
                public const string Blink = "blink";
                public const string LineThrough = "line-through";
                public const string None = "none";
                public const string Overline = "overline";
                public const string Underline = "underline";
            }

            public class TextOverflow_Values
            {
                public const string Null = "";
                public const string Clip = "clip";
                public const string Ellipsis = "ellipsis";
            }

            public class TextTransform_Values
            {
                public const string Null = "";
                public const string Capitalize = "capitalize";
                public const string Lowercase = "lowercase";
                public const string None = "none";
                public const string Uppercase = "uppercase";
            }

            /// <summary>
            /// This set is identical to FontStyle_Values but declared separately, so a keyword
            /// added to one is not available through the other.
            /// </summary>
            public class TitleFontStyle_Values
            {
                public const string Null = "";
                public const string Italic = "italic";
                public const string Normal = "normal";
                public const string Oblique = "oblique";
            }

            public class TitleFontVariant_Values
            {
                public const string Null = "";
                public const string Normal = "normal";
                public const string SmallCaps = "small-caps";
            }

            /// <summary>
            /// This set is identical to FontWeight_Values, with the same V_ naming for the numeric
            /// weights.
            /// </summary>
            public class TitleFontWeight_Values
            {
                public const string Null = "";
                public const string V_100 = "100";
                public const string V_200 = "200";
                public const string V_300 = "300";
                public const string V_400 = "400";
                public const string V_500 = "500";
                public const string V_600 = "600";
                public const string V_700 = "700";
                public const string V_800 = "800";
                public const string V_900 = "900";
                public const string Bold = "bold";
                public const string Bolder = "bolder";
                public const string Lighter = "lighter";
                public const string Normal = "normal";
            }

            /// <summary>
            /// This set duplicates TextDecoration_Values for the title_ keys.
            /// </summary>
            public class TitleTextDecoration_Values
            {
                public const string Null = "";
                public const string Blink = "blink";
                public const string LineThrough = "line-through";
                public const string None = "none";
                public const string Overline = "overline";
                public const string Underline = "underline";
            }

            /// <summary>
            /// These texts match GridRowClassThemeStyle.VerticalAlign_Enum, from baseline to top.
            /// </summary>
            public class VerticalAlign_Values
            {
                public const string Null = "";
                public const string Baseline = "baseline";
                public const string Bottom = "bottom";
                public const string Middle = "middle";
                public const string Sub = "sub";
                public const string Super = "super";
                public const string TextBottom = "text-bottom";
                public const string TextTop = "text-top";
                public const string Top = "top";
            }

            /// <summary>
            /// Collapse and Hidden are separate entries ("collapse", "hidden"), and inherit is
            /// offered as well.
            /// </summary>
            public class Visibility_Values
            {
                public const string Null = "";
                public const string Collapse = "collapse";
                public const string Hidden = "hidden";
                public const string Inherit = "inherit";
                public const string Visible = "visible";
            }

            /// <summary>
            /// The set has only three keywords plus Null, and Nowrap is the one-word "nowrap".
            /// </summary>
            public class WhiteSpace_Values
            {
                public const string Null = "";
                public const string Normal = "normal";
                public const string Nowrap = "nowrap";
                public const string Pre = "pre";
            }

            /// <summary>
            /// The numbers are Null = 0, Fixed = 1 and Scroll = 2, taken from declaration order.
            /// </summary>
            public enum BackgroundAttachment_Enum
            {
                [Jalnora.Common.EnumerationValueAttribute("")]
                Null,
                [Jalnora.Common.EnumerationValueAttribute("fixed")]
                Fixed,
                [Jalnora.Common.EnumerationValueAttribute("scroll")]
                Scroll,
            }

            /// <summary>
            /// The numbers run from Null = 0 to RepeatY = 4, and the texts equal
            /// BackgroundRepeat_Values.
            /// </summary>
            public enum BackgroundRepeat_Enum
            {
                [Jalnora.Common.EnumerationValueAttribute("")]
                Null,
                [Jalnora.Common.EnumerationValueAttribute("no-repeat")]
                NoRepeat,
                [Jalnora.Common.EnumerationValueAttribute("repeat")]
                Repeat,
                [Jalnora.Common.EnumerationValueAttribute("repeat-x")]
                RepeatX,
                [Jalnora.Common.EnumerationValueAttribute("repeat-y")]
                RepeatY,
            }

            /// <summary>
            /// The numbers run Null = 0, Dashed = 1, Dotted = 2, Double = 3, Groove = 4, Inset = 5,
            /// None = 6, Outset = 7, Ridge = 8 and Solid = 9. The SD classes' BorderStyle_Enum puts
            /// Solid at 5, so only the text is safe to pass between them.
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
                [Jalnora.Common.EnumerationValueAttribute("groove")]
                Groove,
                [Jalnora.Common.EnumerationValueAttribute("inset")]
                Inset,
                [Jalnora.Common.EnumerationValueAttribute("none")]
                None,
                [Jalnora.Common.EnumerationValueAttribute("outset")]
                Outset,
                [Jalnora.Common.EnumerationValueAttribute("ridge")]
                Ridge,
                [Jalnora.Common.EnumerationValueAttribute("solid")]
                Solid,
            }

            /// <summary>
            /// The numbers are Null = 0, BorderBox = 1, ContentBox = 2 and Inherit = 3. Unlike
            /// GridRowClassThemeStyle.MozBoxSizing_Enum, this enum has no padding-box member.
            /// </summary>
            public enum BoxSizing_Enum
            {
                [Jalnora.Common.EnumerationValueAttribute("")]
                Null,
                [Jalnora.Common.EnumerationValueAttribute("border-box")]
                BorderBox,
                [Jalnora.Common.EnumerationValueAttribute("content-box")]
                ContentBox,
                [Jalnora.Common.EnumerationValueAttribute("inherit")]
                Inherit,
            }

            /// <summary>
            /// The numbers are Null = 0, Both = 1, Left = 2, None = 3 and Right = 4, and the texts
            /// match Clear_Values.
            /// </summary>
            public enum Clear_Enum
            {
                [Jalnora.Common.EnumerationValueAttribute("")]
                Null,
                [Jalnora.Common.EnumerationValueAttribute("both")]
                Both,
                [Jalnora.Common.EnumerationValueAttribute("left")]
                Left,
                [Jalnora.Common.EnumerationValueAttribute("none")]
                None,
                [Jalnora.Common.EnumerationValueAttribute("right")]
                Right,
            }

            /// <summary>
            /// The numbers run from Null = 0 to WResize = 33, following the same order as
            /// Cursor_Values. Inserting a cursor anywhere but the end shifts every later number.
            /// </summary>
            public enum Cursor_Enum
            {
                [Jalnora.Common.EnumerationValueAttribute("")]
                Null,
                [Jalnora.Common.EnumerationValueAttribute("alias")]
                Alias,
                [Jalnora.Common.EnumerationValueAttribute("all-scroll")]
                AllScroll,
                [Jalnora.Common.EnumerationValueAttribute("auto")]
                Auto,
                [Jalnora.Common.EnumerationValueAttribute("cell")]
                Cell,
                [Jalnora.Common.EnumerationValueAttribute("col-resize")]
                ColResize,
                [Jalnora.Common.EnumerationValueAttribute("context-menu")]
                ContextMenu,
                [Jalnora.Common.EnumerationValueAttribute("copy")]
                Copy,
                [Jalnora.Common.EnumerationValueAttribute("crosshair")]
                Crosshair,
                [Jalnora.Common.EnumerationValueAttribute("default")]
                Default,
                [Jalnora.Common.EnumerationValueAttribute("e-resize")]
                EResize,
                [Jalnora.Common.EnumerationValueAttribute("ew-resize")]
                EwResize,
                [Jalnora.Common.EnumerationValueAttribute("hand")]
                Hand,
                [Jalnora.Common.EnumerationValueAttribute("help")]
                Help,
                [Jalnora.Common.EnumerationValueAttribute("move")]
                Move,
                [Jalnora.Common.EnumerationValueAttribute("ne-resize")]
                NeResize,
                [Jalnora.Common.EnumerationValueAttribute("nesw-resize")]
                NeswResize,
                [Jalnora.Common.EnumerationValueAttribute("no-drop")]
                NoDrop,
                [Jalnora.Common.EnumerationValueAttribute("none")]
                None,
                [Jalnora.Common.EnumerationValueAttribute("not-allowed")]
                NotAllowed,
                [Jalnora.Common.EnumerationValueAttribute("n-resize")]
                NResize,
                [Jalnora.Common.EnumerationValueAttribute("ns-resize")]
                NsResize,
                [Jalnora.Common.EnumerationValueAttribute("nw-resize")]
                NwResize,
                [Jalnora.Common.EnumerationValueAttribute("nwse-resize")]
                NwseResize,
                [Jalnora.Common.EnumerationValueAttribute("pointer")]
                Pointer,
                [Jalnora.Common.EnumerationValueAttribute("progress")]
                Progress,
                [Jalnora.Common.EnumerationValueAttribute("row-resize")]
                RowResize,
                [Jalnora.Common.EnumerationValueAttribute("se-resize")]
                SeResize,
                [Jalnora.Common.EnumerationValueAttribute("s-resize")]
                SResize,
                [Jalnora.Common.EnumerationValueAttribute("sw-resize")]
                SwResize,
                [Jalnora.Common.EnumerationValueAttribute("text")]
                Text,
                [Jalnora.Common.EnumerationValueAttribute("vertical-text")]
                VerticalText,
                [Jalnora.Common.EnumerationValueAttribute("wait")]
                Wait,
                [Jalnora.Common.EnumerationValueAttribute("w-resize")]
                WResize,
            }

        }
    }
}
