/*
 * Holds fixed vocabularies for two button theme-style classes and a CBL settings group, all nested
 * under the partial Properties class. Each enum member is bound to a text through the
 * EnumerationValue attribute from Jalnora.Common, and most enums begin with a Null member whose
 * text is empty. The _Values classes repeat texts as string constants, and the other constants are
 * identifiers for individual settings. A _Values class pairs by name with the setting identifier
 * whose allowed texts it lists, as BorderStyle_Values does with BorderStyle. There are no methods
 * and no state here, only compile-time constants and attribute metadata.
 */
using System;
using Jalnora.Common;

namespace CaldaTro.Common
{
	public partial class Properties
	{
		public partial class ButtonClassThemeStyle
		{
			/// <summary>
			/// Each attribute text is a lowercase, possibly hyphenated word such as fixed or
			/// all-scroll, and the member name is its PascalCase form. Members get numbers by
			/// declaration order, so Null is 0 and is what an unassigned field of the enum holds.
			/// Inserting a member anywhere but the end shifts the number of every member after it.
			/// </summary>
			public enum BackgroundAttachment_Enum { 
				[EnumerationValue("")]
				Null, 
				[EnumerationValue("fixed")]
				Fixed, 
				[EnumerationValue("scroll")]
				Scroll }
			/// <summary>
			/// Hyphens cannot appear in C# identifiers, so repeat-x becomes RepeatX. The first
			/// letter of each hyphen-separated part is raised and the hyphen dropped, and the enums
			/// throughout this file follow this rule.
			/// </summary>
			public enum BackgroundRepeat_Enum { 
				[EnumerationValue("")]
				Null, 
				[EnumerationValue("no-repeat")]
				NoRepeat, 
				[EnumerationValue("repeat")]
				Repeat, 
				[EnumerationValue("repeat-x")]
				RepeatX, 
				[EnumerationValue("repeat-y")]
				RepeatY }
			/// <summary>
			/// ButtonSDClassThemeStyle declares its own BorderStyle_Enum, which is a distinct type.
			/// A cast between the two goes by number, not by text: Dotted is 2 in both, but None is
			/// 6 here and 4 there, so casting None from this enum lands on a different member in
			/// the other.
			/// </summary>
			public enum BorderStyle_Enum { 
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
				/// None has the text none and the number 6; it is a separate member from Null,
				/// which has the empty text and the number 0.
				/// </summary>
				[EnumerationValue("none")]
				None, 
				[EnumerationValue("outset")]
				Outset, 
				[EnumerationValue("ridge")]
				Ridge, 
				[EnumerationValue("solid")]
				Solid }
			public enum BoxSizing_Enum { 
				[EnumerationValue("")]
				Null, 
				[EnumerationValue("border-box")]
				BorderBox, 
				[EnumerationValue("content-box")]
				ContentBox, 
				[EnumerationValue("inherit")]
				Inherit }
			/// <summary>
			/// This is the only enum in this file without a Null member. Rounded is declared first
			/// and takes the number 0, so default(Buttonborderstyle_Enum) and any field never
			/// assigned read as Rounded, and no member here has an empty text.
			/// </summary>
			public enum Buttonborderstyle_Enum { 
				[EnumerationValue("rounded")]
				Rounded, 
				[EnumerationValue("standard")]
				Standard }
			public enum Clear_Enum { 
				[EnumerationValue("")]
				Null, 
				[EnumerationValue("both")]
				Both, 
				[EnumerationValue("left")]
				Left, 
				[EnumerationValue("none")]
				None, 
				[EnumerationValue("right")]
				Right }
			/// <summary>
			/// A member's number is its position after Null. Pointer is 24 and WResize, the last,
			/// is 33; adding a cursor anywhere but the end renumbers every cursor after it.
			/// </summary>
			public enum Cursor_Enum { 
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
				[EnumerationValue("default")]
				Default, 
				/// <summary>
				/// The single-letter direction prefixes follow the same casing rule, so e-resize is
				/// EResize and ew-resize is EwResize, not EWResize.
				/// </summary>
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
				WResize }
			/// <summary>
			/// Multi-part texts keep every part, so table-footer-group becomes TableFooterGroup and
			/// list-item becomes ListItem.
			/// </summary>
			public enum Display_Enum { 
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
				TableRowGroup }
			public enum Float_Enum { 
				[EnumerationValue("")]
				Null, 
				[EnumerationValue("left")]
				Left, 
				[EnumerationValue("none")]
				None, 
				[EnumerationValue("right")]
				Right }
			public enum FontStyle_Enum { 
				[EnumerationValue("")]
				Null, 
				[EnumerationValue("italic")]
				Italic, 
				[EnumerationValue("normal")]
				Normal, 
				[EnumerationValue("oblique")]
				Oblique }
			public enum FontVariant_Enum { 
				[EnumerationValue("")]
				Null, 
				[EnumerationValue("normal")]
				Normal, 
				[EnumerationValue("small-caps")]
				SmallCaps }
			/// <summary>
			/// Digits cannot lead an identifier, so each numeric weight gets a V_ prefix. V_100 has
			/// the text 100 but the number 1, and Bold is 10, so casting this enum to int never
			/// yields a weight; take the text from the attribute or from FontWeight_Values.
			/// </summary>
			public enum FontWeight_Enum { 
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
				Normal }
			public enum ImeMode_Enum { 
				[EnumerationValue("")]
				Null, 
				[EnumerationValue("active")]
				Active, 
				[EnumerationValue("auto")]
				Auto, 
				[EnumerationValue("disabled")]
				Disabled, 
				[EnumerationValue("inactive")]
				Inactive }
			/// <summary>
			/// With only Null and Inset, this enum is a two-way choice between the empty text and
			/// inset.
			/// </summary>
			public enum Inset_Enum { 
				[EnumerationValue("")]
				Null, 
				[EnumerationValue("inset")]
				Inset }
			public enum ListStylePosition_Enum { 
				[EnumerationValue("")]
				Null, 
				[EnumerationValue("inside")]
				Inside, 
				[EnumerationValue("outside")]
				Outside }
			public enum ListStyleType_Enum { 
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
				UpperRoman }
			/// <summary>
			/// This is a separate type from BoxSizing_Enum. It adds padding-box and has no inherit,
			/// and its members share only BorderBox and ContentBox with that enum, at the same
			/// numbers 1 and 2.
			/// </summary>
			public enum MozBoxSizing_Enum { 
				[EnumerationValue("")]
				Null, 
				[EnumerationValue("border-box")]
				BorderBox, 
				[EnumerationValue("content-box")]
				ContentBox, 
				[EnumerationValue("padding-box")]
				PaddingBox }
			public enum Overflow_Enum { 
				[EnumerationValue("")]
				Null, 
				[EnumerationValue("auto")]
				Auto, 
				[EnumerationValue("hidden")]
				Hidden, 
				[EnumerationValue("scroll")]
				Scroll, 
				[EnumerationValue("visible")]
				Visible }
			public enum Position_Enum { 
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
				Static }
			public enum TextAlign_Enum { 
				[EnumerationValue("")]
				Null, 
				[EnumerationValue("center")]
				Center, 
				[EnumerationValue("justify")]
				Justify, 
				[EnumerationValue("left")]
				Left, 
				[EnumerationValue("right")]
				Right }
			public enum TextDecoration_Enum { 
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
				Underline }
			public enum TextOverflow_Enum { 
				[EnumerationValue("")]
				Null, 
				[EnumerationValue("clip")]
				Clip, 
				[EnumerationValue("ellipsis")]
				Ellipsis }
			public enum TextTransform_Enum { 
				[EnumerationValue("")]
				Null, 
				[EnumerationValue("capitalize")]
				Capitalize, 
				[EnumerationValue("lowercase")]
				Lowercase, 
				[EnumerationValue("none")]
				None, 
				[EnumerationValue("uppercase")]
				Uppercase }
			public enum VerticalAlign_Enum { 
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
				Top }
			public enum Visibility_Enum { 
				[EnumerationValue("")]
				Null, 
				[EnumerationValue("collapse")]
				Collapse, 
				[EnumerationValue("hidden")]
				Hidden, 
				[EnumerationValue("inherit")]
				Inherit, 
				[EnumerationValue("visible")]
				Visible }
			public enum WhiteSpace_Enum { 
				[EnumerationValue("")]
				Null, 
				[EnumerationValue("normal")]
				Normal, 
				[EnumerationValue("nowrap")]
				Nowrap, 
				[EnumerationValue("pre")]
				Pre }
			/// <summary>
			/// Each constant equals the attribute text of the same-named FontWeight_Enum member,
			/// for example V_700 = "700" matching V_700. The enum and this class are declared
			/// separately, so a text changed in one place and not the other leaves them
			/// disagreeing. The same holds for every _Values class that mirrors an enum in this
			/// file.
			/// </summary>
			public class FontWeight_Values
			{
				/// <summary>
				/// Const strings are copied into the code that uses them at compile time, so
				/// changing a value here only reaches other assemblies once they are rebuilt.
				/// </summary>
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
			public class ListStylePosition_Values
			{
				public const string Null = "";
				public const string Inside = "inside";
				public const string Outside = "outside";
			}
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
			public class Visibility_Values
			{
				public const string Null = "";
				public const string Collapse = "collapse";
				public const string Hidden = "hidden";
				public const string Inherit = "inherit";
				public const string Visible = "visible";
			}
			public class WhiteSpace_Values
			{
				public const string Null = "";
				public const string Normal = "normal";
				public const string Nowrap = "nowrap";
				public const string Pre = "pre";
			}
		}
		/// <summary>
		/// This class is not declared partial, unlike ButtonClassThemeStyle and CBL, so all of its
		/// members are in this one block. Its enums are narrower sets than the same-named ones in
		/// ButtonClassThemeStyle.
		/// </summary>
		public class ButtonSDClassThemeStyle
		{
			public enum BorderStyle_Enum { 
				[EnumerationValue("")]
				Null, 
				[EnumerationValue("dashed")]
				Dashed, 
				[EnumerationValue("dotted")]
				Dotted, 
				[EnumerationValue("double")]
				Double, 
				[EnumerationValue("none")]
				None, 
				[EnumerationValue("solid")]
				Solid }
			/// <summary>
			/// A digit may follow letters in an identifier, so caption1 and caption2 keep their
			/// digits as Caption1 and Caption2.
			/// </summary>
			public enum FontCategory_Enum { 
				[EnumerationValue("")]
				Null, 
				[EnumerationValue("body")]
				Body, 
				[EnumerationValue("caption1")]
				Caption1, 
				[EnumerationValue("caption2")]
				Caption2, 
				[EnumerationValue("footnote")]
				Footnote, 
				[EnumerationValue("headline")]
				Headline, 
				[EnumerationValue("subheadline")]
				Subheadline }
			/// <summary>
			/// FontStyle_Enum here has no Oblique member, unlike
			/// ButtonClassThemeStyle.FontStyle_Enum, though Italic and Normal keep the numbers 1
			/// and 2 in both.
			/// </summary>
			public enum FontStyle_Enum { 
				[EnumerationValue("")]
				Null, 
				[EnumerationValue("italic")]
				Italic, 
				[EnumerationValue("normal")]
				Normal }
			/// <summary>
			/// Only Null, Bold and Normal, numbered 0, 1 and 2.
			/// ButtonClassThemeStyle.FontWeight_Enum has Bold at 10, so code that names both enums
			/// must qualify them by their enclosing class.
			/// </summary>
			public enum FontWeight_Enum { 
				[EnumerationValue("")]
				Null, 
				[EnumerationValue("bold")]
				Bold, 
				[EnumerationValue("normal")]
				Normal }
			/// <summary>
			/// These four classes mirror the four enums above member for member, with the same
			/// names and texts.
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
			public class FontStyle_Values
			{
				public const string Null = "";
				public const string Italic = "italic";
				public const string Normal = "normal";
			}
			public class FontWeight_Values
			{
				public const string Null = "";
				public const string Bold = "bold";
				public const string Normal = "normal";
			}
			/// <summary>
			/// From here on the constants are setting identifiers, not values. The C# name and the
			/// text often differ: Forecolor is "color" and HighlightedBackgroundImage is
			/// "sd_highlighted_image", so search by the text when tracing where a setting is read.
			/// </summary>
			public const string BackgroundColor = "background_color";
			public const string BackgroundImage = "background_image";
			public const string Forecolor = "color";
			public const string HighlightedBackgroundColor = "highlighted_background_color";
			public const string HighlightedForecolor = "highlighted_color";
			/// <summary>
			/// ResponsiveRuleId keeps its mixed-case text, unlike the lowercase underscore texts
			/// around it.
			/// </summary>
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
			/// <summary>
			/// This constant's text drops background, sd_highlighted_image, while its sibling
			/// HighlightedBackgroundColor keeps it as highlighted_background_color with no sd_
			/// prefix.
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
			/// The last five texts use a Theme prefix instead of sd_, and Transformation's text is
			/// ThemeTransformationReference.
			/// </summary>
			public const string Animated = "ThemeAnimated";
			public const string CanRename = "ThemeStyleCanRename";
			public const string Description = "ThemeStyleDescription";
			public const string Name = "ThemeStyleName";
			public const string Transformation = "ThemeTransformationReference";
		}
		public partial class CBL
		{
			/// <summary>
			/// Unlike every other _Values class in this file these are int constants, with only 0
			/// and 2 named; they pair with TransferMode, whose text is AS_MODE.
			/// </summary>
			public class TransferMode_Values
			{
				public const int FtpOverTcpIp = 0;
				public const int ClientAccessNative = 2;
			}
			/// <summary>
			/// The three-valued classes add UseEnvironmentPropertyValue, with the text UMPV, to No
			/// and Yes. The two-valued ones, such as GeneratePromptPrograms_Values, have only No
			/// and Yes. The No and Yes texts are capitalized exactly as written.
			/// </summary>
			public class AssignFunctionKeysToStandardEvents_Values
			{
				public const string No = "No";
				public const string UseEnvironmentPropertyValue = "UMPV";
				public const string Yes = "Yes";
			}
			public class AutomaticEnter_Values
			{
				public const string No = "No";
				public const string UseEnvironmentPropertyValue = "UMPV";
				public const string Yes = "Yes";
			}
			public class GeneratePromptPrograms_Values
			{
				public const string No = "No";
				public const string Yes = "Yes";
			}
			public class AutoSkip_Values
			{
				public const string No = "No";
				public const string Yes = "Yes";
			}
			public class BeepOnErrors_Values
			{
				public const string No = "No";
				public const string UseEnvironmentPropertyValue = "UMPV";
				public const string Yes = "Yes";
			}
			public class BeepOnMessages_Values
			{
				public const string No = "No";
				public const string UseEnvironmentPropertyValue = "UMPV";
				public const string Yes = "Yes";
			}
			public class BlockedParameters_Values
			{
				public const string No = "No";
				public const string Yes = "Yes";
			}
			/// <summary>
			/// The six AS_ identifiers come first. Several names elsewhere in this class do not
			/// echo their text: GeneratePromptPrograms is AutomaticPrompts, TransactionalIntegrity
			/// is COMMITMENT and CompatibilityConfirmation is CONFIRM.
			/// </summary>
			public const string TransferMode = "AS_MODE";
			public const string Password = "AS_PASS";
			public const string RememberPassword = "AS_REMEMPASS";
			public const string ServerName = "AS_SERVNAME";
			public const string Timeout = "AS_TIMEOUT";
			public const string User = "AS_USER";
			public const string AssignFunctionKeysToStandardEvents = "ASSIGNED_FNC_KEYS";
			public const string AsynchronousCompilation = "ASYNC_COMP";
			public const string AutomaticEnter = "AUTOENTER";
			public const string GeneratePromptPrograms = "AutomaticPrompts";
			public const string AutoSkip = "AUTOSKIP";
			public const string BeepOnErrors = "BEEPONERROR";
			public const string BeepOnMessages = "BEEPONMSG";
			public const string BlockedParameters = "BLOCK_PARAM";
			public const string CompileLibraryList = "CLIBL_400";
			public const string TransactionalIntegrity = "COMMITMENT";
			public const string CompileOptions = "COMPILE_OPTS";
			public const string CompatibilityConfirmation = "CONFIRM";
			/// <summary>
			/// Confirmation's text is the mixed-case ConfirmTransaction, distinct from
			/// CompatibilityConfirmation's CONFIRM just above it.
			/// </summary>
			public const string Confirmation = "ConfirmTransaction";
			public const string DateFormatInCtodFunction = "CTOD_FMT";
			public const string DdsFileNamingConvention = "DDS_FILE_NAME_CONVENTION";
			public const string DeleteIseriesSources = "DELETE_SOURCES";
			/// <summary>
			/// Many DESC_ texts share a word with a KEY_ text, such as DESC_CANCEL on Cancel and
			/// KEY_CANCEL on CancelKey. Some pair up differently, since ExitKey, PromptKey and
			/// RefreshKey hold DESC_ texts, not KEY_ ones.
			/// </summary>
			public const string Cancel = "DESC_CANCEL";
			public const string DeleteMode = "DESC_DELETE";
			public const string DisplayMode = "DESC_DISPLAY";
			public const string ExitKey = "DESC_EXIT";
			public const string FirstRecord = "DESC_FIRST";
			public const string InsertMode = "DESC_INSERT";
			public const string Menu = "DESC_MENU";
			public const string MoreKeys = "DESC_MOREKEYS";
			public const string NextRecord = "DESC_NEXT";
			public const string PreviousRecord = "DESC_PREVIOUS";
			public const string PromptKey = "DESC_PROMPT";
			public const string RefreshKey = "DESC_REFRESH";
			public const string Retrieve = "DESC_RETRIEVE";
			public const string Select = "DESC_SELECT";
			public const string UpdateMode = "DESC_UPDATE";
			public const string DisplaySize = "DISPLAY_SIZE";
			public const string ExpandDynamicCalls = "EXPAND_DYNAMIC_CALL";
			/// <summary>
			/// HelpKeyword's text is the mixed-case HelpKeyword and is unrelated to HelpKey, whose
			/// text is KEY_HELP.
			/// </summary>
			public const string HelpKeyword = "HelpKeyword";
			public const string IsWebGenerator = "IS_WEB_GEN";
			public const string CancelKey = "KEY_CANCEL";
			public const string CheckKey = "KEY_CHECK";
			public const string DeleteKey = "KEY_DELETE";
			public const string DisplayKey = "KEY_DISPLAY";
			public const string EnterKey = "KEY_ENTER";
			/// <summary>
			/// Because ExitKey, PromptKey and RefreshKey already hold DESC_ texts, the KEY_ texts
			/// for exit, prompt and refresh sit under KeyExit, KeyPrompt and KeyRefresh.
			/// </summary>
			public const string KeyExit = "KEY_EXIT";
			public const string FirstRecordKey = "KEY_FIRST";
			public const string HelpKey = "KEY_HELP";
			public const string InsertKey = "KEY_INSERT";
			/// <summary>
			/// LastRecordKey has no DESC_ counterpart, and neither do CheckKey, EnterKey and
			/// HelpKey.
			/// </summary>
			public const string LastRecordKey = "KEY_LAST";
			public const string MenuKey = "KEY_MENU";
			public const string MoreKeysKey = "KEY_MOREKEYS";
			public const string NextRecordKey = "KEY_NEXT";
			public const string PreviousRecordKey = "KEY_PREVIOUS";
			public const string KeyPrompt = "KEY_PROMPT";
			public const string KeyRefresh = "KEY_REFRESH";
			public const string RetrieveKey = "KEY_RETRIEVE";
			public const string SelectKey = "KEY_SELECT";
			public const string UpdateKey = "KEY_UPDATE";
			public const string CheckIseriesFileLevel = "LEVEL_CHECK";
			public const string MainDbms = "MAIN_DBMS";
			public const string MainGenerator = "MAIN_GEN";
			public const string MenusHaveCommandLine = "MENU_CMDL";
			public const string PrintUsingDdss = "PRT_DDS";
			public const string PseudoConversationalDialog = "PSEUDO_CHECK_ALL";
			public const string RightAlign = "RIGHT_ALIGN";
			/// <summary>
			/// These two share an SPC_ prefix that no other identifier in this class uses.
			/// </summary>
			public const string WarningsTreatedAsErrors = "SPC_WARNINGS_AS_ERRORS";
			public const string DisabledWarnings = "SPC_WARNINGS_DISABLED";
			public const string StandardFunctions = "STD_FUNC";
			public const string PrefixForSubmitClPrograms = "SUBMIT_PREFIX";
			public const string TargetRelease = "TGTRLS";
			public const string TriggerRules = "TRIGGER_ORDERED";
			/// <summary>
			/// The name FirstYearOf20thCentury does not appear in its text, which is YEAR_LIMIT.
			/// </summary>
			public const string FirstYearOf20thCentury = "YEAR_LIMIT";
		}
	}
}
