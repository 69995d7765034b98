using System;
using Jalnora.Common;
namespace CaldaTro.Common
{
	public partial class Properties
	{
		public partial class MessagesClassThemeStyle
		{
			/// <summary> Enum for Compatibility.
			/// Change mouse cursor. [w3.org]
			/// </summary>
			public enum Cursor_Enum
			{
				/// <summary> Null value.
				/// </summary>
				[EnumerationValueAttribute("")]
				Null = 0,
				/// <summary> Alias cursor.
				/// </summary>
				[EnumerationValueAttribute("alias")]
				Alias = 1,
				[EnumerationValueAttribute("all-scroll")]
				AllScroll = 2,
				/// <summary> The browser sets a cursor.
				/// </summary>
				[EnumerationValueAttribute("auto")]
				Auto = 3,
				/// <summary> The cursor is a plus sign.
				/// </summary>
				[EnumerationValueAttribute("cell")]
				Cell = 4,
				/// <summary> Indicates that the item/column can be resized horizontally.
				/// </summary>
				[EnumerationValueAttribute("col-resize")]
				ColResize = 5,
				/// <summary> A context menu is available for the current element.
				/// </summary>
				[EnumerationValueAttribute("context-menu")]
				ContextMenu = 6,
				/// <summary> The cursor indicates something is to be copied.
				/// </summary>
				[EnumerationValueAttribute("copy")]
				Copy = 7,
				/// <summary> The cursor renders as a crosshair.
				/// </summary>
				[EnumerationValueAttribute("crosshair")]
				Crosshair = 8,
				/// <summary> Default cursor. Usually an arrow.
				/// </summary>
				[EnumerationValueAttribute("default")]
				Default = 9,
				/// <summary> Indicates that the edge of the box is to be moved right (east).
				/// </summary>
				[EnumerationValueAttribute("e-resize")]
				EResize = 10,
				/// <summary> Indicates a bidirectional resize cursor.
				/// </summary>
				[EnumerationValueAttribute("ew-resize")]
				EwResize = 11,
				/// <summary> The cursor renders as a pointing hand.
				/// </summary>
				[EnumerationValueAttribute("hand")]
				Hand = 12,
				/// <summary> Help.
				/// </summary>
				[EnumerationValueAttribute("help")]
				Help = 13,
				/// <summary> Move.
				/// </summary>
				[EnumerationValueAttribute("move")]
				Move = 14,
				/// <summary> Indicates that the edge of the box is to be moved up and right (north/east).
				/// </summary>
				[EnumerationValueAttribute("ne-resize")]
				NeResize = 15,
				/// <summary> Indicates a bidirectional resize cursor.
				/// </summary>
				[EnumerationValueAttribute("nesw-resize")]
				NeswResize = 16,
				/// <summary> The cursor indicates that something cannot be dropped here.
				/// </summary>
				[EnumerationValueAttribute("no-drop")]
				NoDrop = 17,
				/// <summary> No cursor is rendered for the element.
				/// </summary>
				[EnumerationValueAttribute("none")]
				None = 18,
				/// <summary> The requested action will not be executed.
				/// </summary>
				[EnumerationValueAttribute("not-allowed")]
				NotAllowed = 19,
				/// <summary> Indicates that the edge of the box is to be moved up (north).
				/// </summary>
				[EnumerationValueAttribute("n-resize")]
				NResize = 20,
				/// <summary> Indicates a bidirectional resize cursor.
				/// </summary>
				[EnumerationValueAttribute("ns-resize")]
				NsResize = 21,
				/// <summary> Indicates that the edge of the box is to be moved up and left (north/west).
				/// </summary>
				[EnumerationValueAttribute("nw-resize")]
				NwResize = 22,
				/// <summary> Indicates a bidirectional resize cursor.
				/// </summary>
				[EnumerationValueAttribute("nwse-resize")]
				NwseResize = 23,
				/// <summary> Normally a link cursor.
				/// </summary>
				[EnumerationValueAttribute("pointer")]
				Pointer = 24,
				/// <summary> Indicates that the program/process is busy in the background.
				/// </summary>
				[EnumerationValueAttribute("progress")]
				Progress = 25,
				/// <summary> Indicates that the item/row can be resized vertically.
				/// </summary>
				[EnumerationValueAttribute("row-resize")]
				RowResize = 26,
				/// <summary> Indicates that the edge of the box is to be moved down and right (south/east).
				/// </summary>
				[EnumerationValueAttribute("se-resize")]
				SeResize = 27,
				/// <summary> Indicates that the edge of the box is to be moved down (south).
				/// </summary>
				[EnumerationValueAttribute("s-resize")]
				SResize = 28,
				/// <summary> Indicates that the edge of the box is to be moved down and left (south/west).
				/// </summary>
				[EnumerationValueAttribute("sw-resize")]
				SwResize = 29,
				/// <summary> I-bar.
				/// </summary>
				[EnumerationValueAttribute("text")]
				Text = 30,
				/// <summary> A vertical I-bar.
				/// </summary>
				[EnumerationValueAttribute("vertical-text")]
				VerticalText = 31,
				/// <summary> Busy/waiting.
				/// </summary>
				[EnumerationValueAttribute("wait")]
				Wait = 32,
				/// <summary> Indicates that the edge of the box is to be moved left (west).
				/// </summary>
				[EnumerationValueAttribute("w-resize")]
				WResize = 33,
			}

			/// <summary> Enum for Compatibility.
			/// Used to display elements in different ways. [w3.org]
			/// </summary>
			public enum Display_Enum
			{
				/// <summary> Null value.
				/// </summary>
				[EnumerationValueAttribute("")]
				Null = 0,
				/// <summary> The element will be displayed as a block-level element (line break before and after).
				/// </summary>
				[EnumerationValueAttribute("block")]
				Block = 1,
				/// <summary> Inherits the display property.
				/// </summary>
				[EnumerationValueAttribute("inherit")]
				Inherit = 2,
				/// <summary> The element is displayed as an inline element (no line break before or after).
				/// </summary>
				[EnumerationValueAttribute("inline")]
				Inline = 3,
				/// <summary> The element will be displayed as an inline-block element.
				/// </summary>
				[EnumerationValueAttribute("inline-block")]
				InlineBlock = 4,
				/// <summary> The element is displayed as an inline table (no line break before or after).
				/// </summary>
				[EnumerationValueAttribute("inline-table")]
				InlineTable = 5,
				/// <summary> Makes the element to work as an list-item element (line break before and after).
				/// </summary>
				[EnumerationValueAttribute("list-item")]
				ListItem = 6,
				/// <summary> The element will be not displayed at all (has no effect on layout).
				/// </summary>
				[EnumerationValueAttribute("none")]
				None = 7,
				/// <summary> Displays an element either as block or inline element.
				/// </summary>
				[EnumerationValueAttribute("run-in")]
				RunIn = 8,
				/// <summary> Use this value if this element will be displayed as table (line break before and after).
				/// </summary>
				[EnumerationValueAttribute("table")]
				Table = 9,
				/// <summary> Use this value if this element will be displayed as a table caption (line break before and after).
				/// </summary>
				[EnumerationValueAttribute("table-caption")]
				TableCaption = 10,
				/// <summary> Use this value if if this element will be displayed as a table cell (no line breaks).
				/// </summary>
				[EnumerationValueAttribute("table-cell")]
				TableCell = 11,
				/// <summary> Makes the element to work as an HTML column.
				/// </summary>
				[EnumerationValueAttribute("table-column")]
				TableColumn = 12,
				/// <summary> Makes the element to work as an HTML colgroup (group of one or more columns).
				/// </summary>
				[EnumerationValueAttribute("table-column-group")]
				TableColumnGroup = 13,
				/// <summary> Makes the element to work as an HTML tfoot element (group of one or more "footer" rows).
				/// </summary>
				[EnumerationValueAttribute("table-footer-group")]
				TableFooterGroup = 14,
				/// <summary> Makes the element to work as an HTML thead element (group of one or more "header" rows).
				/// </summary>
				[EnumerationValueAttribute("table-header-group")]
				TableHeaderGroup = 15,
				/// <summary> The element is displayed as a table row.
				/// </summary>
				[EnumerationValueAttribute("table-row")]
				TableRow = 16,
				/// <summary> Makes the element to work as an HTML tbody element (group of one or more rows).
				/// </summary>
				[EnumerationValueAttribute("table-row-group")]
				TableRowGroup = 17,
			}

			/// <summary> Enum for Compatibility.
			/// Used to place an element at the right or left side of a browser's window. [w3.org]
			/// </summary>
			public enum Float_Enum
			{
				/// <summary> Null value.
				/// </summary>
				[EnumerationValueAttribute("")]
				Null = 0,
				/// <summary> The element floats to the left.
				/// </summary>
				[EnumerationValueAttribute("left")]
				Left = 1,
				/// <summary> The element does not float to left or right.
				/// </summary>
				[EnumerationValueAttribute("none")]
				None = 2,
				/// <summary> The element floats to the right.
				/// </summary>
				[EnumerationValueAttribute("right")]
				Right = 3,
			}

			/// <summary> Enum for Compatibility.
			/// Enum for FontStyle
			/// </summary>
			public enum FontStyle_Enum
			{
				/// <summary> Null value.
				/// </summary>
				[EnumerationValueAttribute("")]
				Null = 0,
				/// <summary> Italic.
				/// </summary>
				[EnumerationValueAttribute("italic")]
				Italic = 1,
				/// <summary> Normal.
				/// </summary>
				[EnumerationValueAttribute("normal")]
				Normal = 2,
				/// <summary> Oblique.
				/// </summary>
				[EnumerationValueAttribute("oblique")]
				Oblique = 3,
			}

			/// <summary> Enum for Compatibility.
			/// Enum for FontVariant
			/// </summary>
			public enum FontVariant_Enum
			{
				/// <summary> Null value.
				/// </summary>
				[EnumerationValueAttribute("")]
				Null = 0,
				/// <summary> Normal.
				/// </summary>
				[EnumerationValueAttribute("normal")]
				Normal = 1,
				/// <summary> Small-caps.
				/// </summary>
				[EnumerationValueAttribute("small-caps")]
				SmallCaps = 2,
			}

			/// <summary> Enum for Compatibility.
			/// Enum for FontWeight
			/// </summary>
			public enum FontWeight_Enum
			{
				/// <summary> Null value.
				/// </summary>
				[EnumerationValueAttribute("")]
				Null = 0,
				/// <summary> 100.
				/// </summary>
				[EnumerationValueAttribute("100")]
				V_100 = 1,
				/// <summary> 200.
				/// </summary>
				[EnumerationValueAttribute("200")]
				V_200 = 2,
				/// <summary> 300.
				/// </summary>
				[EnumerationValueAttribute("300")]
				V_300 = 3,
				/// <summary> 400.
				/// </summary>
				[EnumerationValueAttribute("400")]
				V_400 = 4,
				/// <summary> 500.
				/// </summary>
				[EnumerationValueAttribute("500")]
				V_500 = 5,
				/// <summary> 600.
				/// </summary>
				[EnumerationValueAttribute("600")]
				V_600 = 6,
				/// <summary> 700.
				/// </summary>
				[EnumerationValueAttribute("700")]
				V_700 = 7,
				/// <summary> 800.
				/// </summary>
				[EnumerationValueAttribute("800")]
				V_800 = 8,
				/// <summary> 900.
				/// </summary>
				[EnumerationValueAttribute("900")]
				V_900 = 9,
				/// <summary> Bold.
				/// </summary>
				[EnumerationValueAttribute("bold")]
				Bold = 10,
				/// <summary> Bolder.
				/// </summary>
				[EnumerationValueAttribute("bolder")]
				Bolder = 11,
				/// <summary> Lighter.
				/// </summary>
				[EnumerationValueAttribute("lighter")]
				Lighter = 12,
				/// <summary> Normal.
				/// </summary>
				[EnumerationValueAttribute("normal")]
				Normal = 13,
			}

			/// <summary> Enum for Compatibility.
			/// ImeMode enum
			/// </summary>
			public enum ImeMode_Enum
			{
				/// <summary> Null value.
				/// </summary>
				[EnumerationValueAttribute("")]
				Null = 0,
				/// <summary> Active
				/// </summary>
				[EnumerationValueAttribute("active")]
				Active = 1,
				/// <summary> Auto
				/// </summary>
				[EnumerationValueAttribute("auto")]
				Auto = 2,
				/// <summary> Disabled
				/// </summary>
				[EnumerationValueAttribute("disabled")]
				Disabled = 3,
				/// <summary> Inactive
				/// </summary>
				[EnumerationValueAttribute("inactive")]
				Inactive = 4,
			}

			/// <summary> Enum for Compatibility.
			/// </summary>
			public enum Inset_Enum
			{
				/// <summary> Null value.
				/// </summary>
				[EnumerationValueAttribute("")]
				Null = 0,
				/// <summary> Affects the HTML element's edges like it is inserted into the canvas (3D effect).
				/// </summary>
				[EnumerationValueAttribute("inset")]
				Inset = 1,
			}

			/// <summary> Enum for Compatibility.
			/// Used to alter the list-item marker position. [w3.org]
			/// </summary>
			public enum ListStylePosition_Enum
			{
				/// <summary> Null value.
				/// </summary>
				[EnumerationValueAttribute("")]
				Null = 0,
				/// <summary> Indents the lines in the list-item element.
				/// </summary>
				[EnumerationValueAttribute("inside")]
				Inside = 1,
				/// <summary> The list-item-marker is outside to the list-item element.
				/// </summary>
				[EnumerationValueAttribute("outside")]
				Outside = 2,
			}

			/// <summary> Enum for Compatibility.
			/// Specifies the ordered list style bullet type. [w3.org]
			/// </summary>
			public enum ListStyleType_Enum
			{
				/// <summary> Null value.
				/// </summary>
				[EnumerationValueAttribute("")]
				Null = 0,
				/// <summary> A hollow circle is used ("◦").
				/// </summary>
				[EnumerationValueAttribute("circle")]
				Circle = 1,
				/// <summary> Uses decimal numbers (1, 2, 3, ...).
				/// </summary>
				[EnumerationValueAttribute("decimal")]
				Decimal = 2,
				/// <summary> A "disc" ("●" symbol bullet) is used.
				/// </summary>
				[EnumerationValueAttribute("disc")]
				Disc = 3,
				/// <summary> Uses lower-alpha (a, b, c, d ...).
				/// </summary>
				[EnumerationValueAttribute("lower-alpha")]
				LowerAlpha = 4,
				/// <summary> Uses lower-roman numbers (i, ii, iii, iv, v).
				/// </summary>
				[EnumerationValueAttribute("lower-roman")]
				LowerRoman = 5,
				/// <summary> Without any marker.
				/// </summary>
				[EnumerationValueAttribute("none")]
				None = 6,
				/// <summary> A square ("▪" symbol bullet) is used.
				/// </summary>
				[EnumerationValueAttribute("square")]
				Square = 7,
				/// <summary> Upper-Roman numbers are used (I, II, III, IV, V etc).
				/// </summary>
				[EnumerationValueAttribute("upper-roman")]
				UpperRoman = 8,
			}

			/// <summary> Enum for Compatibility.
			/// Specifies a box model (Legacy).
			/// </summary>
			public enum MozBoxSizing_Enum
			{
				/// <summary> Null value.
				/// </summary>
				[EnumerationValueAttribute("")]
				Null = 0,
				[EnumerationValueAttribute("border-box")]
				BorderBox = 1,
				[EnumerationValueAttribute("content-box")]
				ContentBox = 2,
				[EnumerationValueAttribute("padding-box")]
				PaddingBox = 3,
			}

			/// <summary> Enum for Compatibility.
			/// property specifies what happens if content overflows an element's box. [w3.org]
			/// </summary>
			public enum Overflow_Enum
			{
				/// <summary> Null value.
				/// </summary>
				[EnumerationValueAttribute("")]
				Null = 0,
				/// <summary> The overflow is clipped, and a scrolling mechanism is provided.
				/// </summary>
				[EnumerationValueAttribute("auto")]
				Auto = 1,
				/// <summary> The overflow is clipped, and the rest of the content will be invisible.
				/// </summary>
				[EnumerationValueAttribute("hidden")]
				Hidden = 2,
				/// <summary> The overflow is clipped, and a scroll bar is added to scroll inside the box.
				/// </summary>
				[EnumerationValueAttribute("scroll")]
				Scroll = 3,
				/// <summary> The overflow is not clipped. It renders outside the element's box.
				/// </summary>
				[EnumerationValueAttribute("visible")]
				Visible = 4,
			}

			/// <summary> Enum for Compatibility.
			/// Specifies the type of positioning method used for an element.
			/// </summary>
			public enum Position_Enum
			{
				/// <summary> Null value.
				/// </summary>
				[EnumerationValueAttribute("")]
				Null = 0,
				/// <summary> The element is positioned at a specified position relative to its first positioned (position:absolute, fixed or relative) ancestor element.
				/// </summary>
				[EnumerationValueAttribute("absolute")]
				Absolute = 1,
				/// <summary> The element is positioned at a specified position relative to the browser window.
				/// </summary>
				[EnumerationValueAttribute("fixed")]
				Fixed = 2,
				/// <summary> The element inherits this property from its parent element.
				/// </summary>
				[EnumerationValueAttribute("inherit")]
				Inherit = 3,
				/// <summary> The element is positioned relative to it's normal position.
				/// </summary>
				[EnumerationValueAttribute("relative")]
				Relative = 4,
				/// <summary> Default value. Element renders in order, as they appear in the document flow
				/// </summary>
				[EnumerationValueAttribute("static")]
				Static = 5,
			}

			/// <summary> Enum for Compatibility.
			/// Specifies the horizontal alignment of text [w3.org]
			/// </summary>
			public enum TextAlign_Enum
			{
				/// <summary> Null value.
				/// </summary>
				[EnumerationValueAttribute("")]
				Null = 0,
				/// <summary> Centers the text.
				/// </summary>
				[EnumerationValueAttribute("center")]
				Center = 1,
				/// <summary> Increases the spaces between words, to align the text to both left and right margins.
				/// </summary>
				[EnumerationValueAttribute("justify")]
				Justify = 2,
				/// <summary> Aligns the text to the left side.
				/// </summary>
				[EnumerationValueAttribute("left")]
				Left = 3,
				/// <summary> Aligns the text to the right side.
				/// </summary>
				[EnumerationValueAttribute("right")]
				Right = 4,
			}

			/// <summary> Enum for Compatibility.
			/// Decides how the text should be decorated. [w3.org]
			/// </summary>
			public enum TextDecoration_Enum
			{
				/// <summary> Null value.
				/// </summary>
				[EnumerationValueAttribute("")]
				Null = 0,
				/// <summary> Makes the text blink.
				/// </summary>
				[EnumerationValueAttribute("blink")]
				Blink = 1,
				/// <summary> Makes a line through the text.
				/// </summary>
				[EnumerationValueAttribute("line-through")]
				LineThrough = 2,
				/// <summary> Default value. Specifies that a text should have no line.
				/// </summary>
				[EnumerationValueAttribute("none")]
				None = 3,
				/// <summary> Makes a line above the text.
				/// </summary>
				[EnumerationValueAttribute("overline")]
				Overline = 4,
				/// <summary> Makes a line under the text.
				/// </summary>
				[EnumerationValueAttribute("underline")]
				Underline = 5,
			}

			/// <summary> Enum for Compatibility.
			/// Text overflow
			/// </summary>
			public enum TextOverflow_Enum
			{
				/// <summary> Null value.
				/// </summary>
				[EnumerationValueAttribute("")]
				Null = 0,
				/// <summary> The text is clipped and not accesible.
				/// </summary>
				[EnumerationValueAttribute("clip")]
				Clip = 1,
				/// <summary> Render an ellipsis ("…") to represent the clipped text.
				/// </summary>
				[EnumerationValueAttribute("ellipsis")]
				Ellipsis = 2,
			}

			/// <summary> Enum for Compatibility.
			/// Controls capitalization. [w3.org]
			/// </summary>
			public enum TextTransform_Enum
			{
				/// <summary> Null value.
				/// </summary>
				[EnumerationValueAttribute("")]
				Null = 0,
				/// <summary> Transforms the first letter of each word to uppercase.
				/// </summary>
				[EnumerationValueAttribute("capitalize")]
				Capitalize = 1,
				/// <summary> Transforms all characters to lowercase.
				/// </summary>
				[EnumerationValueAttribute("lowercase")]
				Lowercase = 2,
				/// <summary> Normal. No capitalization.
				/// </summary>
				[EnumerationValueAttribute("none")]
				None = 3,
				/// <summary> Transforms all characters to uppercase.
				/// </summary>
				[EnumerationValueAttribute("uppercase")]
				Uppercase = 4,
			}

			/// <summary> Enum for Compatibility.
			/// Vertical align.
			/// </summary>
			public enum VerticalAlign_Enum
			{
				/// <summary> Null value.
				/// </summary>
				[EnumerationValueAttribute("")]
				Null = 0,
				/// <summary> Aligns the baseline of the element with the baseline of the parent.
				/// </summary>
				[EnumerationValueAttribute("baseline")]
				Baseline = 1,
				/// <summary> Aligns the bottom of the element with the lowest point on the line.
				/// </summary>
				[EnumerationValueAttribute("bottom")]
				Bottom = 2,
				/// <summary> Aligns the middle of the element with the middle baseline of the parent.
				/// </summary>
				[EnumerationValueAttribute("middle")]
				Middle = 3,
				/// <summary> Aligns the element as subscript.
				/// </summary>
				[EnumerationValueAttribute("sub")]
				Sub = 4,
				/// <summary> Aligns the element as superscript.
				/// </summary>
				[EnumerationValueAttribute("super")]
				Super = 5,
				/// <summary> Aligns the bottom of the element with the bottom of the parent element's font.
				/// </summary>
				[EnumerationValueAttribute("text-bottom")]
				TextBottom = 6,
				/// <summary> Aligns the top of the element with the top of the parent element's font.
				/// </summary>
				[EnumerationValueAttribute("text-top")]
				TextTop = 7,
				/// <summary> Aligns the top of the element with the top of the tallest elements on the same line.
				/// </summary>
				[EnumerationValueAttribute("top")]
				Top = 8,
			}

			/// <summary> Enum for Compatibility.
			/// Controls the visibility of an element. [w3.org]
			/// </summary>
			public enum Visibility_Enum
			{
				/// <summary> Null value.
				/// </summary>
				[EnumerationValueAttribute("")]
				Null = 0,
				/// <summary> Only for table rows, row groups, columns, column groups.
				/// </summary>
				[EnumerationValueAttribute("collapse")]
				Collapse = 1,
				/// <summary> Makes the element invisible (although it will still affect the layout).
				/// </summary>
				[EnumerationValueAttribute("hidden")]
				Hidden = 2,
				/// <summary> Inherits value from parent element.
				/// </summary>
				[EnumerationValueAttribute("inherit")]
				Inherit = 3,
				/// <summary> Makes the element visible.
				/// </summary>
				[EnumerationValueAttribute("visible")]
				Visible = 4,
			}

			/// <summary> Enum for Compatibility.
			/// Specifies how white space inside the element is handled. [w3.org]
			/// </summary>
			public enum WhiteSpace_Enum
			{
				/// <summary> Null value.
				/// </summary>
				[EnumerationValueAttribute("")]
				Null = 0,
				/// <summary> Sequences of white space will collapse into a single white space. Text will wrap when necessary.
				/// </summary>
				[EnumerationValueAttribute("normal")]
				Normal = 1,
				/// <summary> Collapses white spaces (like normal) but the text will never wrap.
				/// </summary>
				[EnumerationValueAttribute("nowrap")]
				Nowrap = 2,
				/// <summary> Preserves white spaces. Text will only wrap on line breaks.
				/// </summary>
				[EnumerationValueAttribute("pre")]
				Pre = 3,
			}
		}

		/// <summary> This class represents the metadata describing the properties of the Menu object.
		/// </summary>
		public class MNU
		{
			/// <summary> Name of the generator used to create the form
			/// </summary>
			public const string Generator = "AppGenerator";

			/// <summary> The desktop icon for this EldeRen program.
			/// </summary>
			public const string ApplicationIcon = "AppIcon";

			public const string Location = "AppLocation";

			/// <summary> This is the text that is displayed on the desktop icon.
			/// </summary>
			public const string ApplicationTitle = "AppTitle";

			/// <summary> Description
			/// </summary>
			public const string Description = "Description";

			/// <summary> This property shows the DKL diagram of the EldeRen object.
			/// </summary>
			public const string DklDiagram = "DKL_DIAGRAM";

			/// <summary> Root folder of the current object
			/// </summary>
			public const string Folder = "Folder";

			/// <summary> TRUE if the object contains or is the main program, false otherwise.
			/// </summary>
			public const string MainProgram = "IsMain";

			/// <summary> Internal ID (value used in logic)
			/// </summary>
			public const string ObjId = "Key";

			/// <summary> Name
			/// </summary>
			public const string Name = "Name";

			public const string ObjectMetadata = "OBJECT_METADATA";
		}

		/// <summary> This class represents the metadata describing the properties of the Menu option object.
		/// </summary>
		public class MNUOPTION
		{
			/// <summary> Name of the procedure or transaction that must be executed by this menu option.
			/// </summary>
			public const string ElderenObject = "idElderenObject";

			/// <summary> Some options are calls, while others are ?Submits?.
			/// </summary>
			public const string CallType = "idMenuOptionCallType";

			/// <summary> Internal code (value obtained by the program using the variable 'This').
			/// </summary>
			public const string OptionCode = "idMenuOptionCode";

			/// <summary> This is the text to be displayed in the menu.
			/// </summary>
			public const string Description = "idMenuOptionDescription";

			/// <summary>  List of  Common.Properties.MNUOPTION.CallType_Values  values.
			/// </summary>
			public class CallType_Values
			{
				public const string Call = "idCall";
				public const string Submit = "idSubmit";
			}

			/// <summary>  list of CallType values to be used when listing or setting  as enum.
			/// </summary>
			public enum CallType_Enum
			{
				[EnumerationValueAttribute("idCall")]
				Call = 0,
				[EnumerationValueAttribute("idSubmit")]
				Submit = 1,
			}
		}

		/// <summary> Configuration options that can be modified by the user.
		/// </summary>
		public partial class MODEL
		{
			/// <summary> Image file for the add button
			/// </summary>
			public const string AddButtonBitmap = "ADD_BUTTON";

			/// <summary> Security level for AJAX requests coming from URLs or Links.
			/// </summary>
			public const string AjaxRequestsSecurity = "AjaxRequestsSecurity";

			/// <summary> Maximum number of significant characters that will be considered in attribute names. If the name is longer, it will be truncated.
			/// </summary>
			public const string SignificantAttributeNameLength = "ATTNAME_LEN";

			/// <summary> HTML objects change their format and content with the values of the parameters that are entered by the users.
			/// </summary>
			public const string AutomaticRefresh = "AUTO_REFRESH";

			/// <summary> Usually the PROMPT programs are generated autmatically.
			/// </summary>
			public const string GeneratePromptPrograms = "AutomaticPrompts";

			/// <summary> Buttonp Prompt
			/// </summary>
			public const string ButtonPrompt = "ButtonpPrompt";

			/// <summary> Maximum number of hours that the Web browser's cached sersions of static contents (images, for example) will be used without being check against their source on server if they have been modified.
			/// </summary>
			public const string StaticContentCacheExpirationHours = "CACHE_CONTENT_EXPIRATION";

			/// <summary> Image file for the ok button
			/// </summary>
			public const string ConfirmButtonBitmap = "CNF_BUTTON";

			/// <summary> Color Prompt
			/// </summary>
			public const string ColoredPrompt = "ColorPrompt";

			/// <summary> Commit On Exit
			/// </summary>
			public const string CommitOnExit = "CommitOnExit";

			/// <summary> Select your ODBC DataSource Name
			/// </summary>
			public const string DataSource = "DataSource";

			/// <summary> Datepicker image path
			/// </summary>
			public const string DatepickerImage = "DATEPICKER_IMAGE";

			/// <summary> Default generation environment, that is, the environment chosen by default everytime you create a new KB version.
			/// </summary>
			public const string DefaultGenerator = "DefaultEnvironment";

			/// <summary> Default environment National Language Support setting. If you select Yes, by default any new environments added to the model will have National Language Support.
			/// </summary>
			public const string EnableNationalLanguageSupport = "DefaultNLS_SUPPORT";

			/// <summary> This option sets the destination of the report code. It can be sent to print, screen, file or the user can decide at runtime.
			/// </summary>
			public const string ReportOutput = "DefaultReportOutput";

			/// <summary> DefaultWebFormEditor
			/// </summary>
			public const string DefaultWebFormEditor = "DefaultWebFormEditor";

			/// <summary> Column position for the delete column in grids rendered as a EldeRen grid.  The value is in the  Common.Properties.MODEL.DeleteColumnPositionInGrids_Values  enumeration.
			/// </summary>
			public const string DeleteColumnPositionInGrids = "DELETE_COLUMN_POSITION";

			/// <summary> Column position for the delete column in freestyle grids.  The value is in the  Common.Properties.MODEL.DeleteColumnPositionInFreeStyleGrids_Values  enumeration.
			/// </summary>
			public const string DeleteColumnPositionInFreeStyleGrids = "DELETE_COLUMN_POSITION_FREE";

			/// <summary> Content, if any, of the title of the delete column header in grids.
			/// </summary>
			public const string DeleteColumnTitle = "DELETE_COLUMN_TITLE";

			/// <summary> Content, if any, of the tooltip of the delete column header in grids.
			/// </summary>
			public const string DeleteColumnTooltipText = "DELETE_COLUMN_TOOLTIP";

			/// <summary> Image of delete row.
			/// </summary>
			public const string DeleteRowImage = "DELETE_ROW_IMAGE";

			/// <summary> Method used to let the user delete grid rows.  The value is in the  Common.Properties.MODEL.DeleteGridRowUi_Values  enumeration.
			/// </summary>
			public const string DeleteGridRowUi = "DELETE_ROW_METHOD";

			/// <summary> It allows disconnecting this son version from its parent version (it does not not recognize it as son).
			/// </summary>
			public const string DisconnectThisVersion = "DisconnectFromServer";

			/// <summary> Image file for the delete button
			/// </summary>
			public const string DeleteButtonBitmap = "DLT_BUTTON";

			/// <summary> Document type of HTML generated
			/// </summary>
			public const string HtmlDocumentType = "DocumentType";

			/// <summary> Integrated Security is a mechanism that allows different components that make up your Knowledge Base to share user information (login data, profiles, authorization levels, etc) centrally.
			/// </summary>
			public const string EnableIntegratedSecurity = "EnableIntegratedSecurity";

			/// <summary> EldeRen generates a namespace to identify the XMLs of this Generated Module, including an element that represents the body of the XML message (methods, attribute names). You can overwrite the default value with this property.
			/// </summary>
			public const string ExposedNamespace = "ExternalNamespace";

			/// <summary> Objects version dates cannot change over time.
			/// </summary>
			public const string AreObjectsVersionDatesFixed = "FixedObjectsVersionDates";

			/// <summary> Programming language used to generate the application
			/// </summary>
			public const string Language = "GeneratedLanguage";

			/// <summary> Generator
			/// </summary>
			public const string Generator = "Generator";

			/// <summary> Specifies the protocol used in the URLs to access Web objects.
			/// </summary>
			public const string ProtocolSpecification = "HTTP_PROTOCOL";

			public const string IdcallProtocol = "idCALL_PROTOCOL";

			/// <summary> Defines the db blank behavior.
			/// If set to Version 8 and Prior, the db will attempt to compare empty with null.
			/// </summary>
			public const string EmptyAsNullBehavior = "idEMPTY_BEHAVIOR";

			public const string FormClasses = "idFormClassList";

			public const string Idisbcwebservice = "idISBCWEBSERVICE";

			/// <summary> Should this model be deployed as a business component?
			/// </summary>
			public const string BusinessComponent = "idISBUSINESSCOMPONENT";

			public const string Idisprompt = "idISPROMPT";

			/// <summary> Allows specifying the Library namespace and Version.
			/// </summary>
			public const string LibraryInfo = "idLibraryInfo";

			/// <summary> Master Page
			/// </summary>
			public const string DefaultMasterPage = "idMASTER_PAGE";

			/// <summary> Multi tenant support
			/// </summary>
			public const string MultiTenant = "idMULTITENANT";

			/// <summary> Defines the db blank behavior.
			///                 If set to Version 8 and Prior, the db will attempt to compare empty with null.
			///                 
			/// </summary>
			public const string NullsBehavior = "idNULLS_BEHAVIOR";

			/// <summary> New Reorganization Generator, is used for data base reorganization with a different Generator than the model.
			/// </summary>
			public const string ReorganizationLanguage = "idReorgGeneratedLanguage";

			/// <summary> The user interface used for the database reorganization.
			/// </summary>
			public const string ReorganizationUserInterface = "idReorgUserInterface";

			/// <summary> If this property is set to YES, EldeRen will generate code to perform automatic translation of fixed texts that appear on the forms, according to the Language property of the User Control Panel.
			/// </summary>
			public const string TranslateToLanguage = "idTRANSLATE_TO_LANGUAGE";

			public const string IdtrnType = "idTRN_Type";

			/// <summary> This property determines how EldeRen will serialize dates in XML format.
			/// </summary>
			public const string XmlDateSerialization = "idXmlDateSerialization";

			public const string XmlNullSerialization = "idXmlInclude";

			/// <summary> In order to establish connection to the Security Server, the Web module needs to send some login information. The Administrator is an account with privileged access to some administrative functionlaties it has.
			/// </summary>
			public const string AdministratorUserName = "IntegratedSecurityAdministratorUserName";

			/// <summary> The password of the Administrator
			/// </summary>
			public const string AdministratorUserPassword = "IntegratedSecurityAdministratorUserPassword";

			/// <summary> Each application defined in the Security Server has a Unique ID that identifies it.
			/// </summary>
			public const string ApplicationId = "IntegratedSecurityApplicationId";

			/// <summary> This is the name of the Change Password Smart Device object that will be called if users want to change their password. Do not modify this property to avoid disabling users to perform that kind of password change.
			/// </summary>
			public const string ChangePasswordObjectForSd = "IntegratedSecurityChangePasswordObjectSD";

			/// <summary> This is the name of the Smart Device object for Creating / Update users that will be called if users want to perform a user self registration with data grant and will not be allowed to access other parts of the application.
			/// </summary>
			public const string CompleteUserDataObjectForSd = "IntegratedSecurityCompleteUserDataObjectSD";

			/// <summary> In order to establish connection to the Security Server, the Web module needs to send some login information This is an account that is used to execute some data fetching operations passing throug the API. The account needs to have the rights to perform those queries.
			/// </summary>
			public const string ConnectionUserName = "IntegratedSecurityConnectionUserName";

			/// <summary> The password of the account described above
			/// </summary>
			public const string ConnectionUserPassword = "IntegratedSecurityConnectionUserPassword";

			/// <summary> Defines how much control of the authorization is done by EldeRen.
			/// </summary>
			public const string IntegratedSecurityLevel = "IntegratedSecurityLevel";

			/// <summary> If your application needs to create non-generated objects in the Smart Device context, this is the object name of the User Login object used by the the non generated object to handle user authentication. If your application only uses generated objects, leave this parameter empty.
			/// </summary>
			public const string LoginObjectForSd = "IntegratedSecurityLoginSD";

			/// <summary> If your application needs to use non-generated programs, this is the name of the Web User Login object used by the non generated object to handle user authentication. If your application only uses generated objects, leave this parameter empty.
			/// </summary>
			public const string LoginObjectForWeb = "IntegratedSecurityLoginWeb";

			/// <summary> This is the name of the Not Authorized Smart Device object that you define to present a different user interface to the user.
			/// </summary>
			public const string NotAuthorizedObjectForSd = "IntegratedSecurityNotAuthorizedSD";

			/// <summary> If your application needs to create non-generated objects in the web context, this is the object name of the Web Authorization Error object used by the non-generated object to handle user authentication errors. If your application only uses generated objects, leave this parameter empty.
			/// </summary>
			public const string NotAuthorizedObjectForWeb = "IntegratedSecurityNotAuthorizedWeb";

			/// <summary> When you register an application in the Security Server, you need to assign it to a particular repository, according to the way you have designed your security configuration.
			/// </summary>
			public const string RepositoryId = "IntegratedSecurityRepositoryId";

			public const string InvalidState = "InvalidState";

			/// <summary> When a GUI object is executed and it displays messages, those messages may use the regional and language setting. For example, when an error message is shown, the error messages is shown according to the language configured for the user interface.
			/// </summary>
			public const string Culture = "Language";

			/// <summary> Specifies the maximum size (in MB) of the image if big image file is to be uploaded.
			/// </summary>
			public const string LargeImageUploadSize = "LargeImageUploadSize";

			/// <summary> If your model is using field character to delimit literals, each field of this character within a literal must be escaped (duplicated). This field specifies which is the escape character to be used for those literals (for the cases when as field characters are duplicated it is not possible to distinguish which part of literal corresponde to a fiel character used as delimiter).
			///                 Usually, when the delimiter field character is ' (single cote), the escape character is the ' (same character).
			///                 
			/// </summary>
			public const string LikeEscapeCharacter = "LikeEscapeCharacter";

			/// <summary> Tells if the Knowledgebase is a linked version or not and the operations performed on it.
			/// </summary>
			public const string IsLinkedVersion = "LinkedVersion";

			/// <summary> Maximum size for uploading medium-sized images.
			/// </summary>
			public const string MediumImageUploadSize = "MediumImageUploadSize";

			public const string ModelType = "ModelType";

			/// <summary> Maximum number of significant characters that will be considered in object names. If the name is longer, it will be truncated.
			/// </summary>
			public const string SignificantObjectNameLength = "OBJNAME_LEN";

			/// <summary> Specifies the action to be performed when a session timeout condition is detected.
			///                 Actions to be performed when a Session Timeout "idle" condition is detected:
			///                 Ignore: Ignore the condition.
			///                 Warn: Display a warning (asking for reconnection).
			/// </summary>
			public const string OnSessionTimeout = "OnSessionTimeout";

			/// <summary> For DataSource databases,  preserve the upper and lower case of created tables, instead of converting them to upper case.
			/// </summary>
			public const string PreserveTableCasing = "PRESERVE_TABLE_CASING";

			/// <summary> PROMPT Image
			/// </summary>
			public const string PromptImage = "PROMPT_IMAGE";

			/// <summary> Prompt Color
			/// </summary>
			public const string PromptColor = "PromptColor";

			/// <summary> Use the environment
			/// </summary>
			public const string UseDefaultSettings = "PromptDefaults";

			/// <summary> Attributes English Font
			/// </summary>
			public const string AttributeFont = "PROP_ATT_FONT";

			/// <summary> Buttons English Font
			/// </summary>
			public const string ButtonFont = "PROP_BTN_FONT";

			/// <summary> Report Attributes and dates English Font
			/// </summary>
			public const string ReportAttributeFont = "PROP_RPT_ATT_FONT";

			/// <summary> Report Text Blocks English Font
			/// </summary>
			public const string ReportTextBlockFont = "PROP_RPT_TEXT_FONT";

			/// <summary> Texts English Font
			/// </summary>
			public const string TextBlockFont = "PROP_TEXT_FONT";

			public const string ProtectedVersion = "ProtectedVersion";

			/// <summary> Property of the object that determines if its  definition can be changed or not.
			/// </summary>
			public const string ReadOnly = "ReadOnly";

			/// <summary> Existence indicates model is in sync with teamwork server
			/// </summary>
			public const string RemoteVersion = "RemoteVersion";

			/// <summary> The remote version id. It is empty if this is not a distributed version.
			/// </summary>
			public const string RemoteVersionId = "RemoteVersionId";

			public const string ReorganizationGenerator = "ReorgEnvironment";

			/// <summary> If this parameter is configured as Yes, the master page will be shown when popup.
			/// </summary>
			public const string ShowMasterPageWhenPopUp = "SHOWMASTERPAGE_POPUP";

			/// <summary> Specifies the maximum size (in KB) of the image if small image file is to be uploaded.
			/// </summary>
			public const string SmallImageUploadSize = "SmallImageUploadSize";

			/// <summary> This object will be the main object from the Knowledge Base, it will be the first object that will be executed by the applications
			/// </summary>
			public const string StartupObject = "StartupObject";

			/// <summary> Specifies what to do when there are errors in the execution of Procedure blocks.
			/// </summary>
			public const string StopOnError = "STOP_ON_ERROR";

			/// <summary> Time zone of the storage of DateTime values in the database.
			/// </summary>
			public const string DateTimeStorageTimezone = "StorageTimeZone";

			/// <summary> The exact way the project will be integrated with the extenal wiki.
			/// </summary>
			public const string SynchronizeWithExternalWiki = "SynchronizeWiki";

			public const string TargetPath = "TargetPath";

			/// <summary> Maximum number of significant characters that will be considered in the table name of the DBMS. If the name is longer, it will be truncated.
			/// </summary>
			public const string SignificantTableNameLength = "TBLNAME_LEN";

			/// <summary> Default theme
			/// </summary>
			public const string DefaultTheme = "Theme";

			/// <summary> This is used to indicate in which exceptions the texts that are EldeRen messages are not translated dinamically at run time. Separate the messages with commas.
			/// </summary>
			public const string TranslationExceptions = "TranslationsExceptions";

			/// <summary> By default no translation is done, so the messages appear the same on all devices; if RUN TIME option is used, each time the program is executed, it determines according to the language and culture what texts should show; if STATIC option is used, EldeRen  creates a copy of the program for each language/culture combination defined in the Common -Languages area of the KB,
			/// </summary>
			public const string TranslationType = "TranslationType";

			/// <summary> Image file for the undelete button
			/// </summary>
			public const string UndeleteRowImage = "UNDELETE_ROW_IMAGE";

			/// <summary> Image file for the update button
			/// </summary>
			public const string UpdateButtonBitmap = "UPD_BUTTON";

			/// <summary> Activates support for URL exposure.
			/// </summary>
			public const string UrlAccess = "URLAccess";

			/// <summary> To encrypt the parameters passed to Web objects via URLs such as links, EldeRen can use different approaches.  Calls can be encrypted using the session state.
			/// </summary>
			public const string EncryptUrlParameters = "USE_ENCRYPTION";

			/// <summary> User interface
			/// </summary>
			public const string UserInterface = "UserInterface";

			/// <summary> Specifies how Validation Messages are to be displayed.
			///                 One at a time: For each event that the main program executes, validate all leaving attributes, from top to bottom. When the user hits a leaving attribute whose value does not pass a validation test, a message describing what is wrong is displayed immediately. Further messages are shown after the user corrects the attribute or ignores the error.
			///                 All at once: For each event that the main program executes, validate all leaving attributes, from top to bottom. After all attributes are processed, display all descriptions of possible problems encountered.
			/// </summary>
			public const string ValidationMessageDisplay = "VALIDATION_MESSAGE_DISPLAY";

			/// <summary> Specifies whether the validation message frame overlaps adjcent controls.
			/// </summary>
			public const string ValidationMessageOverlapAdjacentControls = "VALIDATION_MESSAGE_OVERLAP";

			/// <summary> Specifies the position of the validation message frame with respect to the control on which the validation error has been found.
			///                 
			///                 Valid values are top, left, bottom and right.
			/// </summary>
			public const string ValidationMessagePosition = "VALIDATION_MESSAGE_POSITION";

			/// <summary> Version number
			/// </summary>
			public const string Version = "Version";

			/// <summary> In order to launch or call a Web object, Web objects uses different approaches to provide a certain level of security. EldeRen generates objects taking into account the kind of trust you can have in the users that will be using the application.
			/// </summary>
			public const string WebSecurityLevel = "WEB_SECURITY_LEVEL";

			/// <summary> Defauls properties for a Web Form at creation time, depending on the version you are using.
			/// </summary>
			public const string WebFormDefaults = "WebFormDefaults";

			/// <summary> How NTR is used in EldeRen generated applications.
			///                 If COMPATIBLE is selected, NTR won't be used.
			/// </summary>
			public const string WebUserExperience = "WebUX";

			/// <summary> SDT property value for the web service delete operations.
			/// </summary>
			public const string Delete = "WS_Delete";

			/// <summary> This property allows specifying the SDT properties that will be considered by the EldeRen web services to modify the business component when calling to Insert and Update methods of the corresponding service.
			/// </summary>
			public const string Insert = "WS_Insert";

			/// <summary> SDT property value for the web service update operations.
			/// </summary>
			public const string Update = "WS_Update";

			/// <summary> This property allows specifying the SDT properties that will be considered by the EldeRen web services to interact with the business component when calling to Load method of the corresponding service.
			/// </summary>
			public const string Display = "WS_View";

			/// <summary>  List of  Common.Properties.MODEL.AjaxRequestsSecurity_Values  values.
			/// </summary>
			public class AjaxRequestsSecurity_Values
			{
				public const string High = "High";
				public const string Low = "Low";
				public const string Medium = "Medium";
			}

			/// <summary>  List of  Common.Properties.MODEL.AutomaticRefresh_Values  values.
			/// </summary>
			public class AutomaticRefresh_Values
			{
				public const string No = "NO";
				public const string Yes = "VARS_CHANGE";
			}

			/// <summary>  List of  Common.Properties.MODEL.GeneratePromptPrograms_Values  values.
			/// </summary>
			public class GeneratePromptPrograms_Values
			{
				public const string No = "No";
				public const string Yes = "Yes";
			}

			/// <summary>  List of  Common.Properties.MODEL.CommitOnExit_Values  values.
			/// </summary>
			public class CommitOnExit_Values
			{
				public const string No = "No";
				public const string Yes = "Yes";
			}

			/// <summary>  List of  Common.Properties.MODEL.EnableNationalLanguageSupport_Values  values.
			/// </summary>
			public class EnableNationalLanguageSupport_Values
			{
				public const string No = "No";
				public const string Yes = "Yes";
			}

			/// <summary>  List of  Common.Properties.MODEL.ReportOutput_Values  values.
			/// </summary>
			public class ReportOutput_Values
			{
				public const string AskUser = "ASK";
				public const string OnlyToFile = "FIL";
				public const string OnlyToPrinter = "PRN";
				public const string OnlyToScreen = "SCR";
			}

			/// <summary>  List of  Common.Properties.MODEL.DefaultWebFormEditor_Values  values.
			/// </summary>
			public class DefaultWebFormEditor_Values
			{
				public const int AbstractLayout = 0;
				public const int Html = 1;
			}

			/// <summary>  List of  Common.Properties.MODEL.DeleteColumnPositionInGrids_Values  values.
			/// </summary>
			public class DeleteColumnPositionInGrids_Values
			{
				public const string LeftmostColumn = "Left";
				public const string RightmostColumn = "Right";
			}

			/// <summary>  List of  Common.Properties.MODEL.DeleteColumnPositionInFreeStyleGrids_Values  values.
			/// </summary>
			public class DeleteColumnPositionInFreeStyleGrids_Values
			{
				public const string BottomLeft = "BottomLeft";
				public const string BottomRight = "BottomRight";
				public const string TopLeft = "TopLeft";
				public const string TopRight = "TopRight";
			}

			/// <summary>  List of  Common.Properties.MODEL.DeleteGridRowUi_Values  values.
			/// </summary>
			public class DeleteGridRowUi_Values
			{
				public const string AlternatingImages = "Images";
				public const string ContextMenuDelete = "Menu";
			}

			/// <summary>  List of  Common.Properties.MODEL.HtmlDocumentType_Values  values.
			/// </summary>
			public class HtmlDocumentType_Values
			{
				public const string Html401Transitional = "HTML4";
				public const string Html401Strict = "HTML4S";
				public const string Html5 = "HTML5";
				public const string DoNotSpecify = "None";
				public const string Xhtml10Transitional = "XHTML1";
			}

			/// <summary>  List of  Common.Properties.MODEL.ProtocolSpecification_Values  values.
			/// </summary>
			public class ProtocolSpecification_Values
			{
				public const string DoNotSpecify = "None";
				public const string SecureHttps = "Secure";
				public const string UseEnvironmentPropertyValue = "UMPV";
				public const string UnsecureHttp = "Unsecure";
			}

			/// <summary>  List of  Common.Properties.MODEL.EmptyAsNullBehavior_Values  values.
			/// </summary>
			public class EmptyAsNullBehavior_Values
			{
				public const string CurrentVersion = "idNB_Current";
				public const string Version80AndPriorDeprecated = "idNB_Ver8AndPrior";
			}

			/// <summary>  List of  Common.Properties.MODEL.NullsBehavior_Values  values.
			/// </summary>
			public class NullsBehavior_Values
			{
				public const string CurrentVersion = "idNB_Current";
				public const string Version80AndPriorDeprecated = "idNB_Ver8AndPrior";
			}

			/// <summary>  List of  Common.Properties.MODEL.XmlDateSerialization_Values  values.
			/// </summary>
			public class XmlDateSerialization_Values
			{
				public const string DateTime = "idXmlDateDefaultFormat";
				public const string DateTimeWithTimezone = "idXmlDateIncludeTimeZone";
				public const string DateTimeWithTimezoneAndMilliseconds = "idXmlDateIncludeTimeZoneAndMillis";
			}

			/// <summary>  List of  Common.Properties.MODEL.XmlNullSerialization_Values  values.
			/// </summary>
			public class XmlNullSerialization_Values
			{
				public const string EmptyTag = "idXmlIncludeAlways";
				public const string NilTag = "idXmlIncludeAsNil";
				public const string NoTag = "idXmlIncludeNotNull";
			}

			/// <summary>  List of  Common.Properties.MODEL.IntegratedSecurityLevel_Values  values.
			/// </summary>
			public class IntegratedSecurityLevel_Values
			{
				public const string Authorization = "SecurityHigh";
				public const string Authentication = "SecurityLow";
				public const string None = "SecurityNone";
			}

			/// <summary>  List of  Common.Properties.MODEL.OnSessionTimeout_Values  values.
			/// </summary>
			public class OnSessionTimeout_Values
			{
				public const string Ignore = "Ignore";
				public const string Warn = "Warn";
			}

			/// <summary>  List of  Common.Properties.MODEL.StopOnError_Values  values.
			/// </summary>
			public class StopOnError_Values
			{
				public const string No = "No";
				public const string Yes = "Yes";
			}

			/// <summary>  List of  Common.Properties.MODEL.TranslationType_Values  values.
			/// </summary>
			public class TranslationType_Values
			{
				public const string NoTranslation = "None";
				public const string RunTime = "RunTime";
				public const string Static = "Static";
			}

			/// <summary>  List of  Common.Properties.MODEL.UrlAccess_Values  values.
			/// </summary>
			public class UrlAccess_Values
			{
				public const string No = "No";
				public const string Yes = "Yes";
			}

			/// <summary>  List of  Common.Properties.MODEL.EncryptUrlParameters_Values  values.
			/// </summary>
			public class EncryptUrlParameters_Values
			{
				public const string No = "NO";
				public const string SessionKey = "SESSION";
				public const string SiteKey = "SITE";
				public const string UseEnvironmentPropertyValue = "UMPV";
			}

			/// <summary>  List of  Common.Properties.MODEL.ValidationMessageDisplay_Values  values.
			/// </summary>
			public class ValidationMessageDisplay_Values
			{
				public const string AllAtOnce = "all";
				public const string OneAtATime = "one";
			}

			/// <summary>  List of  Common.Properties.MODEL.ValidationMessageOverlapAdjacentControls_Values  values.
			/// </summary>
			public class ValidationMessageOverlapAdjacentControls_Values
			{
				public const string No = "No";
				public const string Yes = "Yes";
			}

			/// <summary>  List of  Common.Properties.MODEL.ValidationMessagePosition_Values  values.
			/// </summary>
			public class ValidationMessagePosition_Values
			{
				public const string Bottom = "bottom";
				public const string Left = "left";
				public const string Right = "right";
				public const string Top = "top";
			}

			/// <summary>  List of  Common.Properties.MODEL.WebSecurityLevel_Values  values.
			/// </summary>
			public class WebSecurityLevel_Values
			{
				public const string High = "High";
				public const string Medium = "Medium";
				public const string UseEnvironmentPropertyValue = "UMPV";
			}

			/// <summary>  List of  Common.Properties.MODEL.WebFormDefaults_Values  values.
			/// </summary>
			public class WebFormDefaults_Values
			{
				public const int ResponsiveWebDesign = 0;
				public const int PreviousVersionsCompatible = 1;
			}

			/// <summary>  List of  Common.Properties.MODEL.WebUserExperience_Values  values.
			/// </summary>
			public class WebUserExperience_Values
			{
				public const string PreviousVersionsCompatible = "COMPATIBLE";
				public const string Smooth = "SMOOTH";
			}

			/// <summary>  list of AjaxRequestsSecurity values to be used when listing or setting  as enum.
			/// </summary>
			public enum AjaxRequestsSecurity_Enum
			{
				[EnumerationValueAttribute("High")]
				High = 0,
				[EnumerationValueAttribute("Low")]
				Low = 1,
				[EnumerationValueAttribute("Medium")]
				Medium = 2,
			}

			/// <summary>  list of AutomaticRefresh values to be used when listing or setting  as enum.
			/// </summary>
			public enum AutomaticRefresh_Enum
			{
				[EnumerationValueAttribute("NO")]
				No = 0,
				[EnumerationValueAttribute("VARS_CHANGE")]
				Yes = 1,
			}

			/// <summary>  list of CommitOnExit values to be used when listing or setting  as enum.
			/// </summary>
			public enum CommitOnExit_Enum
			{
				[EnumerationValueAttribute("No")]
				No = 0,
				[EnumerationValueAttribute("Yes")]
				Yes = 1,
			}

			/// <summary>  list of DefaultWebFormEditor values to be used when listing or setting  as enum.
			/// </summary>
			public enum DefaultWebFormEditor_Enum
			{
				[EnumerationValueAttribute(0)]
				AbstractLayout = 0,
				[EnumerationValueAttribute(1)]
				Html = 1,
			}

			/// <summary>  list of DeleteColumnPositionInFreeStyleGrids values to be used when listing or setting  as enum.
			/// </summary>
			public enum DeleteColumnPositionInFreeStyleGrids_Enum
			{
				[EnumerationValueAttribute("BottomLeft")]
				BottomLeft = 0,
				[EnumerationValueAttribute("BottomRight")]
				BottomRight = 1,
				[EnumerationValueAttribute("TopLeft")]
				TopLeft = 2,
				[EnumerationValueAttribute("TopRight")]
				TopRight = 3,
			}

			/// <summary>  list of DeleteColumnPositionInGrids values to be used when listing or setting  as enum.
			/// </summary>
			public enum DeleteColumnPositionInGrids_Enum
			{
				[EnumerationValueAttribute("Left")]
				LeftmostColumn = 0,
				[EnumerationValueAttribute("Right")]
				RightmostColumn = 1,
			}

			/// <summary>  list of DeleteGridRowUi values to be used when listing or setting  as enum.
			/// </summary>
			public enum DeleteGridRowUi_Enum
			{
				[EnumerationValueAttribute("Images")]
				AlternatingImages = 0,
				[EnumerationValueAttribute("Menu")]
				ContextMenuDelete = 1,
			}

			/// <summary>  list of EmptyAsNullBehavior values to be used when listing or setting  as enum.
			/// </summary>
			public enum EmptyAsNullBehavior_Enum
			{
				[EnumerationValueAttribute("idNB_Current")]
				CurrentVersion = 0,
				[EnumerationValueAttribute("idNB_Ver8AndPrior")]
				Version80AndPriorDeprecated = 1,
			}
		}
	}
}
