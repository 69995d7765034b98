/*
 * Defines the fixed set of property values for attributes and for attribute-class theme styles, as
 * nested enums and constant classes inside the partial Properties class. Each enum member carries
 * an EnumerationValue attribute with the value that stands for it. That value is a string in some
 * enums and an integer in others, so a member's own integer and its stored value need not agree.
 * Most enums have a sibling _Values class that repeats the same stored values as constants, and
 * some _Values classes have no enum at all, so a changed value has to be edited in both places.
 * The AttributeClassThemeStyle part adds string keys for style properties, then the keyword values
 * allowed for several of them.
 */
namespace CaldaTro.Common
{
	public partial class Properties
	{
		#region ENUM OF COMMON PROPERTIES

		public partial class ATT
		{
			/// <summary>
			/// The stored strings do not all spell the member names: FirstLetterOfEachWord is
			/// stored as EachWord. Enum.Parse on stored text therefore fails for that member, so
			/// conversion has to go through the attribute.
			/// </summary>
			public enum AutoCapitalization_Enum
			{
				[Jalnora.Common.EnumerationValue("EachWord")]
				FirstLetterOfEachWord,
				[Jalnora.Common.EnumerationValue("FirstWord")]
				FirstWord,
				[Jalnora.Common.EnumerationValue("None")]
				None,
			}

			/// <summary>
			/// V_1x has the implicit integer 0 and V_2x has 1, while their stored values are "1"
			/// and "2". A cast to int therefore does not give the scale factor.
			/// UseEnvironmentPropertyValue is stored as non-numeric text, so the stored string
			/// cannot always be parsed as a number either.
			/// </summary>
			public enum AutomaticWidthScaleFactor_Enum
			{
				[Jalnora.Common.EnumerationValue("1")]
				V_1x,
				[Jalnora.Common.EnumerationValue("2")]
				V_2x,
				[Jalnora.Common.EnumerationValue("UMPV")]
				UseEnvironmentPropertyValue,
			}
			/// <summary>
			/// Case_Values below repeats both stored strings as constants. Changing a string here
			/// without changing it there makes the two disagree.
			/// </summary>
			public enum Case_Enum
			{
				[Jalnora.Common.EnumerationValue("idCHARCASE_NONE")]
				None,
				[Jalnora.Common.EnumerationValue("idCHARCASE_UPPER")]
				Upper,
			}
			/// <summary>
			/// The stored integers 0 to 4 equal the implicit member values, so a cast and the
			/// attribute give the same number. Inserting a member anywhere but the end would shift
			/// the implicit values and break that match.
			/// </summary>
			public enum Casing_Enum
			{
				[Jalnora.Common.EnumerationValue(0)]
				Default,
				[Jalnora.Common.EnumerationValue(1)]
				LowerCase,
				[Jalnora.Common.EnumerationValue(2)]
				UpperCase,
				[Jalnora.Common.EnumerationValue(3)]
				ProperCase,
				[Jalnora.Common.EnumerationValue(4)]
				SentenceCase,
			}
			/// <summary>
			/// Each member sets an explicit integer equal to its stored value, so the cast and the
			/// attribute agree even across the gaps. Nothing uses 5, and Image jumps to 20. A new
			/// member needs a number not already used and the same number in its attribute.
			/// </summary>
			public enum ControlType_Enum
			{
				[Jalnora.Common.EnumerationValue(0)]
				ComboBox = 0,
				[Jalnora.Common.EnumerationValue(1)]
				RadioButton = 1,
				[Jalnora.Common.EnumerationValue(2)]
				Edit = 2,
				[Jalnora.Common.EnumerationValue(3)]
				CheckBox = 3,
				[Jalnora.Common.EnumerationValue(4)]
				DynamicComboBox = 4,
				[Jalnora.Common.EnumerationValue(6)]
				ListBox = 6,
				[Jalnora.Common.EnumerationValue(7)]
				DynamicListBox = 7,
				[Jalnora.Common.EnumerationValue(20)]
				Image = 20,
			}
			/// <summary>
			/// Each stored string equals its member name, so here parsing by name and reading the
			/// attribute give the same member.
			/// </summary>
			public enum DataSourceFrom_Enum
			{
				[Jalnora.Common.EnumerationValue("Attributes")]
				Attributes,
				[Jalnora.Common.EnumerationValue("DataProvider")]
				DataProvider,
				[Jalnora.Common.EnumerationValue("Values")]
				Values,
			}
			/// <summary>
			/// Members follow the alphabetical order of their stored strings, not their meaning.
			/// The long year form is 0, None is 1 and the short year form is 2. Code that keeps the
			/// integer instead of the string depends on this order, and DateFormat_Values repeats
			/// the strings.
			/// </summary>
			public enum DateFormat_Enum
			{
				[Jalnora.Common.EnumerationValue("idDATEFORMAT_LONG")]
				YearWithFourDigits99999999,
				[Jalnora.Common.EnumerationValue("idDATEFORMAT_NONE")]
				None,
				[Jalnora.Common.EnumerationValue("idDATEFORMAT_SHORT")]
				YearWithTwoDigits999999,
			}
			/// <summary>
			/// Stored values are digit strings equal to each member's implicit integer. Scalar is
			/// both "0" and cast 0. Unlike Casing_Enum, the attribute holds a string, not an int.
			/// </summary>
			public enum Dimensions_Enum
			{
				[Jalnora.Common.EnumerationValue("0")]
				Scalar,
				[Jalnora.Common.EnumerationValue("1")]
				Vector,
				[Jalnora.Common.EnumerationValue("2")]
				Matrix,
			}
			/// <summary>
			/// This enum has integer values and is separate from the Display_Enum with string
			/// values under AttributeClassThemeStyle. They share only a name. Display_Values below
			/// repeats 0 and 1 as int constants.
			/// </summary>
			public enum Display_Enum
			{
				[Jalnora.Common.EnumerationValue(0)]
				Inline,
				[Jalnora.Common.EnumerationValue(1)]
				Link,
			}
			/// <summary>
			/// Compatible is stored as Compatibility. Order again follows the stored strings,
			/// giving Compatible 0, No 1 and Yes 2.
			/// </summary>
			public enum EmptyAsNull_Enum
			{
				[Jalnora.Common.EnumerationValue("Compatibility")]
				Compatible,
				[Jalnora.Common.EnumerationValue("No")]
				No,
				[Jalnora.Common.EnumerationValue("Yes")]
				Yes,
			}
			public enum EnableNationalLanguageSupport_Enum
			{
				[Jalnora.Common.EnumerationValue("No")]
				No,
				[Jalnora.Common.EnumerationValue("Yes")]
				Yes,
			}
			/// <summary>
			/// Stored integers 0 to 2 equal the implicit member values, so a cast and the attribute
			/// agree.
			/// </summary>
			public enum Encryption_Enum
			{
				[Jalnora.Common.EnumerationValue(0)]
				None,
				[Jalnora.Common.EnumerationValue(1)]
				Hashed,
				[Jalnora.Common.EnumerationValue(2)]
				Encrypted,
			}
			public enum FilterOperator_Enum
			{
				[Jalnora.Common.EnumerationValue(0)]
				BeginsWith,
				[Jalnora.Common.EnumerationValue(1)]
				Contains,
			}
			/// <summary>
			/// Stored integers 0 to 3 match declaration order. TextWithMeaningfulSpaces is 3 both
			/// by cast and by attribute.
			/// </summary>
			public enum Format_Enum
			{
				[Jalnora.Common.EnumerationValue(0)]
				Text,
				[Jalnora.Common.EnumerationValue(1)]
				Html,
				[Jalnora.Common.EnumerationValue(2)]
				RawHtml,
				[Jalnora.Common.EnumerationValue(3)]
				TextWithMeaningfulSpaces,
			}
			/// <summary>
			/// Stored values are lowercase words, sorted so that Center is 0, Left 1 and Right 2.
			/// HorizontalAlignment_Values repeats the same three strings.
			/// </summary>
			public enum HorizontalAlignment_Enum
			{
				[Jalnora.Common.EnumerationValue("center")]
				Center,
				[Jalnora.Common.EnumerationValue("left")]
				Left,
				[Jalnora.Common.EnumerationValue("right")]
				Right,
			}
			/// <summary>
			/// Members are in alphabetical order of their idHOURFORMAT_ strings: HOURMIN, then
			/// HOURMINSEC, then ONLYHOUR. So OnlyHourHh has integer 2, even though it shows the
			/// fewest units.
			/// </summary>
			public enum HourFormat_Enum
			{
				[Jalnora.Common.EnumerationValue("idHOURFORMAT_HOURMIN")]
				HourAndMinutesHhMm,
				[Jalnora.Common.EnumerationValue("idHOURFORMAT_HOURMINSEC")]
				HourMinutesAndSecondsHhMmSs,
				[Jalnora.Common.EnumerationValue("idHOURFORMAT_ONLYHOUR")]
				OnlyHourHh,
			}
			/// <summary>
			/// InputType_Values below repeats 0 and 1 as int constants for code that works with the
			/// raw number.
			/// </summary>
			public enum InputType_Enum
			{
				[Jalnora.Common.EnumerationValue(0)]
				Values,
				[Jalnora.Common.EnumerationValue(1)]
				Descriptions,
			}
			/// <summary>
			/// Each of the twelve members is stored as a DT_ string, in alphabetical order, so
			/// Audio is 0 and Video is 11. InternalDataTypeString_Values repeats every string, and
			/// the two lists must stay in step.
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
			/// Sorted by stored string, so Blank is 0, BlankWhenZero 1 and Zero 2. LeftFill_Values
			/// holds the same strings.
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
			/// Sorted by stored string (actual, large, medium, small), so the integers do not rank
			/// the sizes. Large is 1 and Small is 3, so comparing members as integers does not
			/// order them by size.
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
			/// Stored values share the id_OTYPE_ prefix, and ObjectType_Values repeats them.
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
			/// Stored integers 0 and 1 match the implicit values.
			/// </summary>
			public enum RadioDirection_Enum
			{
				[Jalnora.Common.EnumerationValue(0)]
				Horizontal,
				[Jalnora.Common.EnumerationValue(1)]
				Vertical,
			}
			/// <summary>
			/// Stored integers 0 to 2 match the implicit values, so No is 0, OnRequest 1 and
			/// Incremental 2.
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
			/// String constants for places that need a stored value directly, such as a switch
			/// case, without going through the enum. Each must equal the attribute on the member of
			/// the same name in HorizontalAlignment_Enum.
			/// </summary>
			public class HorizontalAlignment_Values
			{
				public const string Center = "center";
				public const string Left = "left";
				public const string Right = "right";
			}
			public class Case_Values
			{
				public const string None = "idCHARCASE_NONE";
				public const string Upper = "idCHARCASE_UPPER";
			}
			public class DateFormat_Values
			{
				public const string YearWithFourDigits99999999 = "idDATEFORMAT_LONG";
				public const string None = "idDATEFORMAT_NONE";
				public const string YearWithTwoDigits999999 = "idDATEFORMAT_SHORT";
			}
			public class HourFormat_Values
			{
				public const string HourAndMinutesHhMm = "idHOURFORMAT_HOURMIN";
				public const string HourMinutesAndSecondsHhMmSs = "idHOURFORMAT_HOURMINSEC";
				public const string OnlyHourHh = "idHOURFORMAT_ONLYHOUR";
			}
			public class LeftFill_Values
			{
				public const string Blank = "idNUMNUMBERS_BLANK";
				public const string BlankWhenZero = "idNUMNUMBERS_BZERO";
				public const string Zero = "idNUMNUMBERS_ZERO";
			}
			/// <summary>
			/// Int constants equal to the stored values of InputType_Enum. Values is 0 and
			/// Descriptions is 1.
			/// </summary>
			public class InputType_Values
			{
				public const int Values = 0;
				public const int Descriptions = 1;
			}
			public class MaximumUploadSize_Values
			{
				public const string ActualSize = "actual";
				public const string Large = "large";
				public const string Medium = "medium";
				public const string Small = "small";
			}
			/// <summary>
			/// Must list exactly the twelve strings held by InternalDataTypeString_Enum. A data
			/// type added to one and not the other leaves the enum and the constants out of step.
			/// </summary>
			public class InternalDataTypeString_Values
			{
				public const string Audio = "DT_AUDIO";
				public const string Bitmap = "DT_BITMAP";
				public const string Blob = "DT_BLOB";
				public const string Character = "DT_CHARACTER";
				public const string Date = "DT_DATE";
				public const string DateTime = "DT_DATETIME";
				public const string Guid = "DT_GUID";
				public const string LongVarchar = "DT_LONGVARCHAR";
				public const string Numeric = "DT_NUMERIC";
				public const string Object = "DT_OBJECT";
				public const string VarChar = "DT_VARCHAR";
				public const string Video = "DT_VIDEO";
			}
			public class ObjectType_Values
			{
				public const string Attribute = "id_OTYPE_ATT";
				public const string Domain = "id_OTYPE_DOM";
				public const string Sdtitem = "id_OTYPE_SDT";
				public const string Variable = "id_OTYPE_VAR";
			}
			/// <summary>
			/// Int constants for the integer Display_Enum of ATT, not for the string Display_Values
			/// under AttributeClassThemeStyle.
			/// </summary>
			public class Display_Values
			{
				public const int Inline = 0;
				public const int Link = 1;
			}
		}

		#endregion

		#region ENUM OF ATTRIBUTE CLASS THEME STYLE PROPERTIES

		public partial class AttributeClassThemeStyle
		{
			/// <summary>
			/// Keys for theme style properties. Most are CSS property names with each hyphen
			/// written as an underscore, so border-bottom-color becomes border_bottom_color. Under
			/// that rule the vendor prefix -moz- becomes the leading _moz_ here.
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
			/// The constant names BottomLeftRadius, BottomRightRadius, TopLeftRadius and
			/// TopRightRadius drop the Border prefix, but their keys keep it.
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
			/// <summary>
			/// boxblur has no underscore, unlike the keys built from CSS names. Copying the key
			/// exactly matters more than the naming rule.
			/// </summary>
			public const string Boxblur = "boxblur";
			/// <summary>
			/// The constant name does not match the key. Color holds the box-shadow colour key,
			/// while the plain color key is held by Forecolor below.
			/// </summary>
			public const string Color = "boxshadow_color";
			public const string Inset = "boxshadow_inset";
			/// <summary>
			/// Spread holds boxspread, with no underscore, in the same box-shadow group as boxblur,
			/// boxshadow_color and boxshadow_inset.
			/// </summary>
			public const string Spread = "boxspread";
			public const string Clear = "clear";
			public const string Forecolor = "color";
			public const string Cursor = "cursor";
			/// <summary>
			/// A camel-case key, not derived from one CSS property name.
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
			/// h_boxshadow and h_shadow are different keys. The box prefix joins h_boxshadow with
			/// v_boxshadow and the other boxshadow keys, while h_shadow pairs with v_shadow and
			/// shadow_color.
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
			/// ResponsiveRuleId and the Theme-prefixed keys below are not CSS names. They are in
			/// mixed case and cannot be rebuilt from a CSS name by the underscore rule.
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
			/// The constant name LabelClass is shorter than its key, ThemeLabelClassReference.
			/// </summary>
			public const string LabelClass = "ThemeLabelClassReference";
			public const string CanRename = "ThemeStyleCanRename";
			public const string Description = "ThemeStyleDescription";
			public const string ExternalClass = "ThemeStyleExternalClass";
			public const string Name = "ThemeStyleName";
			public const string Top = "top";
			public const string Vertical = "v_boxshadow";
			/// <summary>
			/// VerticalShadow holds v_shadow and Vertical holds v_boxshadow, mirroring the two
			/// horizontal keys above.
			/// </summary>
			public const string VerticalShadow = "v_shadow";
			public const string VerticalAlign = "vertical_align";
			public const string Visibility = "visibility";
			public const string WhiteSpace = "white_space";
			public const string Width = "width";
			public const string WordSpacing = "word_spacing";

			/// <summary>
			/// Null comes first in every style enum here, so it has integer 0 and is the value of
			/// an unassigned field of the enum type. The other members carry CSS keywords.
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
			/// <summary>
			/// Hyphenated keywords become Pascal-case member names: repeat-x is RepeatX and
			/// no-repeat is NoRepeat.
			/// </summary>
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
			/// <summary>
			/// None and Null are separate members with different stored values. The none keyword is
			/// a real border style, and Null is the first, zero member.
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
			/// BoxSizing_Values below matches this enum. MozBoxSizing_Values also allows
			/// padding-box, which has no member here.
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
			/// The order is not strictly by stored text; for example, n-resize comes after
			/// not-allowed. Integers must be read from the declaration, not worked out by sorting.
			/// Default is the keyword default with integer 9, not the enum's zero value, which is
			/// Null.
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
			/// <summary>
			/// This enum has string values and is separate from the integer Display_Enum under ATT.
			/// Display_Values in this class repeats its eighteen strings.
			/// </summary>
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

			/// <summary>
			/// There is no enum for this key. Besides the values in BoxSizing_Values it allows
			/// padding-box and lacks inherit.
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
			public class BackgroundRepeat_Values
			{
				public const string Null = "";
				public const string NoRepeat = "no-repeat";
				public const string Repeat = "repeat";
				public const string RepeatX = "repeat-x";
				public const string RepeatY = "repeat-y";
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
			}
			public class BoxSizing_Values
			{
				public const string Null = "";
				public const string BorderBox = "border-box";
				public const string ContentBox = "content-box";
				public const string Inherit = "inherit";
			}
			/// <summary>
			/// Values for the key held by the Inset constant above, which is boxshadow_inset. Only
			/// the empty value and inset are allowed.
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
			/// Must repeat Cursor_Enum's stored strings exactly, member for member, including the
			/// first, empty Null value.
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
			/// <summary>
			/// Float_Values and the classes after it have no enum counterpart, so these constants
			/// are the only place their allowed values are listed.
			/// </summary>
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
			/// Numeric weights are held as strings. Their names start with V_ because a C#
			/// identifier cannot begin with a digit, so 700 is V_700.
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
			/// <summary>
			/// Keyword values for the overflow key; each has the same spelling as its CSS keyword.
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
			/// Values for the position key; Inherit appears here as in BoxSizing_Values and
			/// Display_Values.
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
			/// Values for the vertical_align key. Hyphenated keywords such as text-bottom become
			/// TextBottom.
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
			public class Visibility_Values
			{
				public const string Null = "";
				public const string Collapse = "collapse";
				public const string Hidden = "hidden";
				public const string Inherit = "inherit";
				public const string Visible = "visible";
			}
			/// <summary>
			/// Values for the white_space key, with three keywords after the empty Null.
			/// </summary>
			public class WhiteSpace_Values
			{
				public const string Null = "";
				public const string Normal = "normal";
				public const string Nowrap = "nowrap";
				public const string Pre = "pre";
			}
		}

		#endregion
	}
}
