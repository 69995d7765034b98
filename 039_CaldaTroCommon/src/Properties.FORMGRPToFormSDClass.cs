/*
 * Holds property-name keys and allowed value sets as compile-time constants, with no methods and
 * no shared state. Four nested classes list the string keys for group, image, line and rectangle
 * elements. Two theme-style classes list style keys and the value sets those keys accept. Most
 * value sets appear twice: once as an enum whose members carry an EnumerationValue attribute, and
 * once as a *_Values class of plain constants with the same text. Nothing in the code links the
 * two forms, so an edit to one has to be repeated by hand in the other.
 */
using System;
using Jalnora.Common;
namespace CaldaTro.Common
{
	public partial class Properties
	{
		/// <summary>
		/// Keys for a group element, given as string constants. Each constant's text is the key
		/// itself, so renaming a constant is harmless, but changing its string changes which
		/// property it refers to.
		/// </summary>
		public class FORMGRP
		{
			public const string Enabled = "Enabled";
			public const string FontBold = "FontBold";
			public const string FontItalic = "FontItalic";
			public const string FontName = "FontName";
			public const string FontSize = "FontSize";
			public const string FontStrikethru = "FontStrikethru";
			public const string FontUnderline = "FontUnderline";
			public const string FormType = "FormType";
			public const string Height = "Height";
			public const string HelpKeyword = "HelpKeyword";
			public const string Left = "Left";
			public const string Name = "Name";
			public const string Tag = "Tag";
			public const string Top = "Top";
			/// <summary>
			/// Unlike the other keys here, this one is all lower case ("visible"), and the same
			/// holds in every class in this file. Any lookup that compares keys by exact case has
			/// to use this spelling.
			/// </summary>
			public const string Visible = "visible";
			public const string Width = "Width";
		}
		/// <summary>
		/// Keys for an image element. It has the same position, size and identity keys as the
		/// group, plus image-specific ones such as AutoResize, Stretch, LockAspectRatio and the
		/// image's own width and height.
		/// </summary>
		public class FORMIMG
		{
			public const string AutoResize = "AutoResize";
			public const string FormType = "FormType";
			public const string FromDefault = "FromDefault";
			public const string FromStyle = "FromStyle";
			public const string Height = "Height";
			public const string HelpKeyword = "HelpKeyword";
			/// <summary>
			/// The constant is named Bitmap, but the key it holds is "Image". Code that refers to
			/// FORMIMG.Bitmap therefore reads and writes the "Image" property.
			/// </summary>
			public const string Bitmap = "Image";
			public const string ImageHeight = "ImageHeight";
			public const string ImageWidth = "ImageWidth";
			public const string Left = "Left";
			public const string LockAspectRatio = "LockAspectRatio";
			public const string Name = "Name";
			public const string Stretch = "Stretch";
			public const string Tag = "Tag";
			public const string Top = "Top";
			public const string Visible = "visible";
			public const string Width = "Width";
		}
		/// <summary>
		/// Keys for a line element, plus the two forms of its Orientation value set. The enum and
		/// the integer constants below give the same numbers, so either one can be compared with a
		/// stored orientation.
		/// </summary>
		public class FORMLINE
		{
			/// <summary>
			/// Each member's integer value and its EnumerationValue argument are the same number:
			/// Horizontal is 0 in both places and Vertical is 1. A new member must keep the two
			/// numbers equal, or the two ways of reading the enum will disagree.
			/// </summary>
			public enum Orientation_Enum
			{
				[EnumerationValue(0)]
				Horizontal = 0,
				[EnumerationValue(1)]
				Vertical = 1
			}
			/// <summary>
			/// Repeats Orientation_Enum as int constants for code that works with raw numbers
			/// rather than the enum type. Nothing in the code keeps these in step with the enum.
			/// </summary>
			public class Orientation_Values
			{
				public const int Horizontal = 0;
				public const int Vertical = 1;
			}
			public const string Enabled = "Enabled";
			public const string ForeColor = "ForeColor";
			/// <summary>
			/// The member is spelled Forecolortext, but its string is "ForeColorText". The same
			/// pairing appears in FORMRECT.
			/// </summary>
			public const string Forecolortext = "ForeColorText";
			public const string FormType = "FormType";
			public const string FromDefault = "FromDefault";
			public const string FromStyle = "FromStyle";
			public const string Height = "Height";
			public const string HelpKeyword = "HelpKeyword";
			public const string Left = "Left";
			public const string LineWidth = "LineWidth";
			public const string Name = "Name";
			public const string Orientation = "Orientation";
			public const string Tag = "Tag";
			public const string Top = "Top";
			public const string Visible = "visible";
			public const string Width = "Width";
		}
		/// <summary>
		/// Keys for a rectangle element, plus its BorderStyle value set. This BorderStyle_Enum is
		/// numeric and is not the string-valued BorderStyle_Enum in FormClassThemeStyle, even
		/// though both names are the same.
		/// </summary>
		public class FORMRECT
		{
			public enum BorderStyle_Enum
			{
				[EnumerationValue(0)]
				None = 0,
				[EnumerationValue(1)]
				Single = 1,
                /// <summary>
                /// V_3d is spelled with a prefix because a C# identifier cannot start with a digit.
                /// Its value is 2 in the enum, in the attribute and in BorderStyle_Values.
                /// </summary>
                [EnumerationValue(2)]
                V_3d = 2
			}
			/// <summary>
			/// Int mirror of BorderStyle_Enum: None is 0, Single is 1 and V_3d is 2. Keep it in
			/// step by hand if members are added.
			/// </summary>
			public class BorderStyle_Values
			{
				public const int None = 0;
				public const int Single = 1;
                public const int V_3d = 2;
			}
			public const string BackColor = "BackColor";
			public const string BorderStyle = "BorderStyle";
			public const string BorderWidth = "BorderWidth";
			public const string Enabled = "Enabled";
			public const string ForeColor = "ForeColor";
			public const string Forecolortext = "ForeColorText";
			public const string FormType = "FormType";
			public const string FromDefault = "FromDefault";
			public const string FromStyle = "FromStyle";
			public const string Height = "Height";
			public const string HelpKeyword = "HelpKeyword";
			public const string Left = "Left";
			public const string Name = "Name";
			/// <summary>
			/// The constant is named Caption, but its key is "PROP_RNT_CAPTION", which follows a
			/// different pattern from the PascalCase keys around it. Use the constant rather than
			/// retyping the text.
			/// </summary>
			public const string Caption = "PROP_RNT_CAPTION";
			public const string Tag = "Tag";
			public const string Top = "Top";
			public const string Visible = "visible";
			public const string Width = "Width";
		}
		public partial class FormClassThemeStyle
		{
			/// <summary>
			/// Theme-style value sets. Most enums here tie their members to text through
			/// EnumerationValue strings. Null is always explicitly 0 with an empty string, and the
			/// members after it take implicit integers 1, 2, 3 and so on in order of declaration.
			/// </summary>
			public enum BackgroundAttachment_Enum
			{
				/// <summary>
				/// Null stands for "no value set" and maps to the empty string. Because it is 0, it
				/// is also what an uninitialised field of this enum type holds.
				/// </summary>
				[EnumerationValue("")]
				Null = 0,
				[EnumerationValue("fixed")]
				Fixed = 1,
				[EnumerationValue("scroll")]
				Scroll = 2
			}
			/// <summary>
			/// String mirror of Overflow_Enum, with the same texts including the empty Null. Not
			/// every enum in this class has a *_Values mirror: BackgroundAttachment_Enum, for
			/// example, has none.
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
			/// Each *_Values class below uses the same strings as its enum's EnumerationValue
			/// attributes, with Null as "". A string compared against these constants needs the
			/// exact lower-case spelling, such as "relative".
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
			/// Values are lower-case and hyphenated where the text has two words ("line-through"),
			/// while the member names use PascalCase (LineThrough).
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
			/// <summary>
			/// Members after Null have no explicit numbers, so NoRepeat is 1, Repeat is 2, RepeatX
			/// is 3 and RepeatY is 4. Inserting a member in the middle shifts the integer value of
			/// every member after it.
			/// </summary>
			public enum BackgroundRepeat_Enum
			{
				[EnumerationValue("")]
				Null = 0,
				[EnumerationValue("no-repeat")]
				NoRepeat,
				[EnumerationValue("repeat")]
				Repeat,
				[EnumerationValue("repeat-x")]
				RepeatX,
				[EnumerationValue("repeat-y")]
				RepeatY
			}
			/// <summary>
			/// String-valued border styles, separate from the numeric FORMRECT.BorderStyle_Enum.
			/// Numbering is implicit: Dashed is 1, Dotted is 2, and so on up to Solid at 9.
			/// </summary>
			public enum BorderStyle_Enum
			{
				[EnumerationValue("")]
				Null = 0,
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
				[EnumerationValue("none")]
				None,
				[EnumerationValue("outset")]
				Outset,
				[EnumerationValue("ridge")]
				Ridge,
				[EnumerationValue("solid")]
				Solid
			}
			public enum BoxSizing_Enum
			{
				[EnumerationValue("")]
				Null = 0,
				[EnumerationValue("border-box")]
				BorderBox,
				[EnumerationValue("content-box")]
				ContentBox,
				[EnumerationValue("inherit")]
				Inherit
			}
			public enum Clear_Enum
			{
				[EnumerationValue("")]
				Null = 0,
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
			/// Thirty-three cursor members follow Null, numbered 1 to 33 in declaration order.
			/// Alias is 1 and WResize is 33. The list is sorted by attribute text, which is why
			/// NResize comes after NotAllowed.
			/// </summary>
			public enum Cursor_Enum
			{
				[EnumerationValue("")]
				Null = 0,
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
			/// Display members are numbered implicitly: Block is 1 and TableRowGroup is 17. Only
			/// the attribute strings carry the hyphenated text, such as "table-row-group".
			/// </summary>
			public enum Display_Enum
			{
				[EnumerationValue("")]
				Null = 0,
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
			/// This enum has no Null member and no explicit numbers, so Fade is 0. A
			/// default-initialised value of this type is therefore Fade, not an empty "no value"
			/// state.
			/// </summary>
			public enum EnterEffectName_Enum
			{
				[EnumerationValue("gx_fade")]
				Fade,
				[EnumerationValue("gx_none")]
				None,
				[EnumerationValue("gx_push_down")]
				PushDown,
				[EnumerationValue("gx_push_left")]
				PushLeft,
				[EnumerationValue("gx_push_right")]
				PushRight,
				[EnumerationValue("gx_push_up")]
				PushUp
			}
			/// <summary>
			/// Same members, order and strings as EnterEffectName_Enum, so Fade is 0 here too. Each
			/// member has the same integer value in both enums.
			/// </summary>
			public enum ExitEffectName_Enum
			{
				[EnumerationValue("gx_fade")]
				Fade,
				[EnumerationValue("gx_none")]
				None,
				[EnumerationValue("gx_push_down")]
				PushDown,
				[EnumerationValue("gx_push_left")]
				PushLeft,
				[EnumerationValue("gx_push_right")]
				PushRight,
				[EnumerationValue("gx_push_up")]
				PushUp
			}
			public enum Float_Enum
			{
				[EnumerationValue("")]
				Null = 0,
				[EnumerationValue("left")]
				Left,
				[EnumerationValue("none")]
				None,
				[EnumerationValue("right")]
				Right
			}
			/// <summary>
			/// Follows the usual pattern: Null is 0 with "", then Italic is 1, Normal is 2 and
			/// Oblique is 3.
			/// </summary>
			public enum FontStyle_Enum
			{
				[EnumerationValue("")]
				Null = 0,
				[EnumerationValue("italic")]
				Italic,
				[EnumerationValue("normal")]
				Normal,
				[EnumerationValue("oblique")]
				Oblique
			}
			public enum FontVariant_Enum
			{
				[EnumerationValue("")]
				Null = 0,
				[EnumerationValue("normal")]
				Normal,
				[EnumerationValue("small-caps")]
				SmallCaps
			}
			/// <summary>
			/// The numeric weights are written as V_100 to V_900 because identifiers cannot start
			/// with a digit. Their attribute strings are the bare numbers. V_100 is 1 and V_900 is
			/// 9, so the enum's integer is not the weight. "400" and "normal" are separate members,
			/// V_400 at 4 and Normal at 13.
			/// </summary>
			public enum FontWeight_Enum
			{
				[EnumerationValue("")]
				Null = 0,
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
			public enum ImeMode_Enum
			{
				[EnumerationValue("")]
				Null = 0,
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
			/// Has only two members: Null (0, "") and Inset (1, "inset").
			/// </summary>
			public enum Inset_Enum
			{
				[EnumerationValue("")]
				Null = 0,
				[EnumerationValue("inset")]
				Inset
			}
			/// <summary>
			/// Null is 0, Inside is 1 and Outside is 2. The strings are the member names in lower
			/// case.
			/// </summary>
			public enum ListStylePosition_Enum
			{
				[EnumerationValue("")]
				Null = 0,
				[EnumerationValue("inside")]
				Inside,
				[EnumerationValue("outside")]
				Outside
			}
			/// <summary>
			/// Implicit numbering runs from Circle at 1 to UpperRoman at 8.
			/// </summary>
			public enum ListStyleType_Enum
			{
				[EnumerationValue("")]
				Null = 0,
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
			/// Has the same texts as BoxSizing_Enum for its first two members, but its third is
			/// "padding-box" rather than "inherit". The two enums cannot be swapped for each other.
			/// </summary>
			public enum MozBoxSizing_Enum
			{
				[EnumerationValue("")]
				Null = 0,
				[EnumerationValue("border-box")]
				BorderBox,
				[EnumerationValue("content-box")]
				ContentBox,
				[EnumerationValue("padding-box")]
				PaddingBox
			}
			public enum Overflow_Enum
			{
				[EnumerationValue("")]
				Null = 0,
				[EnumerationValue("auto")]
				Auto,
				[EnumerationValue("hidden")]
				Hidden,
				[EnumerationValue("scroll")]
				Scroll,
				[EnumerationValue("visible")]
				Visible
			}
			public enum Position_Enum
			{
				[EnumerationValue("")]
				Null = 0,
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
			public enum TextAlign_Enum
			{
				[EnumerationValue("")]
				Null = 0,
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
			/// TextDecoration members run from Blink at 1 to Underline at 5, matching the constants
			/// in TextDecoration_Values.
			/// </summary>
			public enum TextDecoration_Enum
			{
				[EnumerationValue("")]
				Null = 0,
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
			public enum TextOverflow_Enum
			{
				[EnumerationValue("")]
				Null = 0,
				[EnumerationValue("clip")]
				Clip,
				[EnumerationValue("ellipsis")]
				Ellipsis
			}
			public enum TextTransform_Enum
			{
				[EnumerationValue("")]
				Null = 0,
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
			/// VerticalAlign members run from Baseline at 1 to Top at 8. Their texts match
			/// VerticalAlign_Values one to one.
			/// </summary>
			public enum VerticalAlign_Enum
			{
				[EnumerationValue("")]
				Null = 0,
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
			public enum Visibility_Enum
			{
				[EnumerationValue("")]
				Null = 0,
				[EnumerationValue("collapse")]
				Collapse,
				[EnumerationValue("hidden")]
				Hidden,
				[EnumerationValue("inherit")]
				Inherit,
				[EnumerationValue("visible")]
				Visible
			}
			public enum WhiteSpace_Enum
			{
				[EnumerationValue("")]
				Null = 0,
				[EnumerationValue("normal")]
				Normal,
				[EnumerationValue("nowrap")]
				Nowrap,
				[EnumerationValue("pre")]
				Pre
			}
		}
		/// <summary>
		/// Keys and value sets for a second kind of theme style. The "sd_" keys are set by the
		/// enter and exit effect, call type and target size value sets. Unlike FormClassThemeStyle,
		/// none of these enums has a Null member, so the first member of each is 0.
		/// </summary>
		public class FormSDClassThemeStyle
		{
			/// <summary>
			/// Callout is first and is therefore 0. Default is 1, and its string is "gx_default",
			/// not "default".
			/// </summary>
			public enum CallType_Enum
			{
				[EnumerationValue("callout")]
				Callout,
				[EnumerationValue("gx_default")]
				Default,
				[EnumerationValue("popup")]
				Popup,
				[EnumerationValue("push")]
				Push,
				[EnumerationValue("replace")]
				Replace
			}
			/// <summary>
			/// The IosOnly suffix appears only in member names. The attribute strings, such as
			/// "gx_curl_down", do not contain it. Members are numbered implicitly from
			/// CurlDownIosOnly at 0 to SlideUp at 14.
			/// </summary>
			public enum EnterEffect_Enum
			{
				[EnumerationValue("gx_curl_down")]
				CurlDownIosOnly,
				[EnumerationValue("gx_curl_up")]
				CurlUpIosOnly,
				[EnumerationValue("gx_default")]
				Default,
				[EnumerationValue("gx_fade")]
				Fade,
				[EnumerationValue("gx_flip_from_left")]
				FlipFromLeftIosOnly,
				[EnumerationValue("gx_flip_from_right")]
				FlipFromRightIosOnly,
				[EnumerationValue("gx_none")]
				None,
				[EnumerationValue("gx_push_down")]
				PushDown,
				[EnumerationValue("gx_push_left")]
				PushLeft,
				[EnumerationValue("gx_push_right")]
				PushRight,
				[EnumerationValue("gx_push_up")]
				PushUp,
				[EnumerationValue("gx_slide_down")]
				SlideDown,
				[EnumerationValue("gx_slide_left")]
				SlideLeft,
				[EnumerationValue("gx_slide_right")]
				SlideRight,
				[EnumerationValue("gx_slide_up")]
				SlideUp
			}
			/// <summary>
			/// Has the same fifteen members and strings as EnterEffect_Enum, in the same order, so
			/// each member has the same integer value in both enums.
			/// </summary>
			public enum ExitEffect_Enum
			{
				[EnumerationValue("gx_curl_down")]
				CurlDownIosOnly,
				[EnumerationValue("gx_curl_up")]
				CurlUpIosOnly,
				[EnumerationValue("gx_default")]
				Default,
				[EnumerationValue("gx_fade")]
				Fade,
				[EnumerationValue("gx_flip_from_left")]
				FlipFromLeftIosOnly,
				[EnumerationValue("gx_flip_from_right")]
				FlipFromRightIosOnly,
				[EnumerationValue("gx_none")]
				None,
				[EnumerationValue("gx_push_down")]
				PushDown,
				[EnumerationValue("gx_push_left")]
				PushLeft,
				[EnumerationValue("gx_push_right")]
				PushRight,
				[EnumerationValue("gx_push_up")]
				PushUp,
				[EnumerationValue("gx_slide_down")]
				SlideDown,
				[EnumerationValue("gx_slide_left")]
				SlideLeft,
				[EnumerationValue("gx_slide_right")]
				SlideRight,
				[EnumerationValue("gx_slide_up")]
				SlideUp
			}
			/// <summary>
			/// Custom is 0 and Default is 1, with its string "gx_default". Any "gx_default" string
			/// matches Default in CallType_Enum, both effect enums and this one alike.
			/// </summary>
			public enum TargetSize_Enum
			{
				[EnumerationValue("custom")]
				Custom,
				[EnumerationValue("gx_default")]
				Default,
				[EnumerationValue("large")]
				Large,
				[EnumerationValue("medium")]
				Medium,
				[EnumerationValue("small")]
				Small
			}
			/// <summary>
			/// String mirror of CallType_Enum. Each constant equals the matching member's attribute
			/// string.
			/// </summary>
			public class CallType_Values
			{
				public const string Callout = "callout";
				public const string Default = "gx_default";
				public const string Popup = "popup";
				public const string Push = "push";
				public const string Replace = "replace";
			}
			/// <summary>
			/// Mirrors EnterEffect_Enum, and ExitEffect_Values below holds exactly the same fifteen
			/// strings. An effect string can be checked against either class.
			/// </summary>
			public class EnterEffect_Values
			{
				public const string CurlDownIosOnly = "gx_curl_down";
				public const string CurlUpIosOnly = "gx_curl_up";
				public const string Default = "gx_default";
				public const string Fade = "gx_fade";
				public const string FlipFromLeftIosOnly = "gx_flip_from_left";
				public const string FlipFromRightIosOnly = "gx_flip_from_right";
				public const string None = "gx_none";
				public const string PushDown = "gx_push_down";
				public const string PushLeft = "gx_push_left";
				public const string PushRight = "gx_push_right";
				public const string PushUp = "gx_push_up";
				public const string SlideDown = "gx_slide_down";
				public const string SlideLeft = "gx_slide_left";
				public const string SlideRight = "gx_slide_right";
				public const string SlideUp = "gx_slide_up";
			}
			public class ExitEffect_Values
			{
				public const string CurlDownIosOnly = "gx_curl_down";
				public const string CurlUpIosOnly = "gx_curl_up";
				public const string Default = "gx_default";
				public const string Fade = "gx_fade";
				public const string FlipFromLeftIosOnly = "gx_flip_from_left";
				public const string FlipFromRightIosOnly = "gx_flip_from_right";
				public const string None = "gx_none";
				public const string PushDown = "gx_push_down";
				public const string PushLeft = "gx_push_left";
				public const string PushRight = "gx_push_right";
				public const string PushUp = "gx_push_up";
				public const string SlideDown = "gx_slide_down";
				public const string SlideLeft = "gx_slide_left";
				public const string SlideRight = "gx_slide_right";
				public const string SlideUp = "gx_slide_up";
			}
			/// <summary>
			/// String mirror of TargetSize_Enum. Each constant equals the matching member's
			/// attribute string.
			/// </summary>
			public class TargetSize_Values
			{
				public const string Custom = "custom";
				public const string Default = "gx_default";
				public const string Large = "large";
				public const string Medium = "medium";
				public const string Small = "small";
			}
			/// <summary>
			/// Unlike the keys that follow, this key's string is the same as its constant name.
			/// </summary>
			public const string ResponsiveRuleId = "ResponsiveRuleId";
			/// <summary>
			/// The "sd_" keys have constant names that differ from their strings. TargetHeight,
			/// TargetName, TargetSize and TargetWidth map to "sd_target_*" strings, and CallType to
			/// "sd_call_type".
			/// </summary>
			public const string CallType = "sd_call_type";
			/// <summary>
			/// The constant is named ExitEffect, but its key is "sd_close_effect", not
			/// "sd_exit_effect". Its values come from ExitEffect_Values.
			/// </summary>
			public const string ExitEffect = "sd_close_effect";
			public const string EnterEffect = "sd_enter_effect";
			public const string TargetHeight = "sd_target_height";
			public const string TargetName = "sd_target_name";
			public const string TargetSize = "sd_target_size";
			public const string TargetWidth = "sd_target_width";
			/// <summary>
			/// These three keys share the "ThemeStyle" prefix, which appears only in their strings.
			/// For example, Name maps to "ThemeStyleName", unlike the plain "Name" key in the
			/// element classes above.
			/// </summary>
			public const string CanRename = "ThemeStyleCanRename";
			public const string Description = "ThemeStyleDescription";
			public const string Name = "ThemeStyleName";
		}
	}
}
