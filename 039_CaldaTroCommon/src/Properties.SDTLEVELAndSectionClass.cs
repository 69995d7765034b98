/*
 * Holds the fixed key and value strings for the design properties of an SDTITEM, an SDTLEVEL and a
 * section class theme style. Keys are public const string fields. A key whose choices form a
 * closed set gets a nested _Values class of const strings, an _Enum whose members carry each
 * stored string or number through Jalnora.Common.EnumerationValue, or both. Nothing here holds
 * state or runs logic, so no call order applies. What must hold is that strings written under a
 * key match those read back, and since C# copies const values into callers at compile time,
 * callers need a rebuild after any change.
 */
namespace CaldaTro.Common
{
	public partial class Properties
	{
		public partial class SDTITEM
		{
			/// <summary>
			/// Each member's attribute holds its stored form, a "DT_" string. The member's own
			/// integer is only its position: Audio is 0 and Video is 11. Inserting or reordering
			/// members shifts those integers but leaves the attribute strings alone, so anything
			/// kept as the number rather than the string would read back as a different member.
			/// </summary>
			public enum InternalDataTypeString_Enum
			{
				[Jalnora.Common.EnumerationValue("DT_AUDIO")]
				Audio,
				[Jalnora.Common.EnumerationValue("DT_BITMAP")]
				Bitmap,
				[Jalnora.Common.EnumerationValue("DT_BLOB")]
				Blob,
				[Jalnora.Common.EnumerationValue("DT_CHARACTER")]
				Character,
				[Jalnora.Common.EnumerationValue("DT_DATE")]
				Date,
				[Jalnora.Common.EnumerationValue("DT_DATETIME")]
				DateTime,
				[Jalnora.Common.EnumerationValue("DT_GUID")]
				Guid,
				[Jalnora.Common.EnumerationValue("DT_LONGVARCHAR")]
				LongVarchar,
				[Jalnora.Common.EnumerationValue("DT_NUMERIC")]
				Numeric,
				[Jalnora.Common.EnumerationValue("DT_OBJECT")]
				Object,
				[Jalnora.Common.EnumerationValue("DT_VARCHAR")]
				VarChar,
				[Jalnora.Common.EnumerationValue("DT_VIDEO")]
				Video,
			}
			/// <summary>
			/// The stored strings share one prefix and differ only in the suffix. The member names
			/// spell out what the suffix abbreviates, so BlankWhenZero is the member for
			/// "idNUMNUMBERS_BZERO".
			/// </summary>
			public enum LeftFill_Enum
			{
				[Jalnora.Common.EnumerationValue("idNUMNUMBERS_BLANK")]
				Blank,
				[Jalnora.Common.EnumerationValue("idNUMNUMBERS_BZERO")]
				BlankWhenZero,
				[Jalnora.Common.EnumerationValue("idNUMNUMBERS_ZERO")]
				Zero,
			}
			/// <summary>
			/// Members are ordered alphabetically by their stored string, not by size. The
			/// resulting positions are ActualSize 0, Large 1, Medium 2 and Small 3. Comparing two
			/// members with &lt; or &gt; therefore says nothing about which size is bigger, so
			/// compare by member instead.
			/// </summary>
			public enum MaximumUploadSize_Enum
			{
				[Jalnora.Common.EnumerationValue("actual")]
				ActualSize,
				[Jalnora.Common.EnumerationValue("large")]
				Large,
				[Jalnora.Common.EnumerationValue("medium")]
				Medium,
				[Jalnora.Common.EnumerationValue("small")]
				Small,
			}
			/// <summary>
			/// Holds the same four strings, in the same order, as SDTLEVEL.ObjectType_Enum and
			/// SDTLEVEL.ObjectType_Values further down. Changing a string here without changing
			/// those as well would make the three disagree on what a stored object type means.
			/// </summary>
			public enum ObjectType_Enum
			{
				[Jalnora.Common.EnumerationValue("id_OTYPE_ATT")]
				Attribute,
				[Jalnora.Common.EnumerationValue("id_OTYPE_DOM")]
				Domain,
				[Jalnora.Common.EnumerationValue("id_OTYPE_SDT")]
				Sdtitem,
				[Jalnora.Common.EnumerationValue("id_OTYPE_VAR")]
				Variable,
			}
			/// <summary>
			/// Unlike most enums in this file, the attribute holds an integer rather than a string.
			/// Here those integers, 0 and 1, equal the members' positions, so a member and its
			/// stored number coincide only while this order is kept.
			/// </summary>
			public enum RadioDirection_Enum
			{
				[Jalnora.Common.EnumerationValue(0)]
				Horizontal,
				[Jalnora.Common.EnumerationValue(1)]
				Vertical,
			}
			/// <summary>
			/// The stored integers 0, 1 and 2 match the member positions. Adding a member anywhere
			/// but the end would shift the positions, after which they no longer equal the
			/// attribute values, even though the attribute values themselves stay the same.
			/// </summary>
			public enum Suggest_Enum
			{
				[Jalnora.Common.EnumerationValue(0)]
				No,
				[Jalnora.Common.EnumerationValue(1)]
				OnRequest,
				[Jalnora.Common.EnumerationValue(2)]
				Incremental,
			}
			/// <summary>
			/// The three stored strings build on one another by name, each adding one more part to
			/// the XML date text. The member names mirror that progression: DateTime, then with
			/// timezone, then with timezone and milliseconds.
			/// </summary>
			public enum XmlDateSerialization_Enum
			{
				[Jalnora.Common.EnumerationValue("idXmlDateDefaultFormat")]
				DateTime,
				[Jalnora.Common.EnumerationValue("idXmlDateIncludeTimeZone")]
				DateTimeWithTimezone,
				[Jalnora.Common.EnumerationValue("idXmlDateIncludeTimeZoneAndMillis")]
				DateTimeWithTimezoneAndMilliseconds,
			}
			/// <summary>
			/// Repeats SDTLEVEL.XmlNullSerialization_Enum and SDTLEVEL.XmlNullSerialization_Values
			/// exactly. All three must carry the same strings for an SDTITEM and an SDTLEVEL to
			/// store this choice the same way.
			/// </summary>
			public enum XmlNullSerialization_Enum
			{
				[Jalnora.Common.EnumerationValue("idXmlIncludeAlways")]
				EmptyTag,
				[Jalnora.Common.EnumerationValue("idXmlIncludeAsNil")]
				NilTag,
				[Jalnora.Common.EnumerationValue("idXmlIncludeNotNull")]
				NoTag,
			}
			/// <summary>
			/// Most stored strings equal their member names, but not all: the member Cdata is
			/// stored as "CData". Calling ToString() on Cdata yields "Cdata", so that text cannot
			/// stand in for the attribute value. Take the string from the attribute instead.
			/// </summary>
			public enum XmlType_Enum
			{
				[Jalnora.Common.EnumerationValue("Attribute")]
				Attribute,
				[Jalnora.Common.EnumerationValue("CData")]
				Cdata,
				[Jalnora.Common.EnumerationValue("Element")]
				Element,
				[Jalnora.Common.EnumerationValue("Value")]
				Value,
			}
		}
		/// <summary>
		/// Collects the property keys of an SDTLEVEL, plus the allowed values for three of them.
		/// Not being partial, the class is complete as shown.
		/// </summary>
		public class SDTLEVEL
		{
			/// <summary>
			/// Field names and stored keys often differ in style. Collection maps to
			/// "AttCollection", Description and Name map to themselves, and most others take an
			/// "id" prefix. Always look up a property by the string, not by a guess from the field
			/// name.
			/// </summary>
			public const string Collection = "AttCollection";
			public const string Description = "Description";
			public const string CollectionItemName = "idCollectionItemName";
			public const string JsonName = "idJsonName";
			/// <summary>
			/// The stored key, "idWRAPPEDCOLLECTION", names only one of the two choices. Its
			/// allowed values are the two strings in CollectionSerialization_Values and
			/// CollectionSerialization_Enum below, Sequence and Wrapped.
			/// </summary>
			public const string CollectionSerialization = "idWRAPPEDCOLLECTION";
			/// <summary>
			/// The key "idXmlInclude" takes one of the three strings in
			/// XmlNullSerialization_Values. Those same strings also serve
			/// SDTITEM.XmlNullSerialization_Enum.
			/// </summary>
			public const string XmlNullSerialization = "idXmlInclude";
			public const string XmlName = "idXmlName";
			public const string XmlNamespace = "idXmlNamespace";
			public const string Name = "Name";
			/// <summary>
			/// The value stored under this key is one of the ObjectType_Values strings. Those are
			/// the same strings that SDTITEM.ObjectType_Enum uses.
			/// </summary>
			public const string ObjectType = "OBJ_TYPE";

			/// <summary>
			/// The class holds only constants, which are reached through the type name. An instance
			/// carries no data.
			/// </summary>
			public SDTLEVEL() {}

			/// <summary>
			/// Gives the collection choices as plain const strings, for code that compares or
			/// writes raw text. CollectionSerialization_Enum carries the same two strings in the
			/// same order, so a change made in one must be made in the other.
			/// </summary>
			public class CollectionSerialization_Values
			{
				public const string Sequence = "idXmlCollectionSequence";
				public const string Wrapped = "idXmlCollectionWrapped";
				public CollectionSerialization_Values(){}
			}
			/// <summary>
			/// Holds the same strings as the XmlNullSerialization_Enum members EmptyTag, NilTag and
			/// NoTag, in that order.
			/// </summary>
			public class XmlNullSerialization_Values
			{
				public const string EmptyTag = "idXmlIncludeAlways";
				public const string NilTag = "idXmlIncludeAsNil";
				public const string NoTag = "idXmlIncludeNotNull";
				public XmlNullSerialization_Values(){}
			}
			/// <summary>
			/// Mirrors ObjectType_Enum string for string, giving the value as text instead of as an
			/// enum member.
			/// </summary>
			public class ObjectType_Values
			{
				public const string Attribute = "id_OTYPE_ATT";
				public const string Domain = "id_OTYPE_DOM";
				public const string Sdtitem = "id_OTYPE_SDT";
				public const string Variable = "id_OTYPE_VAR";
				public ObjectType_Values(){}
			}
			/// <summary>
			/// Sequence is position 0 and Wrapped is position 1, following the alphabetical order
			/// of their stored strings.
			/// </summary>
			public enum CollectionSerialization_Enum
			{
				[Jalnora.Common.EnumerationValue("idXmlCollectionSequence")]
				Sequence,
				[Jalnora.Common.EnumerationValue("idXmlCollectionWrapped")]
				Wrapped,
			}
			/// <summary>
			/// Identical to SDTITEM.ObjectType_Enum. The two are separate types, though, so a value
			/// of one cannot be assigned to the other without a cast or a conversion through the
			/// stored string.
			/// </summary>
			public enum ObjectType_Enum
			{
				[Jalnora.Common.EnumerationValue("id_OTYPE_ATT")]
				Attribute,
				[Jalnora.Common.EnumerationValue("id_OTYPE_DOM")]
				Domain,
				[Jalnora.Common.EnumerationValue("id_OTYPE_SDT")]
				Sdtitem,
				[Jalnora.Common.EnumerationValue("id_OTYPE_VAR")]
				Variable,
			}
			/// <summary>
			/// As with ObjectType_Enum, this duplicates the SDTITEM enum of the same name as a
			/// separate type that shares the same strings.
			/// </summary>
			public enum XmlNullSerialization_Enum
			{
				[Jalnora.Common.EnumerationValue("idXmlIncludeAlways")]
				EmptyTag,
				[Jalnora.Common.EnumerationValue("idXmlIncludeAsNil")]
				NilTag,
				[Jalnora.Common.EnumerationValue("idXmlIncludeNotNull")]
				NoTag,
			}
		}
		public partial class SectionClassThemeStyle
		{
			/// <summary>
			/// Theme style keys mostly take a CSS property name with its hyphens turned into
			/// underscores, as "background_color" does for background-color. This one keeps the
			/// same pattern for a name that starts with a hyphen, and so begins with an underscore.
			/// </summary>
			public const string MozBoxSizing = "_moz_box_sizing";
			public const string BackgroundAttachment = "background_attachment";
			public const string BackgroundColor = "background_color";
			public const string BackgroundImage = "background_image";
			public const string BackgroundPosition = "background_position";
			public const string BackgroundRepeat = "background_repeat";
			public const string Blur = "blur";
			public const string BorderBottom = "border_bottom";
			public const string BorderBottomColor = "border_bottom_color";
			/// <summary>
			/// The field name drops the "Border" prefix that the stored key keeps. The same holds
			/// for BottomRightRadius, TopLeftRadius and TopRightRadius.
			/// </summary>
			public const string BottomLeftRadius = "border_bottom_left_radius";
			public const string BottomRightRadius = "border_bottom_right_radius";
			public const string BorderColor = "border_color";
			public const string BorderLeft = "border_left";
			public const string BorderLeftColor = "border_left_color";
			public const string BorderRadius = "border_radius";
			public const string BorderRight = "border_right";
			public const string BorderRightColor = "border_right_color";
			public const string BorderStyle = "border_style";
			public const string BorderTop = "border_top";
			public const string BorderTopColor = "border_top_color";
			public const string TopLeftRadius = "border_top_left_radius";
			public const string TopRightRadius = "border_top_right_radius";
			public const string BorderWidth = "border_width";
			public const string Bottom = "bottom";
			public const string BoxShadow = "box_shadow";
			public const string BoxSizing = "box_sizing";
			public const string Boxblur = "boxblur";
			/// <summary>
			/// This key belongs to the box shadow group alongside Inset, Spread and Boxblur. The
			/// plain "color" key is the field Forecolor, so Color does not refer to text colour.
			/// </summary>
			public const string Color = "boxshadow_color";
			public const string Inset = "boxshadow_inset";
			public const string Spread = "boxspread";
			public const string Clear = "clear";
			/// <summary>
			/// The field is named Forecolor while its key is "color", the reverse of what the names
			/// suggest. Do not swap this with Color above.
			/// </summary>
			public const string Forecolor = "color";
			public const string Cursor = "cursor";
			/// <summary>
			/// Unlike the underscore keys around it, this key is written in camel case.
			/// </summary>
			public const string CustomProperties = "customCssProperties";
			public const string Display = "display";
			public const string Float = "float";
			public const string Font = "font";
			public const string FontFamily = "font_family";
			public const string FontSize = "font_size";
			public const string FontStyle = "font_style";
			public const string FontVariant = "font_variant";
			public const string FontWeight = "font_weight";
			/// <summary>
			/// Two distinct keys with similar names. "h_boxshadow" (Horizontal) pairs with
			/// "v_boxshadow" (Vertical), and "h_shadow" (HorizontalShadow) pairs with "v_shadow"
			/// (VerticalShadow). Mixing them up reads or writes the wrong offset.
			/// </summary>
			public const string Horizontal = "h_boxshadow";
			public const string HorizontalShadow = "h_shadow";
			public const string Height = "height";
			public const string ImeMode = "ime_mode";
			public const string Left = "left";
			public const string LetterSpacing = "letter_spacing";
			public const string ListStyleImage = "list_style_image";
			public const string ListStylePosition = "list_style_position";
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
			/// The key keeps Pascal case and does not follow the underscore pattern used by the CSS
			/// keys.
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
			/// These four keys share a "ThemeStyle" prefix, which sets them apart from the CSS
			/// keys. The field names drop that prefix, so Name here stores under "ThemeStyleName".
			/// </summary>
			public const string CanRename = "ThemeStyleCanRename";
			public const string Description = "ThemeStyleDescription";
			public const string ExternalClass = "ThemeStyleExternalClass";
			public const string Name = "ThemeStyleName";
			public const string Top = "top";
			public const string Vertical = "v_boxshadow";
			public const string VerticalShadow = "v_shadow";
			public const string VerticalAlign = "vertical_align";
			public const string Visibility = "visibility";
			public const string WhiteSpace = "white_space";
			public const string Width = "width";
			public const string WordSpacing = "word_spacing";
			public const string ZIndex = "z_index";
			/// <summary>
			/// The class holds only constants, so an instance holds no values.
			/// </summary>
			public SectionClassThemeStyle(){}
			/// <summary>
			/// In every _Values class of this theme style, the first constant is Null, mapped to
			/// "". The remaining constants are CSS keyword values written with their hyphens
			/// intact.
			/// </summary>
			public class MozBoxSizing_Values
			{
				public const string Null = "";
				public const string BorderBox = "border-box";
				public const string ContentBox = "content-box";
				public const string PaddingBox = "padding-box";
				public MozBoxSizing_Values(){}
			}
			public class BackgroundAttachment_Values
			{
				public const string Null = "";
				public const string Fixed = "fixed";
				public const string Scroll = "scroll";
				public BackgroundAttachment_Values(){}
			}
			public class BackgroundRepeat_Values
			{
				public const string Null = "";
				public const string NoRepeat = "no-repeat";
				public const string Repeat = "repeat";
				public const string RepeatX = "repeat-x";
				public const string RepeatY = "repeat-y";
				public BackgroundRepeat_Values(){}
			}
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
				public BorderStyle_Values(){}
			}
			/// <summary>
			/// Differs from MozBoxSizing_Values in its last choice: "inherit" here, "padding-box"
			/// there. Values valid for one key are therefore not all valid for the other.
			/// </summary>
			public class BoxSizing_Values
			{
				public const string Null = "";
				public const string BorderBox = "border-box";
				public const string ContentBox = "content-box";
				public const string Inherit = "inherit";
				public BoxSizing_Values(){}
			}
			/// <summary>
			/// Holds a single keyword besides Null. Values for the "boxshadow_inset" key are
			/// limited to these two strings.
			/// </summary>
			public class Inset_Values
			{
				public const string Null = "";
				public const string Inset = "inset";
				public Inset_Values(){}
			}
			public class Clear_Values
			{
				public const string Null = "";
				public const string Both = "both";
				public const string Left = "left";
				public const string None = "none";
				public const string Right = "right";
				public Clear_Values(){}
			}
			/// <summary>
			/// Keeps the hyphenated CSS cursor keywords exactly as written. Cursor_Enum below
			/// carries the same strings in the same order.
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
				public Cursor_Values(){}
			}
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
				public Display_Values(){}
			}
			public class Float_Values
			{
				public const string Null = "";
				public const string Left = "left";
				public const string None = "none";
				public const string Right = "right";
				public Float_Values(){}
			}
			public class FontStyle_Values
			{
				public const string Null = "";
				public const string Italic = "italic";
				public const string Normal = "normal";
				public const string Oblique = "oblique";
				public FontStyle_Values(){}
			}
			public class FontVariant_Values
			{
				public const string Null = "";
				public const string Normal = "normal";
				public const string SmallCaps = "small-caps";
				public FontVariant_Values(){}
			}
			/// <summary>
			/// Numeric weights are stored as strings. The field names take a V_ prefix because a C#
			/// identifier cannot begin with a digit.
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
				public FontWeight_Values(){}
			}
			public class ImeMode_Values
			{
				public const string Null = "";
				public const string Active = "active";
				public const string Auto = "auto";
				public const string Disabled = "disabled";
				public const string Inactive = "inactive";
				public ImeMode_Values(){}
			}
			public class ListStylePosition_Values
			{
				public const string Null = "";
				public const string Inside = "inside";
				public const string Outside = "outside";
				public ListStylePosition_Values(){}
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
				public ListStyleType_Values(){}
			}
			public class Overflow_Values
			{
				public const string Null = "";
				public const string Auto = "auto";
				public const string Hidden = "hidden";
				public const string Scroll = "scroll";
				public const string Visible = "visible";
				public Overflow_Values(){}
			}
			public class Position_Values
			{
				public const string Null = "";
				public const string Absolute = "absolute";
				public const string Fixed = "fixed";
				public const string Inherit = "inherit";
				public const string Relative = "relative";
				public const string Static = "static";
				public Position_Values(){}
			}
			public class TextAlign_Values
			{
				public const string Null = "";
				public const string Center = "center";
				public const string Justify = "justify";
				public const string Left = "left";
				public const string Right = "right";
				public TextAlign_Values(){}
			}
			public class TextDecoration_Values
			{
				public const string Null = "";
				public const string Blink = "blink";
				public const string LineThrough = "line-through";
				public const string None = "none";
				public const string Overline = "overline";
				public const string Underline = "underline";
				public TextDecoration_Values(){}
			}
			public class TextOverflow_Values
			{
				public const string Null = "";
				public const string Clip = "clip";
				public const string Ellipsis = "ellipsis";
				public TextOverflow_Values(){}
			}
			public class TextTransform_Values
			{
				public const string Null = "";
				public const string Capitalize = "capitalize";
				public const string Lowercase = "lowercase";
				public const string None = "none";
				public const string Uppercase = "uppercase";
				public TextTransform_Values(){}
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
				public VerticalAlign_Values(){}
			}
			public class Visibility_Values
			{
				public const string Null = "";
				public const string Collapse = "collapse";
				public const string Hidden = "hidden";
				public const string Inherit = "inherit";
				public const string Visible = "visible";
				public Visibility_Values(){}
			}
			public class WhiteSpace_Values
			{
				public const string Null = "";
				public const string Normal = "normal";
				public const string Nowrap = "nowrap";
				public const string Pre = "pre";
				public WhiteSpace_Values(){}
			}
			/// <summary>
			/// Each enum below repeats the strings of the _Values class with the same prefix.
			/// Because Null is the first member, it sits at position 0, which also makes it what
			/// default(T) and an unassigned enum field hold.
			/// </summary>
			public enum BackgroundAttachment_Enum
			{
				[Jalnora.Common.EnumerationValue("")]
				Null,
				[Jalnora.Common.EnumerationValue("fixed")]
				Fixed,
				[Jalnora.Common.EnumerationValue("scroll")]
				Scroll,
			}
			public enum BackgroundRepeat_Enum
			{
				[Jalnora.Common.EnumerationValue("")]
				Null,
				[Jalnora.Common.EnumerationValue("no-repeat")]
				NoRepeat,
				[Jalnora.Common.EnumerationValue("repeat")]
				Repeat,
				[Jalnora.Common.EnumerationValue("repeat-x")]
				RepeatX,
				[Jalnora.Common.EnumerationValue("repeat-y")]
				RepeatY,
			}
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
				[Jalnora.Common.EnumerationValue("groove")]
				Groove,
				[Jalnora.Common.EnumerationValue("inset")]
				Inset,
				[Jalnora.Common.EnumerationValue("none")]
				None,
				[Jalnora.Common.EnumerationValue("outset")]
				Outset,
				[Jalnora.Common.EnumerationValue("ridge")]
				Ridge,
				[Jalnora.Common.EnumerationValue("solid")]
				Solid,
			}
			/// <summary>
			/// Like BoxSizing_Values, this ends with Inherit, while MozBoxSizing_Enum ends with
			/// PaddingBox. The two enums share their first three stored strings but are not
			/// interchangeable.
			/// </summary>
			public enum BoxSizing_Enum
			{
				[Jalnora.Common.EnumerationValue("")]
				Null,
				[Jalnora.Common.EnumerationValue("border-box")]
				BorderBox,
				[Jalnora.Common.EnumerationValue("content-box")]
				ContentBox,
				[Jalnora.Common.EnumerationValue("inherit")]
				Inherit,
			}
			public enum Clear_Enum
			{
				[Jalnora.Common.EnumerationValue("")]
				Null,
				[Jalnora.Common.EnumerationValue("both")]
				Both,
				[Jalnora.Common.EnumerationValue("left")]
				Left,
				[Jalnora.Common.EnumerationValue("none")]
				None,
				[Jalnora.Common.EnumerationValue("right")]
				Right,
			}
			/// <summary>
			/// Follows Cursor_Values member for member, so a position here matches the order of the
			/// constants there.
			/// </summary>
			public enum Cursor_Enum
			{
				[Jalnora.Common.EnumerationValue("")]
				Null,
				[Jalnora.Common.EnumerationValue("alias")]
				Alias,
				[Jalnora.Common.EnumerationValue("all-scroll")]
				AllScroll,
				[Jalnora.Common.EnumerationValue("auto")]
				Auto,
				[Jalnora.Common.EnumerationValue("cell")]
				Cell,
				[Jalnora.Common.EnumerationValue("col-resize")]
				ColResize,
				[Jalnora.Common.EnumerationValue("context-menu")]
				ContextMenu,
				[Jalnora.Common.EnumerationValue("copy")]
				Copy,
				[Jalnora.Common.EnumerationValue("crosshair")]
				Crosshair,
				[Jalnora.Common.EnumerationValue("default")]
				Default,
				[Jalnora.Common.EnumerationValue("e-resize")]
				EResize,
				[Jalnora.Common.EnumerationValue("ew-resize")]
				EwResize,
				[Jalnora.Common.EnumerationValue("hand")]
				Hand,
				[Jalnora.Common.EnumerationValue("help")]
				Help,
				[Jalnora.Common.EnumerationValue("move")]
				Move,
				[Jalnora.Common.EnumerationValue("ne-resize")]
				NeResize,
				[Jalnora.Common.EnumerationValue("nesw-resize")]
				NeswResize,
				[Jalnora.Common.EnumerationValue("no-drop")]
				NoDrop,
				[Jalnora.Common.EnumerationValue("none")]
				None,
				[Jalnora.Common.EnumerationValue("not-allowed")]
				NotAllowed,
				[Jalnora.Common.EnumerationValue("n-resize")]
				NResize,
				[Jalnora.Common.EnumerationValue("ns-resize")]
				NsResize,
				[Jalnora.Common.EnumerationValue("nw-resize")]
				NwResize,
				[Jalnora.Common.EnumerationValue("nwse-resize")]
				NwseResize,
				[Jalnora.Common.EnumerationValue("pointer")]
				Pointer,
				[Jalnora.Common.EnumerationValue("progress")]
				Progress,
				[Jalnora.Common.EnumerationValue("row-resize")]
				RowResize,
				[Jalnora.Common.EnumerationValue("se-resize")]
				SeResize,
				[Jalnora.Common.EnumerationValue("s-resize")]
				SResize,
				[Jalnora.Common.EnumerationValue("sw-resize")]
				SwResize,
				[Jalnora.Common.EnumerationValue("text")]
				Text,
				[Jalnora.Common.EnumerationValue("vertical-text")]
				VerticalText,
				[Jalnora.Common.EnumerationValue("wait")]
				Wait,
				[Jalnora.Common.EnumerationValue("w-resize")]
				WResize,
			}
			public enum Display_Enum
			{
				[Jalnora.Common.EnumerationValue("")]
				Null,
				[Jalnora.Common.EnumerationValue("block")]
				Block,
				[Jalnora.Common.EnumerationValue("inherit")]
				Inherit,
				[Jalnora.Common.EnumerationValue("inline")]
				Inline,
				[Jalnora.Common.EnumerationValue("inline-block")]
				InlineBlock,
				[Jalnora.Common.EnumerationValue("inline-table")]
				InlineTable,
				[Jalnora.Common.EnumerationValue("list-item")]
				ListItem,
				[Jalnora.Common.EnumerationValue("none")]
				None,
				[Jalnora.Common.EnumerationValue("run-in")]
				RunIn,
				[Jalnora.Common.EnumerationValue("table")]
				Table,
				[Jalnora.Common.EnumerationValue("table-caption")]
				TableCaption,
				[Jalnora.Common.EnumerationValue("table-cell")]
				TableCell,
				[Jalnora.Common.EnumerationValue("table-column")]
				TableColumn,
				[Jalnora.Common.EnumerationValue("table-column-group")]
				TableColumnGroup,
				[Jalnora.Common.EnumerationValue("table-footer-group")]
				TableFooterGroup,
				[Jalnora.Common.EnumerationValue("table-header-group")]
				TableHeaderGroup,
				[Jalnora.Common.EnumerationValue("table-row")]
				TableRow,
				[Jalnora.Common.EnumerationValue("table-row-group")]
				TableRowGroup,
			}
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
			/// Position order is not weight order. Null is 0, V_100 through V_900 are 1 through 9,
			/// Bold is 10, Bolder 11, Lighter 12 and Normal 13. Comparing positions therefore puts
			/// Normal above Bold, so compare stored values rather than positions.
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
			/// With only Null and Inset, an unset field of this type holds Null, whose stored
			/// string is "".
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
			/// Carries the same four strings as MozBoxSizing_Values, including "padding-box", which
			/// BoxSizing_Enum lacks.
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
		}
	}
}
