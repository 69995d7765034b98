/*
 * Defines the fixed choices and the setting-key strings for grid and grid-column theme styles;
 * there are no methods and no runtime state. GridClassThemeStyle declares one enum per choice-type
 * setting, and EnumerationValue tags each member with its CSS keyword text. Every enum opens with
 * a Null member tagged with the empty string. GridColumnClassThemeStyle holds string constants
 * that name each setting's key, plus nested *_Values classes that repeat the same keyword texts as
 * plain strings. A keyword that appears in both an enum and a *_Values class has to be changed in
 * both places.
 */
using Jalnora.Common;

namespace CaldaTro.Common
{
   public partial class Properties
   {
      public partial class GridClassThemeStyle
      {
         /// <summary>
         /// Null is declared first with no explicit number, so its integer is 0;
         /// default(BorderStyle_Enum) and any unset field of this type therefore hold Null, which
         /// carries empty text. None is a separate member that carries "none". Every enum in this
         /// class follows the same Null-first layout.
         /// </summary>
         public enum BorderStyle_Enum
         {
            [EnumerationValue("")]
            Null,
            [EnumerationValue("dashed")]
            Dashed,
            [EnumerationValue("dotted")]
            Dotted,
            [EnumerationValue("double")]
            Double,
            [EnumerationValue("groove")]
            Groove,
            [EnumerationValue("inset")]
            Inset,
            /// <summary>
            /// None and Null differ: None carries the keyword "none", while Null carries the empty
            /// string.
            /// </summary>
            [EnumerationValue("none")]
            None,
            [EnumerationValue("outset")]
            Outset,
            [EnumerationValue("ridge")]
            Ridge,
            [EnumerationValue("solid")]
            Solid
         }

         /// <summary>
         /// Members have no explicit numbers, so each integer is the member's position: Null 0,
         /// BorderBox 1, ContentBox 2, Inherit 3. Inserting a member anywhere except the end shifts
         /// the integers of every member after it, which changes the meaning of any value kept as a
         /// number.
         /// </summary>
         public enum BoxSizing_Enum
         {
            [EnumerationValue("")]
            Null,
            [EnumerationValue("border-box")]
            BorderBox,
            [EnumerationValue("content-box")]
            ContentBox,
            [EnumerationValue("inherit")]
            Inherit
         }

         /// <summary>
         /// The integers here are Null 0, Both 1, Left 2, None 3, Right 4, and they do not line up
         /// with Float_Enum despite the shared texts. Casting Clear_Enum.Left (2) to Float_Enum
         /// gives Float_Enum.None, not Left.
         /// </summary>
         public enum Clear_Enum
         {
            [EnumerationValue("")]
            Null,
            [EnumerationValue("both")]
            Both,
            [EnumerationValue("left")]
            Left,
            [EnumerationValue("none")]
            None,
            [EnumerationValue("right")]
            Right
         }

         /// <summary>
         /// Member names drop the hyphens of their texts and capitalise each part. For example,
         /// "all-scroll" becomes AllScroll and "nesw-resize" becomes NeswResize. There are 34
         /// members counting Null, so Null is 0 and WResize is 33.
         /// </summary>
         public enum Cursor_Enum
         {
            [EnumerationValue("")]
            Null,
            [EnumerationValue("alias")]
            Alias,
            [EnumerationValue("all-scroll")]
            AllScroll,
            [EnumerationValue("auto")]
            Auto,
            [EnumerationValue("cell")]
            Cell,
            [EnumerationValue("col-resize")]
            ColResize,
            [EnumerationValue("context-menu")]
            ContextMenu,
            [EnumerationValue("copy")]
            Copy,
            [EnumerationValue("crosshair")]
            Crosshair,
            /// <summary>
            /// This member carries the keyword "default". It is not the enum's default value:
            /// default(Cursor_Enum) is Null.
            /// </summary>
            [EnumerationValue("default")]
            Default,
            [EnumerationValue("e-resize")]
            EResize,
            [EnumerationValue("ew-resize")]
            EwResize,
            [EnumerationValue("hand")]
            Hand,
            [EnumerationValue("help")]
            Help,
            [EnumerationValue("move")]
            Move,
            [EnumerationValue("ne-resize")]
            NeResize,
            [EnumerationValue("nesw-resize")]
            NeswResize,
            [EnumerationValue("no-drop")]
            NoDrop,
            [EnumerationValue("none")]
            None,
            [EnumerationValue("not-allowed")]
            NotAllowed,
            [EnumerationValue("n-resize")]
            NResize,
            [EnumerationValue("ns-resize")]
            NsResize,
            [EnumerationValue("nw-resize")]
            NwResize,
            [EnumerationValue("nwse-resize")]
            NwseResize,
            [EnumerationValue("pointer")]
            Pointer,
            [EnumerationValue("progress")]
            Progress,
            [EnumerationValue("row-resize")]
            RowResize,
            [EnumerationValue("se-resize")]
            SeResize,
            [EnumerationValue("s-resize")]
            SResize,
            [EnumerationValue("sw-resize")]
            SwResize,
            [EnumerationValue("text")]
            Text,
            [EnumerationValue("vertical-text")]
            VerticalText,
            [EnumerationValue("wait")]
            Wait,
            [EnumerationValue("w-resize")]
            WResize
         }

         /// <summary>
         /// Of the enums in this class, only BoxSizing_Enum, Display_Enum, Position_Enum and
         /// Visibility_Enum have an Inherit member. Display_Enum has 18 members, and Display_Values
         /// below holds the same 18 texts.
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
            TableRowGroup
         }

         /// <summary>
         /// Integers run Null 0, Left 1, None 2, Right 3; this is the table to compare with
         /// Clear_Enum before casting between the two.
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
            Right
         }

         /// <summary>
         /// Has the same members, texts and order as TitleFontStyle_Enum, so their integers match
         /// one for one. They are still distinct types, so moving a value from one to the other
         /// needs an explicit cast, which keeps the member only because the order matches.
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
            Oblique
         }

         /// <summary>
         /// Has three members: Null, Normal carrying "normal", and SmallCaps carrying "small-caps".
         /// </summary>
         public enum FontVariant_Enum
         {
            [EnumerationValue("")]
            Null,
            [EnumerationValue("normal")]
            Normal,
            [EnumerationValue("small-caps")]
            SmallCaps
         }

         /// <summary>
         /// C# identifiers cannot begin with a digit, so the numeric weights take a V_ prefix,
         /// while their attached text is the bare number: V_700 carries "700". V_100 through V_900
         /// hold the integers 1 to 9, then Bold 10, Bolder 11, Lighter 12 and Normal 13.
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
            /// <summary>
            /// Normal and V_400 are separate members carrying "normal" and "400", so they compare
            /// unequal here even though CSS weighs both the same.
            /// </summary>
            [EnumerationValue("normal")]
            Normal
         }

         /// <summary>
         /// Holds the four keyword choices plus Null; Auto carries "auto", the same text as
         /// Cursor_Enum.Auto and Overflow_Enum.Auto, but the three are unrelated types.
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
            Inactive
         }

         /// <summary>
         /// Has only two members, so the choice is between the empty text of Null and the single
         /// keyword "inset".
         /// </summary>
         public enum Inset_Enum
         {
            [EnumerationValue("")]
            Null,
            [EnumerationValue("inset")]
            Inset
         }

         public enum ListStylePosition_Enum
         {
            [EnumerationValue("")]
            Null,
            [EnumerationValue("inside")]
            Inside,
            [EnumerationValue("outside")]
            Outside
         }

         /// <summary>
         /// Each member carries one list-marker keyword; LowerAlpha carries "lower-alpha" and
         /// UpperRoman carries "upper-roman".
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
            UpperRoman
         }

         /// <summary>
         /// Differs from BoxSizing_Enum by having PaddingBox where that enum has Inherit. Both have
         /// four members, so the integer 3 means PaddingBox here but Inherit there.
         /// </summary>
         public enum MozBoxSizing_Enum
         {
            [EnumerationValue("")]
            Null,
            [EnumerationValue("border-box")]
            BorderBox,
            [EnumerationValue("content-box")]
            ContentBox,
            [EnumerationValue("padding-box")]
            PaddingBox
         }

         /// <summary>
         /// Integers are Null 0, Auto 1, Hidden 2, Scroll 3, Visible 4.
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
            Visible
         }

         /// <summary>
         /// Members follow the same Null-first numbering: Absolute 1, Fixed 2, Inherit 3, Relative
         /// 4, Static 5.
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
            Static
         }

         /// <summary>
         /// Offers four alignments plus Null, each carrying its lower-case keyword.
         /// </summary>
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
            Right
         }

         /// <summary>
         /// The enum has no Flags attribute and its values run 0 to 5 in order, so one value names
         /// exactly one decoration. An underline plus overline pair cannot be held in a single
         /// value of this type.
         /// </summary>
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
            Underline
         }

         /// <summary>
         /// Has three members: Null, Clip carrying "clip", and Ellipsis carrying "ellipsis".
         /// </summary>
         public enum TextOverflow_Enum
         {
            [EnumerationValue("")]
            Null,
            [EnumerationValue("clip")]
            Clip,
            [EnumerationValue("ellipsis")]
            Ellipsis
         }

         /// <summary>
         /// Capitalize, Lowercase and Uppercase carry the CSS spellings "capitalize", "lowercase"
         /// and "uppercase".
         /// </summary>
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
            Uppercase
         }

         /// <summary>
         /// Mirrors FontStyle_Enum member for member; a change made to one needs the same change in
         /// the other to keep their integers aligned.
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
            Oblique
         }

         /// <summary>
         /// Mirrors FontVariant_Enum with the same three members in the same order.
         /// </summary>
         public enum TitleFontVariant_Enum
         {
            [EnumerationValue("")]
            Null,
            [EnumerationValue("normal")]
            Normal,
            [EnumerationValue("small-caps")]
            SmallCaps
         }

         /// <summary>
         /// Mirrors FontWeight_Enum, including the V_ prefix on numeric weights and the integer
         /// layout, where V_100 is 1 and Normal is 13.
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
            Normal
         }

         /// <summary>
         /// Mirrors TextDecoration_Enum with the same six members in the same order, holding one
         /// decoration per value.
         /// </summary>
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
            Underline
         }

         /// <summary>
         /// Every member is a keyword, so a length or percentage alignment cannot be expressed
         /// through this enum. TextBottom carries "text-bottom" and TextTop carries "text-top".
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
            Top
         }

         /// <summary>
         /// Hidden and Collapse are separate members carrying "hidden" and "collapse".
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
            Visible
         }

         /// <summary>
         /// Nowrap carries "nowrap" with no hyphen, unlike multi-word texts such as "inline-block"
         /// elsewhere in this class.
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
            Pre
         }
      }
      public partial class GridColumnClassThemeStyle
      {
         /// <summary>
         /// Each constant here is the key string naming one style setting. Being const, its value
         /// is copied into each assembly that uses it at compile time, so changing a key's text
         /// means rebuilding those users too. Most keys read as the CSS property name with hyphens
         /// turned into underscores. This key begins with an underscore where the CSS name begins
         /// with a hyphen.
         /// </summary>
         public const string MozBoxSizing = "_moz_box_sizing";
         /// <summary>
         /// The allowed texts for this key sit in BackgroundAttachment_Values below: empty, "fixed"
         /// or "scroll".
         /// </summary>
         public const string BackgroundAttachment = "background_attachment";
         public const string BackgroundColor = "background_color";
         public const string BackgroundImage = "background_image";
         public const string BackgroundPosition = "background_position";
         public const string BackgroundRepeat = "background_repeat";
         public const string Blur = "blur";
         public const string BorderBottom = "border_bottom";
         public const string BorderBottomColor = "border_bottom_color";
         /// <summary>
         /// The constant name drops the Border prefix, but the key keeps it:
         /// "border_bottom_left_radius". The same holds for BottomRightRadius, TopLeftRadius and
         /// TopRightRadius.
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
         /// Shares its name with BorderStyle_Values, which lists the same ten texts that
         /// BorderStyle_Enum carries.
         /// </summary>
         public const string BorderStyle = "border_style";
         public const string BorderTop = "border_top";
         public const string BorderTopColor = "border_top_color";
         public const string TopLeftRadius = "border_top_left_radius";
         public const string TopRightRadius = "border_top_right_radius";
         public const string BorderWidth = "border_width";
         public const string Bottom = "bottom";
         public const string BoxShadow = "box_shadow";
         public const string BoxSizing = "box_sizing";
         /// <summary>
         /// Boxblur, Color, Inset, Spread, Horizontal and Vertical are all box-shadow keys even
         /// where the constant name does not say so. Their keys mix "boxshadow", "box" and
         /// "_boxshadow" spellings, so each must be typed exactly as written.
         /// </summary>
         public const string Boxblur = "boxblur";
         /// <summary>
         /// Despite its name, Color is the box-shadow colour key "boxshadow_color". The text colour
         /// key is Forecolor ("color"), and ShadowColor ("shadow_color") is a third, separate key.
         /// </summary>
         public const string Color = "boxshadow_color";
         /// <summary>
         /// Shares the name Inset with Inset_Values.Inset and BorderStyle_Values.Inset, but this
         /// one is a key, "boxshadow_inset", not a keyword.
         /// </summary>
         public const string Inset = "boxshadow_inset";
         /// <summary>
         /// The key is "boxspread", with no underscore and no "shadow", unlike its neighbour
         /// "boxshadow_color".
         /// </summary>
         public const string Spread = "boxspread";
         public const string Clear = "clear";
         public const string Forecolor = "color";
         /// <summary>
         /// This key is camel-cased, unlike the lower-case underscore style of most keys around it.
         /// </summary>
         public const string CustomProperties = "customCssProperties";
         public const string Display = "display";
         public const string Float = "float";
         /// <summary>
         /// A separate key from BackgroundColor; "grid_background_color" and "background_color"
         /// name two different settings.
         /// </summary>
         public const string GridBackgroundColor = "grid_background_color";
         /// <summary>
         /// Horizontal ("h_boxshadow") and HorizontalShadow ("h_shadow") are distinct keys;
         /// Vertical and VerticalShadow pair up the same way with "v_".
         /// </summary>
         public const string Horizontal = "h_boxshadow";
         public const string HorizontalShadow = "h_shadow";
         public const string Height = "height";
         public const string ImeMode = "ime_mode";
         public const string Left = "left";
         public const string LetterSpacing = "letter_spacing";
         /// <summary>
         /// The keys with a "lines_" prefix and the ones with a "title_" prefix form two parallel
         /// groups of colour and font settings.
         /// </summary>
         public const string LinesBackColor = "lines_background_color";
         public const string LinesColor = "lines_color";
         public const string LinesFont = "lines_font";
         /// <summary>
         /// FontFamily through TextDecoration have plain names, but their keys all start with
         /// "lines_", for example FontSize is "lines_font_size". The title counterparts are the
         /// Title* constants, whose keys start with "title_".
         /// </summary>
         public const string FontFamily = "lines_font_family";
         public const string FontSize = "lines_font_size";
         public const string FontStyle = "lines_font_style";
         public const string FontVariant = "lines_font_variant";
         public const string FontWeight = "lines_font_weight";
         public const string TextDecoration = "lines_text_decoration";
         /// <summary>
         /// The key mixes camel case and underscores, "linesEven_background_color", so it differs
         /// from LinesBackColor only by the "Even" part.
         /// </summary>
         public const string LinesBackColorEven = "linesEven_background_color";
         public const string ListStyleImage = "list_style_image";
         public const string ListStylePosition = "list_style_position";
         public const string ListStyleType = "list_style_type";
         /// <summary>
         /// Margin is a single key, and MarginBottom, MarginLeft, MarginRight and MarginTop are
         /// four further separate keys; nothing here ties them together. Padding follows the same
         /// shape.
         /// </summary>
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
         /// The key keeps PascalCase and equals the constant name.
         /// </summary>
         public const string ResponsiveRuleId = "ResponsiveRuleId";
         public const string Right = "right";
         public const string ShadowColor = "shadow_color";
         public const string TextAlign = "text_align";
         public const string TextIndent = "text_indent";
         public const string TextOverflow = "text_overflow";
         public const string TextShadow = "text_shadow";
         public const string TextTransform = "text_transform";
         /// <summary>
         /// These four keys carry a "ThemeStyle" prefix in PascalCase that the constant names drop,
         /// so Name holds "ThemeStyleName" and ExternalClass holds "ThemeStyleExternalClass".
         /// </summary>
         public const string CanRename = "ThemeStyleCanRename";
         public const string Description = "ThemeStyleDescription";
         public const string ExternalClass = "ThemeStyleExternalClass";
         public const string Name = "ThemeStyleName";
         /// <summary>
         /// TitleBackColor and TitleForeColor map to "title_background_color" and "title_color",
         /// mirroring LinesBackColor and LinesColor.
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
         public const string Vertical = "v_boxshadow";
         /// <summary>
         /// VerticalShadow ("v_shadow") is distinct from Vertical ("v_boxshadow") above.
         /// </summary>
         public const string VerticalShadow = "v_shadow";
         public const string VerticalAlign = "vertical_align";
         public const string Visibility = "visibility";
         public const string WhiteSpace = "white_space";
         public const string Width = "width";
         public const string WordSpacing = "word_spacing";
         /// <summary>
         /// Each *_Values class holds keyword texts as const strings. These can serve where a
         /// compile-time constant is required, such as a switch case label or an attribute
         /// argument. An enum member's attached text cannot serve there, because it is only
         /// reachable at run time.
         /// </summary>
         public class MozBoxSizing_Values
         {
            /// <summary>
            /// Null is the empty string in every *_Values class, matching the empty text that the
            /// Null member of each enum carries.
            /// </summary>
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
         /// Names drop the hyphens of the texts: RepeatX is "repeat-x" and NoRepeat is "no-repeat".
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
         /// Holds the same ten texts as BorderStyle_Enum, so the two must be changed together.
         /// </summary>
         public class BorderStyle_Values
         {
            public const string Null = "";
            public const string Dashed = "dashed";
            public const string Dotted = "dotted";
            public const string Double = "double";
            public const string Groove = "groove";
            /// <summary>
            /// This is the border-style keyword; it is the same text "inset" as Inset_Values.Inset
            /// but lives in a different class.
            /// </summary>
            public const string Inset = "inset";
            public const string None = "none";
            public const string Outset = "outset";
            public const string Ridge = "ridge";
            public const string Solid = "solid";
         }
         /// <summary>
         /// Holds "inherit" as its last value, where MozBoxSizing_Values holds "padding-box"
         /// instead.
         /// </summary>
         public class BoxSizing_Values
         {
            public const string Null = "";
            public const string BorderBox = "border-box";
            public const string ContentBox = "content-box";
            public const string Inherit = "inherit";
         }
         /// <summary>
         /// Only empty or "inset" are offered, matching the two members of Inset_Enum.
         /// </summary>
         public class Inset_Values
         {
            public const string Null = "";
            public const string Inset = "inset";
         }
         /// <summary>
         /// Left, None and Right have the same texts as in Float_Values. Because these are strings,
         /// Clear_Values.Left == Float_Values.Left is true, unlike a cast between the two enums.
         /// </summary>
         public class Clear_Values
         {
            public const string Null = "";
            public const string Both = "both";
            public const string Left = "left";
            public const string None = "none";
            public const string Right = "right";
         }
         /// <summary>
         /// Holds the same 18 texts as Display_Enum, from the empty Null through "table-row-group".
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
         /// <summary>
         /// Lists the same four keywords plus the empty Null as ImeMode_Enum.
         /// </summary>
         public class ImeMode_Values
         {
            public const string Null = "";
            public const string Active = "active";
            public const string Auto = "auto";
            public const string Disabled = "disabled";
            public const string Inactive = "inactive";
         }
         /// <summary>
         /// Holds the same texts as TitleFontStyle_Values; as strings, the matching members of the
         /// two classes compare equal.
         /// </summary>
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
         /// Even the numeric weights are strings: V_700 is "700", not the number 700, so comparing
         /// against an integer weight needs the text parsed first.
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
         /// <summary>
         /// Each constant is one keyword, matching TextDecoration_Enum member for member.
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
         public class ListStylePosition_Values
         {
            public const string Null = "";
            public const string Inside = "inside";
            public const string Outside = "outside";
         }
         /// <summary>
         /// Matches ListStyleType_Enum, from Circle ("circle") through UpperRoman ("upper-roman").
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
         /// Matches Overflow_Enum's four keywords plus the empty Null.
         /// </summary>
         public class Overflow_Values
         {
            public const string Null = "";
            public const string Auto = "auto";
            public const string Hidden = "hidden";
            public const string Scroll = "scroll";
            public const string Visible = "visible";
         }
         /// <summary>
         /// Matches Position_Enum, including "inherit".
         /// </summary>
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
         /// Holds empty, "clip" or "ellipsis", matching TextOverflow_Enum.
         /// </summary>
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
         /// The title classes from here down repeat the texts of their lines counterparts. Since
         /// these are plain strings, TitleFontStyle_Values.Italic equals FontStyle_Values.Italic.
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
         /// Repeats FontWeight_Values exactly, including the V_ names for the numeric texts.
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
         /// Repeats TextDecoration_Values exactly.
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
         /// Holds the nine keyword alignments of VerticalAlign_Enum, "text-bottom" and "text-top"
         /// included.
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
         /// Matches Visibility_Enum, including "collapse" and "inherit".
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
         /// Nowrap is "nowrap" with no hyphen, matching WhiteSpace_Enum's attached text.
         /// </summary>
         public class WhiteSpace_Values
         {
            public const string Null = "";
            public const string Normal = "normal";
            public const string Nowrap = "nowrap";
            public const string Pre = "pre";
         }
      }
   }
}
