/*
 * Declares, as nested constant classes and enums under the partial Properties class, the string
 * keys and allowed values for the settings of several object kinds: help generation and import
 * settings, a theme style, and HTML form elements such as attribute, body, button, div, image and
 * link. Each object class lists its key constants. For properties with a fixed set of values, it
 * adds a _Values class of raw constants and a _Enum whose members carry an EnumerationValue
 * attribute holding the same raw value. There is no logic and no shared state; the rules to keep
 * are that the key text, the _Values constants and the attribute arguments agree, and that, for
 * integer-valued enums, each member's ordinal equals its attribute number. Because every key is
 * const, its text is copied at compile time into each assembly that reads it, so changing a value
 * means rebuilding those assemblies too.
 */
namespace CaldaTro.Common
{
	using System;
	using System.Collections.Generic;
	using Jalnora.Common;
	using Jalnora.Architecture.Common.Entities;
	using System.Drawing;
	using Jalnora.Common.Helpers;
	using Jalnora.Common.Framework.Commands;
	using Jalnora.Architecture.Common;
	using Jalnora.Architecture.Common.Services;
	using Jalnora.Architecture.Common.Objects;
	using Jalnora.Common.Controls;
	using System.ComponentModel;

    // **** Properties ****
    public partial class Properties
    {


        #region Object Help

/*
Object: HelpGenerationSettings
Description: Generador
*/

        public partial class HELPGENSETTINGS
        {
            /// <summary>
            /// The attribute arguments here are identifier strings, not the member names, so
            /// renaming a member leaves its attribute text unchanged. Reordering the members
            /// changes their implicit ordinals 0 and 1 but not the strings.
            /// </summary>
            public enum Format_Enum
            {
                [EnumerationValue("idHLPSeeAlsoFormatList")]
                CommaSeparatedList,
                [EnumerationValue("idHLPSeeAlsoFormatTable")]
                LinksInATable
            }
            /// <summary>
            /// The members get implicit ordinals in declaration order, Chm = 0 and Html = 1, while
            /// the attribute carries an identifier string that is unrelated to those numbers.
            /// </summary>
            public enum GenerationType_Enum
            {
                [EnumerationValue("HelpGeneratorTypeCHM")]
                Chm,
                [EnumerationValue("HelpGeneratorTypeHtml")]
                Html
            }
            /// <summary>
            /// The two object options take ordinals 0 and 1 from their order. The attribute
            /// strings, not the ordinals, are the text tied to each choice.
            /// </summary>
            public enum ObjectsOptions_Enum
            {
                [EnumerationValue("idHGObjOpt_AllObjects")]
                GenerateHelpForAllObjects,
                [EnumerationValue("idHGObjOpt_UpdObjects")]
                OnlyForObjectsModifiedAfterLastHelpGeneration
            }
            /// <summary>
            /// Starting the first member at 1 makes the implicit ordinals run from 1 to 6, so each
            /// member's integer value equals its attribute number. For example, V_4 is 1 + 3 = 4,
            /// matching EnumerationValue(4). Without the = 1, the members would run from 0 to 5,
            /// and every cast would be one below its attribute.
            /// </summary>
            public enum TableColumnsCount_Enum
            {
                [EnumerationValue(1)]
                V_1 = 1,
                [EnumerationValue(2)]
                V_2,
                [EnumerationValue(3)]
                V_3,
                [EnumerationValue(4)]
                V_4,
                [EnumerationValue(5)]
                V_5,
                [EnumerationValue(6)]
                V_6
            }
        }
        #endregion


        #region Object HelpImportSettings

/*
Object: HelpImportSettings
Description: Importador
    */

        // *** Properties of HelpImportSettings ***
        public class HELPIMPSETTINGS
        {
            /// <summary>
            /// This is the only key this class holds. The C# name and the key text differ, so code
            /// that reads the key should use the constant rather than retyping the text.
            /// </summary>
            public const string Language = "HelpImportLanguage";
        }
        #endregion

        #region Object HorizontalLineSDClassThemeStyle

/*
Object: HorizontalLineSDClassThemeStyle
Description: Horizontal Line SD Class Style
*/

        public class HorizontalLineSDClassThemeStyle
        {
            /// <summary>
            /// The key text mixes lower-case underscore forms with ThemeStyle-prefixed Pascal
            /// forms. The C# names hide that mix, so any hand-written lookup must use the exact
            /// text given here.
            /// </summary>
            public const string BackgroundColor = "background_color";
            public const string BackgroundImage = "background_image";
            public const string ResponsiveRuleId = "ResponsiveRuleId";
            /// <summary>
            /// Height maps to "sd_height" here, whereas HTMLATT uses "GxHeight" and HTMLDIV uses
            /// "height". A C# name shared across classes does not mean a shared key.
            /// </summary>
            public const string Height = "sd_height";
            public const string CanRename = "ThemeStyleCanRename";
            public const string Description = "ThemeStyleDescription";
            public const string Name = "ThemeStyleName";
        }

        #endregion

        #region Object HTMLATT

/*
Object: HTMLATT
Description: Attribute
*/
        // *** Properties of HTMLATT ***
        public class HTMLATT
        {
            /// <summary>
            /// Several C# names in this class differ from their key text: EmptyItem is
            /// "AddEmptyItem", Attribute is "AttID", Dimensions is "AttNumDim", InputHistory is
            /// "Autocomplete" and Suggest is "EditAutocomplete". A search by key text must
            /// therefore use the values, not the names.
            /// </summary>
            public const string EmptyItem = "AddEmptyItem";
            public const string AlternateText = "alt";
            public const string Collection = "AttCollection";
            public const string AttDateFormat = "AttDateFormat";
            public const string AttEditDisableArrays = "AttEditDisableArrays";
            public const string AttEditDontAssign = "AttEditDontAssign";
            public const string AttEditNameProtected = "AttEditNameProtected";
            public const string AttEditNewVariable = "AttEditNewVariable";
            public const string Attribute = "AttID";
            public const string AttName = "AttName";
            /// <summary>
            /// This key takes its values from Dimensions_Values, which are the strings "0", "1" and
            /// "2", not integers.
            /// </summary>
            public const string Dimensions = "AttNumDim";
            public const string AttType = "AttType";
            public const string UserMode = "UserMode";
            public const string AutoCapitalization = "AutoCapitalization";
            /// <summary>
            /// InputHistory ("Autocomplete") and Suggest ("EditAutocomplete") are two separate keys
            /// despite the similar wording. Only Suggest has a value set, Suggest_Values, and its
            /// item limit lives under its own key, "MaxItems".
            /// </summary>
            public const string InputHistory = "Autocomplete";
            public const string AutoCorrection = "AutoCorrection";
            public const string AutoResize = "AutoResize";
            public const string BackColor = "BackColor";
            public const string BackStyle = "BackStyle";
            public const string BaseAttType = "BaseAttType";
            public const string BaseClass = "BaseClass";
            public const string BorderWidth = "Border";
            public const string BorderStyle = "BorderStyle";
            public const string CaptionClass = "CaptionClass";
            /// <summary>
            /// Caption maps to "CaptionExpression". In this class InternalCaption maps to "Text",
            /// while in HTMLBODY, HTMLBTN and HTMLFIELDSET it maps to "Caption", so the two caption
            /// keys are not interchangeable across classes.
            /// </summary>
            public const string Caption = "CaptionExpression";
            public const string CaptionPosition = "CaptionPosition";
            public const string CaptionValue = "CaptionValue";
            public const string CaseSensitive = "CaseSensitive";
            public const string Class = "Class";
            public const string ColCount = "ColCount";
            public const string ColIndex = "ColIndex";
            /// <summary>
            /// CheckedValue and UncheckedValue form a pair of separate keys, "ControlCheckValue"
            /// and "ControlUnCheckValue". The capital C inside the second key's text is part of the
            /// key.
            /// </summary>
            public const string CheckedValue = "ControlCheckValue";
            public const string RadioDirection = "ControlDirection";
            public const string ItemDescriptions = "ControlItemDescription";
            public const string ItemValues = "ControlItemValues";
            public const string ControlName = "ControlName";
            /// <summary>
            /// InstantiatedAttributes ("ControlRestrictedBy") and Conditions ("ControlWhere") are
            /// further cases where the name and the key text share no word.
            /// </summary>
            public const string InstantiatedAttributes = "ControlRestrictedBy";
            public const string SortDescriptions = "ControlSortDescription";
            public const string ControlTitle = "ControlTitle";
            /// <summary>
            /// The value stored under this key is an integer drawn from ControlType_Values, or
            /// equally the ordinal of a ControlType_Enum member, since the two are kept equal.
            /// </summary>
            public const string ControlType = "ControlType";
            public const string UncheckedValue = "ControlUnCheckValue";
            public const string Values = "ControlValues";
            public const string Conditions = "ControlWhere";
            public const string Count = "count";
            public const string DataProvider = "DataProvider";
            public const string Parameters = "DataProviderParameters";
            public const string DataSourceFrom = "DataSourceFrom";
            /// <summary>
            /// The C# names use lower-case after the first letter, while the key text keeps the
            /// upper-case "DP" prefix and mixed case. Only the text is the key.
            /// </summary>
            public const string Dpitemdescriptionfieldspecifier = "DPItemDescriptionFieldSpecifier";
            public const string Dpitemvaluesfieldspecifier = "DPItemValuesFieldSpecifier";
            public const string Suggest = "EditAutocomplete";
            public const string EmptyAsNull = "EmptyAsNull";
            public const string EmptyItemText = "EmptyItemText";
            public const string Enabled = "enabled";
            /// <summary>
            /// The click event key here is "eventGX", which HTMLIMG shares, but HTMLBTN uses
            /// "Event" for the member of the same name.
            /// </summary>
            public const string OnClickEvent	= "eventGX";
            public const string FieldSpecifier = "FieldSpecifier";
            public const string FieldSpecName = "FieldSpecName";
            public const string Fill = "Fill";
            public const string FilterOperator = "FilterOperator";
            /// <summary>
            /// DisplayFlat ("FLAT_DATEPICKER") and DatePicker ("USE_DATEPICKER") are two
            /// independent keys that share the upper-case DATEPICKER suffix, and they sit apart in
            /// this list.
            /// </summary>
            public const string DisplayFlat = "FLAT_DATEPICKER";
            public const string Font = "Font";
            public const string FontBold = "FontBold";
            public const string FontItalic = "FontItalic";
            public const string FontName = "FontName";
            public const string FontSize = "FontSize";
            public const string FontStrikethru = "FontStrikethru";
            public const string FontUnderline = "FontUnderline";
            public const string ForeColor = "ForeColor";
            /// <summary>
            /// Format, Height and Width carry a "Gx" prefix in this class. HTMLDIV and HTMLIMG map
            /// Height and Width to plain "height" and "width" instead.
            /// </summary>
            public const string Format = "GxFormat";
            public const string Height = "GxHeight";
            public const string GxObjClass = "GxObjClass";
            public const string Width = "GxWidth";
            public const string HelpKeyword = "HelpKeyword";
            public const string HorizontalAlignment = "HorizontalAlignment";
            public const string Hspace = "hspace";
            /// <summary>
            /// EnumValues ("IDEnumDefinedValues") and BasedOnEnumerated ("IsEnumerated") are
            /// distinct keys even though both names refer to enumerations.
            /// </summary>
            public const string EnumValues = "IDEnumDefinedValues";
            public const string IsAutoDefinedVariable = "idIsAutoDefinedVariable";
            public const string IsSmartDeviceControl = "idIsSDControl";
            public const string InputType = "InputType";
            public const string InternalName = "Internalname";
            public const string InviteMessage = "invitemsg";
            public const string IsAbstractLayoutControl = "IsAbstractLayoutControl";
            public const string Isattribute = "isAttribute";
            public const string BasedOnEnumerated = "IsEnumerated";
            public const string IsMultiline = "IsMultiline";
            public const string IsPassword = "IsPassword";
            public const string IsStandardVariable = "IsStandardVariable";
            public const string IsUserControl = "IsUserControl";
            /// <summary>
            /// These three keys differ only in their suffix. Note that the C# names for the dynamic
            /// and fixed cases are singular while their key text ends in "Values".
            /// </summary>
            public const string IsUserControlWithCustomValues = "IsUserControlWithCustomValues";
            public const string IsUserControlWithDynamicValue = "IsUserControlWithDynamicValues";
            public const string IsUserControlWithFixedValue = "IsUserControlWithFixedValues";
            public const string Isvariable = "isVariable";
            public const string Link = "Link";
            public const string LinkTarget = "LinkTarget";
            public const string SuggestMaxItems = "MaxItems";
            public const string NotifyContextChange = "NotifyContextChange";
            /// <summary>
            /// These four keys share the PROP_BLOB_ prefix. Display among them takes its integer
            /// values from Display_Values.
            /// </summary>
            public const string ContentType = "PROP_BLOB_CONTENTTYPE";
            public const string Display = "PROP_BLOB_DISPLAY";
            public const string FileName = "PROP_BLOB_FILENAME";
            public const string FileType = "PROP_BLOB_FILETYPE";
            public const string PropExtBaseAttCollection = "PROP_EXT_BASE_ATT_COLLECTION";
            public const string SdtItemObject = "PROP_SDT_ITEM_OBJECT";
            public const string ReadOnly = "ReadOnly";
            public const string ReturnOnClick = "ReturnOnClick";
            public const string RowCount = "RowCount";
            public const string RowIndex = "RowIndex";
            /// <summary>
            /// InternalCaption is "Text" in this class, unlike the other classes here, where it is
            /// "Caption".
            /// </summary>
            public const string InternalCaption = "Text";
            /// <summary>
            /// Every class in this file that has Tooltiptext maps it to "title", so this key text
            /// is consistent across the object kinds.
            /// </summary>
            public const string Tooltiptext = "title";
            public const string DatePicker = "USE_DATEPICKER";
            public const string Visible = "visible";
            public const string Vspace = "vspace";

            /// <summary>
            /// The dimension values are strings, so a comparison against a stored value must be a
            /// string comparison. Scalar is "0", not the integer 0.
            /// </summary>
            public class Dimensions_Values
            {
                public const string Scalar = "0";
                public const string Vector = "1";
                public const string Matrix = "2";
            }
            /// <summary>
            /// FirstLetterOfEachWord stores "EachWord", so the stored text is shorter than the
            /// constant's name.
            /// </summary>
            public class AutoCapitalization_Values
            {
                public const string FirstLetterOfEachWord = "EachWord";
                public const string FirstWord = "FirstWord";
                public const string None = "None";
            }
            /// <summary>
            /// The three border styles are consecutive integers from 0, and BorderStyle_Enum below
            /// mirrors the same numbers. V_3d is 2.
            /// </summary>
            public class BorderStyle_Values
            {
                public const int None = 0;
                public const int Single = 1;
                public const int V_3d = 2;
            }
            public class RadioDirection_Values
            {
                public const int Horizontal = 0;
                public const int Vertical = 1;
            }
            /// <summary>
            /// The type codes are not contiguous. Nothing is defined for 5 or for 8 to 19, and
            /// Image jumps to 20, so code must not assume that every integer in the range names a
            /// control type.
            /// </summary>
            public class ControlType_Values
            {
                public const int ComboBox = 0;
                public const int RadioButton = 1;
                public const int Edit = 2;
                public const int CheckBox = 3;
                public const int DynamicComboBox = 4;
                public const int ListBox = 6;
                public const int DynamicListBox = 7;
                public const int Image = 20;
            }
            /// <summary>
            /// The data source choice is stored as text, and its enum's ordinals 0 to 2 are
            /// unrelated to these strings.
            /// </summary>
            public class DataSourceFrom_Values
            {
                public const string Attributes = "Attributes";
                public const string DataProvider = "DataProvider";
                public const string Values = "Values";
            }
            /// <summary>
            /// The suggest modes run 0 to 2 in order of increasing activity, mirrored exactly by
            /// Suggest_Enum.
            /// </summary>
            public class Suggest_Values
            {
                public const int No = 0;
                public const int OnRequest = 1;
                public const int Incremental = 2;
            }
            /// <summary>
            /// Compatible stores "Compatibility", so the value's text differs from the constant's
            /// name.
            /// </summary>
            public class EmptyAsNull_Values
            {
                public const string Compatible = "Compatibility";
                public const string No = "No";
                public const string Yes = "Yes";
            }
            public class FilterOperator_Values
            {
                public const int BeginsWith = 0;
                public const int Contains = 1;
            }
            /// <summary>
            /// Format codes 0 to 3 are contiguous. Format_Enum below gets the same numbers only
            /// because it declares its members in this same order.
            /// </summary>
            public class Format_Values
            {
                public const int Text = 0;
                public const int Html = 1;
                public const int RawHtml = 2;
                public const int TextWithMeaningfulSpaces = 3;
            }
            public class HorizontalAlignment_Values
            {
                public const string Center = "center";
                public const string Left = "left";
                public const string Right = "right";
            }
            public class InputType_Values
            {
                public const int Values = 0;
                public const int Descriptions = 1;
            }
            public class Display_Values
            {
                public const int Inline = 0;
                public const int Link = 1;
            }

            /// <summary>
            /// The attribute strings repeat AutoCapitalization_Values exactly. The implicit
            /// ordinals 0 to 2 are not the stored values here.
            /// </summary>
            public enum AutoCapitalization_Enum
            {
                [EnumerationValue("EachWord")]
                FirstLetterOfEachWord,
                [EnumerationValue("FirstWord")]
                FirstWord,
                [EnumerationValue("None")]
                None
            }
            /// <summary>
            /// The explicit = 0 fixes the start of the sequence, so Single becomes 1 and V_3d
            /// becomes 2, matching the attribute numbers and BorderStyle_Values.
            /// </summary>
            public enum BorderStyle_Enum
            {
                [EnumerationValue(0)]
                None = 0,
                [EnumerationValue(1)]
                Single,
                [EnumerationValue(2)]
                V_3d
            }
            /// <summary>
            /// The explicit = 6 and = 20 keep each ordinal equal to its attribute across the gaps.
            /// DynamicComboBox is 4 by increment, ListBox is reset to 6, DynamicListBox follows at
            /// 7, and Image is set to 20. Without = 6, ListBox would become 5 while its attribute
            /// says 6.
            /// </summary>
            public enum ControlType_Enum
            {
                [EnumerationValue(0)]
                ComboBox = 0,
                [EnumerationValue(1)]
                RadioButton,
                [EnumerationValue(2)]
                Edit,
                [EnumerationValue(3)]
                CheckBox,
                [EnumerationValue(4)]
                DynamicComboBox,
                [EnumerationValue(6)]
                ListBox = 6,
                [EnumerationValue(7)]
                DynamicListBox,
                [EnumerationValue(20)]
                Image = 20
            }
            /// <summary>
            /// Only Attributes has an explicit value, 0. The attributes are strings, so the
            /// ordinals 0 to 2 carry no meaning beyond their order.
            /// </summary>
            public enum DataSourceFrom_Enum
            {
                [EnumerationValue("Attributes")]
                Attributes = 0,
                [EnumerationValue("DataProvider")]
                DataProvider,
                [EnumerationValue("Values")]
                Values
            }
            /// <summary>
            /// The attribute strings "0" to "2" coincide with the implicit ordinals only because of
            /// declaration order. The stored value is the string, not the number.
            /// </summary>
            public enum Dimensions_Enum
            {
                [EnumerationValue("0")]
                Scalar,
                [EnumerationValue("1")]
                Vector,
                [EnumerationValue("2")]
                Matrix
            }
            /// <summary>
            /// The implicit ordinals 0 and 1 match the attribute numbers only while Inline stays
            /// first. Inserting a member before Link would shift Link's ordinal but not its
            /// attribute.
            /// </summary>
            public enum Display_Enum
            {
                [EnumerationValue(0)]
                Inline,
                [EnumerationValue(1)]
                Link
            }
            /// <summary>
            /// The attribute for Compatible is "Compatibility", the same text as
            /// EmptyAsNull_Values.Compatible, not the member name.
            /// </summary>
            public enum EmptyAsNull_Enum
            {
                [EnumerationValue("Compatibility")]
                Compatible = 0,
                [EnumerationValue("No")]
                No,
                [EnumerationValue("Yes")]
                Yes
            }

            /// <summary>
            /// The ordinals match the attribute numbers 0 and 1 only through declaration order,
            /// because no explicit values are given.
            /// </summary>
            public enum FilterOperator_Enum
            {
                [EnumerationValue(0)]
                BeginsWith,
                [EnumerationValue(1)]
                Contains
            }
            /// <summary>
            /// This enum shares its name with HELPGENSETTINGS.Format_Enum but is a separate type
            /// nested in HTMLATT. Its ordinals match the attribute numbers 0 to 3 only through
            /// declaration order.
            /// </summary>
            public enum Format_Enum
            {
                [EnumerationValue(0)]
                Text,
                [EnumerationValue(1)]
                Html,
                [EnumerationValue(2)]
                RawHtml,
                [EnumerationValue(3)]
                TextWithMeaningfulSpaces
            }
            /// <summary>
            /// The lower-case attribute strings are the stored values. The ordinals follow
            /// alphabetical declaration order, not left-to-right position.
            /// </summary>
            public enum HorizontalAlignment_Enum
            {
                [EnumerationValue("center")]
                Center,
                [EnumerationValue("left")]
                Left,
                [EnumerationValue("right")]
                Right
            }
            /// <summary>
            /// Values is 0 and Descriptions is 1 by order alone, which matches InputType_Values
            /// only while the order stays unchanged.
            /// </summary>
            public enum InputType_Enum
            {
                [EnumerationValue(0)]
                Values,
                [EnumerationValue(1)]
                Descriptions
            }
            /// <summary>
            /// The explicit = 0 anchors Horizontal, so Vertical is 1, matching both the attribute
            /// and RadioDirection_Values.
            /// </summary>
            public enum RadioDirection_Enum
            {
                [EnumerationValue(0)]
                Horizontal = 0,
                [EnumerationValue(1)]
                Vertical
            }
            /// <summary>
            /// The explicit = 0 anchors the sequence, making OnRequest 1 and Incremental 2, equal
            /// to their attribute numbers.
            /// </summary>
            public enum Suggest_Enum
            {
                [EnumerationValue(0)]
                No = 0,
                [EnumerationValue(1)]
                OnRequest,
                [EnumerationValue(2)]
                Incremental
            }
        }
        #endregion

        #region Object HTMLBODY

/*
Object: HTMLBODY
Description: Body
*/
        // *** Properties of HTMLBODY ***
        public class HTMLBODY
        {
            /// <summary>
            /// Most keys here use the legacy HTML body attribute names, such as aLink, bgColor,
            /// link, vLink and text. Background instead maps to "backgroundGX", and Class maps to
            /// "classref", unlike the "Class" key used by HTMLATT and HTMLBTN.
            /// </summary>
            public const string ActiveLinkColor = "aLink";
            public const string Background = "backgroundGX";
            public const string BaseClass = "BaseClass";
            public const string Backcolor = "bgColor";
            public const string BackgroundProperties = "bgProperties";
            public const string BottomMargin = "bottomMargin";
            public const string InternalCaption = "Caption";
            public const string Caption = "CaptionExpression";
            public const string Class = "classref";
            public const string HelpKeyword = "HelpKeyword";
            public const string IsAbstractLayoutControl = "IsAbstractLayoutControl";
            public const string LeftMargin = "leftMargin";
            public const string NotVisitedLinkColor = "link";
            public const string WordWrap = "noWrap";
            public const string RightMargin = "rightMargin";
            public const string TextColor = "text";
            public const string Tooltiptext = "title";
            public const string TopMargin = "topMargin";
            public const string VisitedLinkColor = "vLink";
        }

        #endregion

        #region Object HTMLBTN

/*
Object: HTMLBTN
Description: Button
*/

        // *** Properties of HTMLBTN ***
        public class HTMLBTN
        {
            /// <summary>
            /// The button's border style key is "ButtonBorderStyle" with string values, while
            /// HTMLATT's BorderStyle key is "BorderStyle" with integer values. The click event key
            /// here is "Event".
            /// </summary>
            public const string AccessKey = "accesskey";
            public const string BackColor = "BackColor";
            public const string BaseClass = "BaseClass";
            public const string BorderWidth = "Border";
            public const string BorderColor = "BorderColor";
            public const string BorderStyle = "ButtonBorderStyle";
            public const string InternalCaption = "Caption";
            public const string Caption = "CaptionExpression";
            public const string Class = "Class";
            public const string ControlName = "ControlName";
            public const string Enabled = "enabled";
            public const string OnClickEvent = "Event";
            public const string Font = "Font";
            public const string FontBold = "FontBold";
            public const string FontItalic = "FontItalic";
            public const string FontName = "FontName";
            public const string FontSize = "FontSize";
            public const string FontStrikethru = "FontStrikethru";
            public const string FontUnderline = "FontUnderline";
            public const string ForeColor = "ForeColor";
            public const string HelpKeyword = "HelpKeyword";
            public const string IsSmartDeviceControl = "idIsSDControl";
            public const string InternalName = "Internalname";
            public const string IsAbstractLayoutControl = "IsAbstractLayoutControl";
            public const string Tooltiptext = "title";
            public const string Visible = "visible";

            /// <summary>
            /// The button border styles are strings, unlike the integer border styles of HTMLATT
            /// and HTMLEMBPAGE.
            /// </summary>
            public class BorderStyle_Values
            {
                public const string Rounded = "rounded";
                public const string Standard = "standard";
            }

            /// <summary>
            /// The attribute strings are the stored values. The ordinals 0 and 1 come only from
            /// declaration order.
            /// </summary>
            public enum BorderStyle_Enum
            {
                [EnumerationValue("rounded")]
                Rounded,
                [EnumerationValue("standard")]
                Standard
            }
        }
        #endregion

        #region Object HTMLCONTHOLDER

/*
Object: HTMLCONTHOLDER
Description: Control Holder
*/

        // *** Properties of HTMLCONTHOLDER ***
        public class HTMLCONTHOLDER
        {
            /// <summary>
            /// The program description and name keys share the PROP_OBJ_CTRL_ prefix and are
            /// separate keys.
            /// </summary>
            public const string ControlName = "ControlName";
            public const string HelpKeyword = "HelpKeyword";
            public const string IsSmartDeviceControl = "idIsSDControl";
            public const string IsAbstractLayoutControl = "IsAbstractLayoutControl";
            public const string Pgmdesc = "PROP_OBJ_CTRL_PGMDESC";
            public const string Pgmname = "PROP_OBJ_CTRL_PGMNAME";
        }

        #endregion

        #region Object HTMLDATAREA

/*
Object: HTMLDATAREA
Description: Data Area
*/

        // *** Properties of HTMLDATAREA ***
        public class HTMLDATAREA
        {
            /// <summary>
            /// Only the help keyword key is defined for the data area.
            /// </summary>
            public const string HelpKeyword = "HelpKeyword";
        }
        #endregion

        #region Object HTMLDIV

/*
Object: HTMLDIV
Description: Div
*/

        // *** Properties of HTMLDIV ***
        public class HTMLDIV
        {
            /// <summary>
            /// ControlName maps to "id" here, as in HTMLFIELDSET and HTMLIMG, whereas other classes
            /// use "ControlName". Height and Width are plain lower-case keys.
            /// </summary>
            public const string Align = "align";
            public const string BaseClass = "BaseClass";
            public const string Class = "classref";
            public const string Height = "height";
            public const string HelpKeyword = "HelpKeyword";
            public const string ControlName = "id";
            public const string InternalName = "Internalname";
            public const string IsAbstractLayoutControl = "IsAbstractLayoutControl";
            public const string SemanticContent = "SemanticContent";
            public const string VerticalAlign = "vAlign";
            public const string Visible = "visible";
            public const string Width = "width";

            public class Align_Values
            {
                public const string AbsBottom = "absBottom";
                public const string AbsMiddle = "absMiddle";
                public const string Bottom = "bottom";
                public const string Center = "center";
                public const string Left = "left";
                public const string Middle = "middle";
                public const string Right = "right";
                public const string TextTop = "textTop";
                public const string Top = "top";
            }
            /// <summary>
            /// The values are the HTML element names, such as address, article, aside, div, h1 to
            /// h6, nav and section. Several constant names differ from them: ReferenceContainer is
            /// "article", Related is "aside" and Subtitle1 is "h1".
            /// </summary>
            public class SemanticContent_Values
            {
                public const string Address = "address";
                public const string ReferenceContainer = "article";
                public const string Related = "aside";
                public const string General = "div";
                public const string Footer = "footer";
                public const string Subtitle1 = "h1";
                public const string Subtitle2 = "h2";
                public const string Subtitle3 = "h3";
                public const string Subtitle4 = "h4";
                public const string Subtitle5 = "h5";
                public const string Subtitle6 = "h6";
                public const string Header = "header";
                public const string Main = "main";
                public const string NavigationMenu = "nav";
                public const string Section = "section";
            }
            /// <summary>
            /// These are the four vertical alignment strings. The key that holds them is "vAlign",
            /// with a capital A.
            /// </summary>
            public class VerticalAlign_Values
            {
                public const string BaseLine = "baseline";
                public const string Bottom = "bottom";
                public const string Middle = "middle";
                public const string Top = "top";
            }

            /// <summary>
            /// The attribute strings repeat Align_Values in the same order, and the ordinals 0 to 8
            /// are not stored values.
            /// </summary>
            public enum Align_Enum
            {
                [EnumerationValue("absBottom")]
                AbsBottom,
                [EnumerationValue("absMiddle")]
                AbsMiddle,
                [EnumerationValue("bottom")]
                Bottom,
                [EnumerationValue("center")]
                Center,
                [EnumerationValue("left")]
                Left,
                [EnumerationValue("middle")]
                Middle,
                [EnumerationValue("right")]
                Right,
                [EnumerationValue("textTop")]
                TextTop,
                [EnumerationValue("top")]
                Top
            }
            /// <summary>
            /// Each attribute matches the SemanticContent_Values constant of the same name. Member
            /// names and stored element names differ in the same way as there.
            /// </summary>
            public enum SemanticContent_Enum
            {
                [EnumerationValue("address")]
                Address,
                [EnumerationValue("article")]
                ReferenceContainer,
                [EnumerationValue("aside")]
                Related,
                [EnumerationValue("div")]
                General,
                [EnumerationValue("footer")]
                Footer,
                [EnumerationValue("h1")]
                Subtitle1,
                [EnumerationValue("h2")]
                Subtitle2,
                [EnumerationValue("h3")]
                Subtitle3,
                [EnumerationValue("h4")]
                Subtitle4,
                [EnumerationValue("h5")]
                Subtitle5,
                [EnumerationValue("h6")]
                Subtitle6,
                [EnumerationValue("header")]
                Header,
                [EnumerationValue("main")]
                Main,
                [EnumerationValue("nav")]
                NavigationMenu,
                [EnumerationValue("section")]
                Section
            }
            public enum VerticalAlign_Enum
            {
                [EnumerationValue("baseline")]
                BaseLine,
                [EnumerationValue("bottom")]
                Bottom,
                [EnumerationValue("middle")]
                Middle,
                [EnumerationValue("top")]
                Top
            }
        }
        #endregion

        #region Object HTMLEMBPAGE

/*
Object: HTMLEMBPAGE
Description: Embbeded Object
*/

        // *** Properties of HTMLEMBPAGE ***
        public class HTMLEMBPAGE
        {
            /// <summary>
            /// Height and Width use "Gx"-prefixed keys here, and each has a separate unit key.
            /// ScrollBars and Source share the PROP_EMBPAGE_ prefix.
            /// </summary>
            public const string Align = "align";
            public const string BorderStyle = "BorderStyle";
            public const string ControlName = "ControlName";
            public const string Height = "GxHeight";
            public const string HeightUnit = "GxHeightUnit";
            public const string Width = "GxWidth";
            public const string WidthUnit = "GxWidthUnit";
            public const string HelpKeyword = "HelpKeyword";
            public const string IsSmartDeviceControl = "idIsSDControl";
            public const string IsAbstractLayoutControl = "IsAbstractLayoutControl";
            public const string ScrollBars = "PROP_EMBPAGE_scrolling";
            public const string Source = "PROP_EMBPAGE_src";
            public const string Tooltiptext = "title";
            public const string Visible = "visible";

            /// <summary>
            /// This alignment class repeats HTMLDIV's and HTMLIMG's values as a separate type, so
            /// editing one copy leaves the others unchanged.
            /// </summary>
            public class Align_Values
            {
                public const string AbsBottom = "absBottom";
                public const string AbsMiddle = "absMiddle";
                public const string Bottom = "bottom";
                public const string Center = "center";
                public const string Left = "left";
                public const string Middle = "middle";
                public const string Right = "right";
                public const string TextTop = "textTop";
                public const string Top = "top";
            }
            public class BorderStyle_Values
            {
                public const int None = 0;
                public const int Single = 1;
                public const int V_3d = 2;
            }
            /// <summary>
            /// The scrolling values are the three words auto, no and yes. Automatic stores "auto",
            /// not its own name.
            /// </summary>
            public class ScrollBars_Values
            {
                public const string Automatic = "auto";
                public const string No = "no";
                public const string Yes = "yes";
            }

            public enum Align_Enum
            {
                [EnumerationValue("absBottom")]
                AbsBottom,
                [EnumerationValue("absMiddle")]
                AbsMiddle,
                [EnumerationValue("bottom")]
                Bottom,
                [EnumerationValue("center")]
                Center,
                [EnumerationValue("left")]
                Left,
                [EnumerationValue("middle")]
                Middle,
                [EnumerationValue("right")]
                Right,
                [EnumerationValue("textTop")]
                TextTop,
                [EnumerationValue("top")]
                Top
            }
            /// <summary>
            /// The explicit = 0 makes Single 1 and V_3d 2, matching the attributes and this class's
            /// BorderStyle_Values.
            /// </summary>
            public enum BorderStyle_Enum
            {
                [EnumerationValue(0)]
                None = 0,
                [EnumerationValue(1)]
                Single,
                [EnumerationValue(2)]
                V_3d
            }
            /// <summary>
            /// The attribute strings are the stored values. The ordinals 0 to 2 come only from
            /// declaration order.
            /// </summary>
            public enum ScrollBars_Enum
            {
                [EnumerationValue("auto")]
                Automatic,
                [EnumerationValue("no")]
                No,
                [EnumerationValue("yes")]
                Yes
            }
        }
        #endregion

        #region Object HTMLERRVW

/*
Object: HTMLERRVW
Description: Error Viewer
*/

        // *** Properties of HTMLERRVW ***
        public class HTMLERRVW
        {
            /// <summary>
            /// The error viewer has a single enumerated setting, DisplayMode. Its other keys share
            /// their text with the same-named keys in HTMLATT or HTMLBTN.
            /// </summary>
            public const string BackColor = "BackColor";
            public const string BaseClass = "BaseClass";
            public const string Class = "Class";
            public const string ControlName = "ControlName";
            public const string DisplayMode = "DisplayMode";
            public const string Fill = "Fill";
            public const string Font = "Font";
            public const string ForeColor = "ForeColor";
            public const string HelpKeyword = "HelpKeyword";
            public const string IsAbstractLayoutControl = "IsAbstractLayoutControl";

            /// <summary>
            /// The display modes start at 1, and no value is defined for 0.
            /// </summary>
            public class DisplayMode_Values
            {
                public const int BulletList = 1;
                public const int List = 2;
            }

            /// <summary>
            /// The member values come from DisplayMode_Values, so changing a constant changes the
            /// enum value too. The attribute arguments are literals, however, and would then have
            /// to be edited by hand to stay equal.
            /// </summary>
            public enum DisplayMode_Enum
            {
                [EnumerationValue(1)]
                BulletList = DisplayMode_Values.BulletList,
                [EnumerationValue(2)]
                List = DisplayMode_Values.List
            }
        }
        #endregion

        #region Object HTMLFIELDSET

/*
Object: HTMLFIELDSET
Description: Field Set
*/

        // *** Properties of HTMLFIELDSET ***
        public class HTMLFIELDSET
        {
            /// <summary>
            /// ControlName is "id" and Class is "classref", as in HTMLDIV. InternalCaption is
            /// "Caption", and Caption is "CaptionExpression".
            /// </summary>
            public const string BaseClass = "BaseClass";
            public const string InternalCaption = "Caption";
            public const string Caption = "CaptionExpression";
            public const string Class = "classref";
            public const string Height = "height";
            public const string HelpKeyword = "HelpKeyword";
            public const string ControlName = "id";
            public const string IsSmartDeviceControl = "idIsSDControl";
            public const string InternalName = "Internalname";
            public const string IsAbstractLayoutControl = "IsAbstractLayoutControl";
            public const string Width = "width";
        }
        #endregion

        #region Object HTMLIMG

/*
Object: HTMLIMG
Description: Image
*/

        // *** Properties of HTMLIMG ***
        public class HTMLIMG
        {
            /// <summary>
            /// BorderWidth is lower-case "border" here but "Border" in HTMLATT and HTMLBTN. Image
            /// ("imagereference") and Source ("src") are separate keys, as are LowResolutionImage
            /// and LowResSource.
            /// </summary>
            public const string Align = "align";
            public const string AlternateText = "alt";
            public const string BaseClass = "BaseClass";
            public const string Bitmap = "Bitmap";
            public const string BorderWidth = "border";
            public const string Class = "classref";
            public const string Enabled = "enabled";
            public const string OnClickEvent = "eventGX";
            public const string Height = "height";
            public const string HelpKeyword = "HelpKeyword";
            public const string Hspace = "hspace";
            public const string ControlName = "id";
            public const string IsSmartDeviceControl = "idIsSDControl";
            public const string Image = "imagereference";
            public const string InternalName = "Internalname";
            public const string IsAbstractLayoutControl = "IsAbstractLayoutControl";
            public const string Link = "Link";
            public const string LinkTarget = "LinkTarget";
            public const string LowResolutionImage = "lowimagereference";
            public const string LowResSource = "lowsrc";
            public const string ReturnOnClick = "ReturnOnClick";
            public const string Source = "src";
            public const string Tooltiptext = "title";
            public const string UseMap = "useMap";
            public const string Visible = "visible";
            public const string Vspace = "vspace";
            public const string Width = "width";

            /// <summary>
            /// This is a third separate copy of the alignment values. It must be kept in step with
            /// HTMLDIV and HTMLEMBPAGE by hand if they are meant to stay alike.
            /// </summary>
            public class Align_Values
            {
                public const string AbsBottom = "absBottom";
                public const string AbsMiddle = "absMiddle";
                public const string Bottom = "bottom";
                public const string Center = "center";
                public const string Left = "left";
                public const string Middle = "middle";
                public const string Right = "right";
                public const string TextTop = "textTop";
                public const string Top = "top";
            }

            /// <summary>
            /// The attribute strings repeat Align_Values, and the member order matches that class.
            /// </summary>
            public enum Align_Enum
            {
                [EnumerationValue("absBottom")]
                AbsBottom,
                [EnumerationValue("absMiddle")]
                AbsMiddle,
                [EnumerationValue("bottom")]
                Bottom,
                [EnumerationValue("center")]
                Center,
                [EnumerationValue("left")]
                Left,
                [EnumerationValue("middle")]
                Middle,
                [EnumerationValue("right")]
                Right,
                [EnumerationValue("textTop")]
                TextTop,
                [EnumerationValue("top")]
                Top
            }
        }
        #endregion

        #region Object HTMLLAYOUT

/*
Object: HTMLLAYOUT
Description: Layout
*/

        // *** Properties of HTMLLAYOUT ***
        public class HTMLLAYOUT
        {
            /// <summary>
            /// The layout object defines a control name, a form identifier and a help keyword key.
            /// </summary>
            public const string ControlName = "ControlName";
            public const string FormId = "formId";
            public const string HelpKeyword = "HelpKeyword";
        }
        #endregion

        #region Object HTMLLINK

/*
Object: HTMLLINK
Description: Link
*/

        // *** Properties of HTMLLINK ***
        public class HTMLLINK
        {
            /// <summary>
            /// The link target key is "href", and Class maps to "classref", as in the other HTML
            /// element classes that use that form.
            /// </summary>
            public const string BaseClass = "BaseClass";
            public const string Class = "classref";
            public const string HelpKeyword = "HelpKeyword";
            public const string Url = "href";
            public const string IsSmartDeviceControl = "idIsSDControl";
            public const string IsAbstractLayoutControl = "IsAbstractLayoutControl";
            public const string Tooltiptext = "title";
        }
        #endregion
    }
}
