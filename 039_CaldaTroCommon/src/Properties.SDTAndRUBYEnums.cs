/*
 * Gathers the string keys under which SDT and SDTITEM properties are stored, plus the values those
 * properties may take, so callers compare against named constants instead of retyping literals.
 * Each key is a string constant. Each allowed-value set appears as a nested _Values class of
 * string or int constants, and several sets also appear as an _Enum whose members carry the stored
 * value in an EnumerationValue attribute. The RUBY part holds only such enums. The classes hold no
 * state and no methods, so nothing here depends on call order.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;
using Jalnora.Common.Framework.Properties;
using Jalnora.Common.Properties;
using Jalnora.Common.Framework.Commands;
using Jalnora.Common;

namespace CaldaTro.Common
{
	public partial class Properties
	{
		/// <summary>
		/// Keys for an SDT as a whole. The per-member keys are in SDTITEM, which uses the same
		/// strings for Name, Description, ExternalName and ExternalNamespace, so those keys read
		/// the same way at both levels.
		/// </summary>
		public class SDT
		{
			/// <summary>
			/// Kept outside the Properties region because it is an identifier rather than a
			/// property key; its id prefix matches the option strings further down rather than the
			/// plain key names below.
			/// </summary>
			public const string DynamicStructure = "idDYNAMIC_SDT";
			#region Properties
			public const string Description = "Description";

			/// <summary>
			/// Identity is stored under "Key", the same string as SDTITEM.Id, so either constant
			/// reads the same property.
			/// </summary>
			public const string ObjId = "Key";

			public const string Name = "Name";

			public const string SdtTypes = "SdtTypes";

			public const string ExposedName = "ExternalName";

			public const string ExposedNamespace = "ExternalNamespace";

			public const string Signatures = "Signatures";
			#endregion
		}

		public partial class SDTITEM
		{
			#region Identification
            /// <summary>
            /// Names the AddEmptyItem entry, which pairs with the EmptyItemText key further down.
            /// </summary>
            public const string EmptyItem = "AddEmptyItem";
			#endregion

			#region Properties

			/// <summary>
			/// Keys keep the exact spelling and casing of the stored names (ALLOWNULL, AttAvgLen,
			/// count), so the constant name is no guide to the string; reference the constant
			/// rather than retyping the literal.
			/// </summary>
			public const string AllowNull = "ALLOWNULL";

			public const string InitialValue = "ATT_INITIAL_VALUE";

			public const string Picture = "ATT_PICTURE";

			public const string AttTimestamp = "ATT_TIMESTAMP";

			public const string AverageLength = "AttAvgLen";

			public const string AttBaseClass = "AttBaseClass";

			public const string Collection = "AttCollection";

			public const string Columns = "AttCols";

			/// <summary>
			/// DataType, DataTypeString, InternalDataTypeString (OBJ_DATATYPE) and InternalDataType
			/// (Type) are four distinct keys. Of these, only OBJ_DATATYPE gets a value set here:
			/// the DT_ strings in InternalDataTypeString_Values.
			/// </summary>
			public const string DataType = "ATTCUSTOMTYPE";

			public const string AttEditDisableArrays = "AttEditDisableArrays";

			public const string AttEditDontAssign = "AttEditDontAssign";

			public const string AttEditNameProtected = "AttEditNameProtected";

			public const string AttEditNewVariable = "AttEditNewVariable";

			public const string EnumeratedDomain = "AttEnumeratedDomain";

			public const string FileNameAttribute = "AttFileNameAtt";

			public const string FileTypeAttribute = "AttFileTypeAtt";

			public const string MaximumLength = "AttMaxLen";

			public const string AttModelId = "AttModelId";

			/// <summary>
			/// Dimensions takes the values in Dimensions_Values and Dimensions_Enum, which are the
			/// strings "0", "1" and "2", so a stored dimension count is text, not a number.
			/// </summary>
			public const string Dimensions = "AttNumDim";

			public const string RegularExpression = "AttRegEx";

			public const string Rows = "AttRows";

			public const string AttSubtype = "AttSubtype";

			public const string ThemeClass = "ATTThemeClass";

			public const string AttType = "AttType";

			public const string ValidationFailedMessage = "AttValidationFailedMsg";

			public const string ValueRange = "AttValueRange";

			public const string AutomaticWidthScaleFactor = "AttWidthScale";

			public const string AutoCapitalization = "AutoCapitalization";

			public const string InputHistory = "Autocomplete";

			public const string AutoCorrection = "AutoCorrection";

			public const string AutogenerateGuid = "AUTOGENERATE_GUID";

			/// <summary>
			/// The AUTONUMBER keys form one group: the flag, a replication variant, the start value
			/// and the step. No value sets for them are defined here.
			/// </summary>
			public const string Autonumber = "AUTONUMBER";

			public const string AutonumberForReplication = "AUTONUMBER_FORREPLICATION";

			public const string AutonumberStart = "AUTONUMBER_START";

			public const string AutonumberStep = "AUTONUMBER_STEP";

			public const string AutoResize = "AutoResize";

			public const string BackColor = "BackColor";

			public const string CaseSensitive = "CaseSensitive";

			/// <summary>
			/// Named AttriClass, but the stored key is simply "Class".
			/// </summary>
			public const string AttriClass = "Class";

			public const string ColCount = "ColCount";

			public const string ContextualTitle = "ContextualTitle";

			public const string CheckedValue = "ControlCheckValue";

			public const string RadioDirection = "ControlDirection";

			/// <summary>
			/// The control keys carry a Control prefix in the stored string that the constant names
			/// drop, so InstantiatedAttributes maps to ControlRestrictedBy and Conditions maps to
			/// ControlWhere.
			/// </summary>
			public const string ItemDescriptions = "ControlItemDescription";

			public const string ItemValues = "ControlItemValues";

			public const string InstantiatedAttributes = "ControlRestrictedBy";

			public const string SortDescriptions = "ControlSortDescription";

			public const string ControlTitle = "ControlTitle";

			public const string ControlType = "ControlType";

			/// <summary>
			/// Gx90CompatibilityControlType is a separate key from ControlType, and
			/// Gx90Compatibility further down maps to EnumCompatibility.
			/// </summary>
			public const string Gx90CompatibilityControlType = "ControlTypeCompatibility";

			public const string UncheckedValue = "ControlUnCheckValue";

			public const string Values = "ControlValues";

			public const string Conditions = "ControlWhere";

			/// <summary>
			/// Count maps to lower-case "count", unlike its neighbours, so the key cannot be
			/// rebuilt from the constant name.
			/// </summary>
			public const string Count = "count";

			public const string DataProvider = "DataProvider";

			public const string Parameters = "DataProviderParameters";

			public const string DataSourceFrom = "DataSourceFrom";

			public const string DataTypeString = "DataTypeString";

			public const string EnableNationalLanguageSupport = "DB_NLS_SUPPORT";

			public const string Decimals = "Decimals";

			public const string VallevanMetadata = "VALLEVAN_METADATA";

			public const string Description = "Description";

			/// <summary>
			/// The DKL_ keys are separate from similarly named keys elsewhere. For example, Casing
			/// here takes the Casing_Values ints 0–4, while Case further down takes the idCHARCASE_
			/// strings of Case_Values.
			/// </summary>
			public const string Casing = "DKL_CASING";

			public const string EnableAuthorization = "DKL_ENABLE_ATT_AUTH";

			public const string Encryption = "DKL_ENCRYPTION";

			public const string IsPassword = "DKL_ISPASSWORD";

			public const string IsRowGuid = "DKL_ISROWGUID";

			public const string MimeType = "DKL_MIME_TYPE";

			public const string RightTrim = "DKL_RIGHT_TRIM";

			/// <summary>
			/// Domain and Supertype store references under keys ending in Key (DomainKey,
			/// SuperTypeKey), while HasDomain is a separate flag key.
			/// </summary>
			public const string Domain = "DomainKey";

			public const string Dpitemdescriptionfieldspecifier = "DPItemDescriptionFieldSpecifier";

			public const string Dpitemvaluesfieldspecifier = "DPItemValuesFieldSpecifier";

			public const string Suggest = "EditAutocomplete";

			public const string EmptyAsNull = "EmptyAsNull";

			public const string EmptyItemText = "EmptyItemText";

			public const string Gx90Compatibility = "EnumCompatibility";

			public const string ExposedName = "ExternalName";

			public const string ExposedNamespace = "ExternalNamespace";

			public const string Fill = "Fill";

			public const string FilterOperator = "FilterOperator";

			public const string Font = "Font";

			public const string ForeColor = "ForeColor";

			public const string Formula = "Formula";

			public const string Format = "GxFormat";

			public const string Height = "GxHeight";

			public const string Width = "GxWidth";

			public const string HasDomain = "HAS_DOMAIN";

			public const string HelpKeyword = "HelpKeyword";

			/// <summary>
			/// Title maps to HORIZONTAL_DESCRIPTION and ColumnTitle maps to VERTICAL_DESCRIPTION,
			/// so neither stored key contains the word title.
			/// </summary>
			public const string Title = "HORIZONTAL_DESCRIPTION";

			public const string HorizontalAlignment = "HorizontalAlignment";

			public const string Design = "IS_DESIGN";

			public const string IsSubtype = "IS_SUBTYPE";

			public const string BasedOnEnumerated = "IsEnumerated";

			/// <summary>
			/// Ispassword maps to "IsPassword" and is a different key from IsPassword above, which
			/// maps to "DKL_ISPASSWORD". The two constant names differ only in letter case.
			/// </summary>
			public const string Ispassword = "IsPassword";

			public const string IsStandardVariable = "IsStandardVariable";

			public const string IsUserControl = "IsUserControl";

			public const string IsUserControlWithCustomValues = "IsUserControlWithCustomValues";

			public const string IsUserControlWithDynamicValue = "IsUserControlWithDynamicValues";

			public const string IsUserControlWithFixedValue = "IsUserControlWithFixedValues";

			/// <summary>
			/// Id repeats the "Key" string used by SDT.ObjId.
			/// </summary>
			public const string Id = "Key";

			public const string Length = "Length";

			public const string MaximumUploadSize = "MaximumUploadSize";

			public const string SuggestMaxItems = "MaxItems";

			public const string Name = "Name";

			public const string NotifyContextChange = "NotifyContextChange";

			public const string InternalDataTypeString = "OBJ_DATATYPE";

			/// <summary>
			/// ObjectType takes the id_OTYPE_ strings listed in ObjectType_Values: attribute,
			/// domain, SDT item or variable.
			/// </summary>
			public const string ObjectType = "OBJ_TYPE";

            public const string ObjectMetadata = "OBJECT_METADATA";

			public const string ContentType = "PROP_BLOB_CONTENTTYPE";

			public const string Display = "PROP_BLOB_DISPLAY";

			public const string RowCount = "RowCount";

			/// <summary>
			/// XmlType takes the XmlType_Values strings Attribute, CData, Element or Value.
			/// </summary>
			public const string XmlType = "SdtItemXmlType";

			public const string Signed = "Signed";

			public const string SoapType = "soaptype";

			public const string Supertype = "SuperTypeKey";

			public const string TooltipText = "TooltipText";

			public const string InternalDataType = "Type";

			/// <summary>
			/// The Type* keys come in name, type and URI triples for each of audio, image and
			/// video.
			/// </summary>
			public const string AudioName = "TypeAudioName";

			public const string AudioType = "TypeAudioType";

			public const string AudioURI = "TypeAudioURI";

			public const string ImageName = "TypeImageName";

			public const string ImageType = "TypeImageType";

			public const string ImageURI = "TypeImageURI";

			public const string VideoName = "TypeVideoName";

			public const string VideoType = "TypeVideoType";

			public const string VideoURI = "TypeVideoURI";

			public const string BasedOnAttribute = "VarBasedOn";

			public const string ColumnTitle = "VERTICAL_DESCRIPTION";

            /// <summary>
            /// From here on the keys mostly use an id prefix. Several take option strings that
            /// carry the same prefix, such as idDATEFORMAT_LONG for DateFormat.
            /// </summary>
            public const string FileType = "idATTEXT";

            public const string AttIsFormula = "idATTISFORMULA";

            public const string BasedOn = "idBasedOn";

            public const string Case = "idCHARCASE";

            public const string CollectionItemName = "idCollectionItemName";

            public const string DateFormat = "idDATEFORMAT";

            /// <summary>
            /// EnumValues uses an upper-case IDEnumDefinedValues prefix, unlike the idXxx keys
            /// around it.
            /// </summary>
            public const string EnumValues = "IDEnumDefinedValues";

            public const string Help = "idHELPSOURCE";

            public const string HourFormat = "idHOURFORMAT";

            public const string IsAutoDefinedVariable = "idIsAutoDefinedVariable";

            public const string IsSmartDeviceControl = "idIsSDControl";

            public const string JsonName = "idJsonName";

            /// <summary>
            /// LeftFill maps to idNUMNUMBERS and takes the three idNUMNUMBERS_ strings in
            /// LeftFill_Values: blank, blank when zero, and zero.
            /// </summary>
            public const string LeftFill = "idNUMNUMBERS";

            public const string Prefix = "idNUMPREFIX";

            public const string ThousandSeparator = "idTHOUSANDSEP";

            public const string CollectionSerialization = "idWRAPPEDCOLLECTION";

            public const string XmlDateSerialization = "idXmlDateSerialization";

            /// <summary>
            /// XmlNullSerialization maps to idXmlInclude. Its values are named by the tag they
            /// produce (EmptyTag, NilTag, NoTag), while the stored strings say Always, AsNil and
            /// NotNull.
            /// </summary>
            public const string XmlNullSerialization = "idXmlInclude";

            public const string XmlName = "idXmlName";

            public const string XmlNamespace = "idXmlNamespace";

            /// <summary>
            /// InputType is both this key and the name prefix of the InputType_Values class below,
            /// whose ints are 0 for Values and 1 for Descriptions.
            /// </summary>
            public const string InputType = "InputType";

            /// <summary>
            /// InviteMessage maps to lower-case "invitemsg".
            /// </summary>
            public const string InviteMessage = "invitemsg";

			#endregion

			#region PropertyNamesValues
			/// <summary>
			/// Each _Values class lists the allowed values for the key of the same name. The
			/// constants are ints where the stored value is a number and strings otherwise. Compare
			/// a read value against these constants, because an enum member's underlying number
			/// need not equal its stored value.
			/// </summary>
			public class InputType_Values
			{
				public const int Values = 0;
				public const int Descriptions = 1;
			}
			public class Dimensions_Values
			{
				public const string Scalar = "0";
				public const string Vector = "1";
				public const string Matrix = "2";
			}
			/// <summary>
			/// V_1x and V_2x store the strings "1" and "2". UseEnvironmentPropertyValue stores
			/// "UMPV", a token several RUBY enums reuse under the same member name.
			/// </summary>
			public class AutomaticWidthScaleFactor_Values
			{
				public const string V_1x = "1";
				public const string V_2x = "2";
				public const string UseEnvironmentPropertyValue = "UMPV";
			}
			public class AutoCapitalization_Values
			{
				public const string FirstLetterOfEachWord = "EachWord";
				public const string FirstWord = "FirstWord";
				public const string None = "None";
			}
			public class RadioDirection_Values
			{
				public const int Horizontal = 0;
				public const int Vertical = 1;
			}
			/// <summary>
			/// The numbers are not contiguous: 5 and 8 through 19 are unused, and Image is 20.
			/// ControlType_Enum gives each member the same explicit number, so casting that enum to
			/// int yields these values.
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
			public class DataSourceFrom_Values
			{
				public const string Attributes = "Attributes";
				public const string DataProvider = "DataProvider";
				public const string Values = "Values";
			}

			public class EnableNationalLanguageSupport_Values
			{
				public const string No = "No";
				public const string Yes = "Yes";
			}

			/// <summary>
			/// These ints 0–4 belong to the DKL_CASING key; the separate Case key takes the strings
			/// in Case_Values.
			/// </summary>
			public class Casing_Values
			{
				public const int Default = 0;
				public const int LowerCase = 1;
				public const int UpperCase = 2;
				public const int ProperCase = 3;
				public const int SentenceCase = 4;
			}
			public class Encryption_Values
			{
				public const int None = 0;
				public const int Hashed = 1;
				public const int Encrypted = 2;
			}
			public class Suggest_Values
			{
				public const int No = 0;
				public const int OnRequest = 1;
				public const int Incremental = 2;
			}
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
			/// <summary>
			/// Holds just two options, none and upper.
			/// </summary>
			public class Case_Values
			{
				public const string None = "idCHARCASE_NONE";
				public const string Upper = "idCHARCASE_UPPER";
			}
			/// <summary>
			/// The trailing nines in the member names count the digits in the picture: eight for
			/// the long form and six for the short form.
			/// </summary>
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
			public class CollectionSerialization_Values
			{
				public const string Sequence = "idXmlCollectionSequence";
				public const string Wrapped = "idXmlCollectionWrapped";
			}
			public class XmlDateSerialization_Values
			{
				public const string DateTime = "idXmlDateDefaultFormat";
				public const string DateTimeWithTimezone = "idXmlDateIncludeTimeZone";
				public const string DateTimeWithTimezoneAndMilliseconds = "idXmlDateIncludeTimeZoneAndMillis";
			}
			public class XmlNullSerialization_Values
			{
                public const string EmptyTag = "idXmlIncludeAlways";
                public const string NilTag = "idXmlIncludeAsNil";
                public const string NoTag = "idXmlIncludeNotNull";
			}
            /// <summary>
            /// Plain lower-case words with no matching enum in this file.
            /// </summary>
            public class MaximumUploadSize_Values
            {
                public const string ActualSize = "actual";
                public const string Large = "large";
                public const string Medium = "medium";
                public const string Small = "small";
            }
            /// <summary>
            /// DT_ strings for the OBJ_DATATYPE key, one per base type, listed alphabetically from
            /// Audio to Video.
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
			public class Display_Values
			{
				public const int Inline = 0;
				public const int Link = 1;
			}
			public class XmlType_Values
			{
				public const string Attribute = "Attribute";
				public const string Cdata = "CData";
				public const string Element = "Element";
				public const string Value = "Value";
			}
			#endregion

			#region Enums
			/// <summary>
			/// Each enum member carries its stored value in an EnumerationValue attribute, string
			/// or int to match the _Values class. Where the attribute is a string, the member's
			/// underlying number is just its position. Here FirstLetterOfEachWord is 0, FirstWord
			/// is 1 and None is 2, while the stored values are EachWord, FirstWord and None.
			/// </summary>
			public enum AutoCapitalization_Enum
			{
				[EnumerationValue("EachWord")]	FirstLetterOfEachWord,
				[EnumerationValue("FirstWord")]	FirstWord,
				[EnumerationValue("None")]		None
			}
			public enum AutomaticWidthScaleFactor_Enum
			{
				[EnumerationValue("1")]		V_1x,
				[EnumerationValue("2")]		V_2x,
				[EnumerationValue("UMPV")]	UseEnvironmentPropertyValue
			}
			public enum Case_Enum
			{
				[EnumerationValue("idCHARCASE_NONE")]	None,
				[EnumerationValue("idCHARCASE_UPPER")]	Upper
			}
			/// <summary>
			/// The int attributes are declared in order from 0, so each member's implicit number
			/// matches its attribute; UpperCase is 2 either way. Inserting a member in the middle
			/// would break that match for every later member.
			/// </summary>
			public enum Casing_Enum
			{
				[EnumerationValue(0)]	Default,
				[EnumerationValue(1)]	LowerCase,
				[EnumerationValue(2)]	UpperCase,
				[EnumerationValue(3)]	ProperCase,
				[EnumerationValue(4)]	SentenceCase
			}
			public enum CollectionSerialization_Enum
			{
				[EnumerationValue("idXmlCollectionSequence")]	Sequence,
				[EnumerationValue("idXmlCollectionWrapped")]	Wrapped
			}
			/// <summary>
			/// The explicit numbers keep the gaps of ControlType_Values. Without them, ListBox
			/// would fall to 5, DynamicListBox to 6 and Image to 7.
			/// </summary>
			public enum ControlType_Enum
			{
				[EnumerationValue(0)]	ComboBox = 0,
				[EnumerationValue(1)]	RadioButton = 1,
				[EnumerationValue(2)]	Edit = 2,
				[EnumerationValue(3)]	CheckBox = 3,
				[EnumerationValue(4)]	DynamicComboBox = 4,
				[EnumerationValue(6)]	ListBox = 6,
				[EnumerationValue(7)]	DynamicListBox = 7,
				[EnumerationValue(20)]	Image = 20
			}
			public enum DataSourceFrom_Enum
			{
				[EnumerationValue("Attributes")]	Attributes,
				[EnumerationValue("DataProvider")]	DataProvider,
				[EnumerationValue("Values")]		Values
			}
			/// <summary>
			/// Members follow the order of their stored strings (LONG, NONE, SHORT), so None has
			/// underlying value 1. Write the attribute string, not the cast number.
			/// </summary>
			public enum DateFormat_Enum
			{
				[EnumerationValue("idDATEFORMAT_LONG")]		YearWithFourDigits99999999,
				[EnumerationValue("idDATEFORMAT_NONE")]		None,
				[EnumerationValue("idDATEFORMAT_SHORT")]	YearWithTwoDigits999999
			}
			/// <summary>
			/// The stored values are the strings "0", "1" and "2". The underlying numbers happen to
			/// equal them, but the stored form stays text.
			/// </summary>
			public enum Dimensions_Enum
			{
				[EnumerationValue("0")]	Scalar,
				[EnumerationValue("1")]	Vector,
				[EnumerationValue("2")]	Matrix
			}
			public enum Display_Enum
			{
				[EnumerationValue(0)]	Inline,
				[EnumerationValue(1)]	Link
			}
			/// <summary>
			/// Compatible stores "Compatibility"; it is the one member here whose name differs from
			/// its stored string.
			/// </summary>
			public enum EmptyAsNull_Enum
			{
				[EnumerationValue("Compatibility")]	Compatible,
				[EnumerationValue("No")]			No,
				[EnumerationValue("Yes")]			Yes
			}
			public enum EnableNationalLanguageSupport_Enum
			{
				[EnumerationValue("No")]	No,
				[EnumerationValue("Yes")]	Yes
			}
			public enum Encryption_Enum
			{
				[EnumerationValue(0)]	None,
				[EnumerationValue(1)]	Hashed,
				[EnumerationValue(2)]	Encrypted
			}
			public enum FilterOperator_Enum
			{
				[EnumerationValue(0)]	BeginsWith,
				[EnumerationValue(1)]	Contains
			}
			/// <summary>
			/// Declared in order from 0, so each member's number equals its Format_Values constant;
			/// TextWithMeaningfulSpaces is 3.
			/// </summary>
			public enum Format_Enum
			{
				[EnumerationValue(0)]	Text,
				[EnumerationValue(1)]	Html,
				[EnumerationValue(2)]	RawHtml,
				[EnumerationValue(3)]	TextWithMeaningfulSpaces
			}
			public enum HorizontalAlignment_Enum
			{
				[EnumerationValue("center")]	Center,
				[EnumerationValue("left")]		Left,
				[EnumerationValue("right")]		Right
			}
			public enum HourFormat_Enum
			{
				[EnumerationValue("idHOURFORMAT_HOURMIN")]		HourAndMinutesHhMm,
				[EnumerationValue("idHOURFORMAT_HOURMINSEC")]	HourMinutesAndSecondsHhMmSs,
				[EnumerationValue("idHOURFORMAT_ONLYHOUR")]		OnlyHourHh
			}
			public enum InputType_Enum
			{
				[EnumerationValue(0)]	Values,
				[EnumerationValue(1)]	Descriptions
			}
			#endregion
		}
		
		public partial class RUBY
		{
			#region Enums
			/// <summary>
			/// Members follow the string order of their stored value, so "10" through "19" come
			/// right after "1". As a result the underlying number differs from the key number: F1
			/// is 1, F10 is 2, F2 is 12 and None ("N") is 25. Read and write the attribute string,
			/// never the cast number. F13 through F24 also carry the shifted alias, so F13ShiftF1
			/// stores "13".
			/// </summary>
			public enum HelpKey_Enum
			{
				[EnumerationValue("0")]			Disabled,
				[EnumerationValue("1")]			F1,
				[EnumerationValue("10")]		F10,
				[EnumerationValue("11")]		F11,
				[EnumerationValue("12")]		F12,
				[EnumerationValue("13")]		F13ShiftF1,
				[EnumerationValue("14")]		F14ShiftF2,
				[EnumerationValue("15")]		F15ShiftF3,
				[EnumerationValue("16")]		F16ShiftF4,
				[EnumerationValue("17")]		F17ShiftF5,
				[EnumerationValue("18")]		F18ShiftF6,
				[EnumerationValue("19")]		F19ShiftF7,
				[EnumerationValue("2")]			F2,
				[EnumerationValue("20")]		F20ShiftF8,
				[EnumerationValue("21")]		F21ShiftF9,
				[EnumerationValue("22")]		F22ShiftF10,
				[EnumerationValue("23")]		F23ShiftF11,
				[EnumerationValue("24")]		F24ShiftF12,
				[EnumerationValue("3")]			F3,
				[EnumerationValue("4")]			F4,
				[EnumerationValue("5")]			F5,
				[EnumerationValue("6")]			F6,
				[EnumerationValue("7")]			F7,
				[EnumerationValue("8")]			F8,
				[EnumerationValue("9")]			F9,
				[EnumerationValue("N")]			None,
				[EnumerationValue("UMPV")]		UseEnvironmentPropertyValue
			}
			public enum InitializeNotReferencedAttributes_Enum
			{
				[EnumerationValue("No")]	No,
				[EnumerationValue("UMPV")]	UseEnvironmentPropertyValue,
				[EnumerationValue("Yes")]	Yes
			}
			public enum JavascriptDebugMode_Enum
			{
				[EnumerationValue("No")]	No,
				[EnumerationValue("Yes")]	Yes
			}
			/// <summary>
			/// The stored No and Yes do not match the member names: "No" is JoinTablesOnTheClient
			/// and "Yes" is JoinTablesOnTheServer.
			/// </summary>
			public enum JoinManagement_Enum
			{
				[EnumerationValue("No")]	JoinTablesOnTheClient,
				[EnumerationValue("UMPV")]	UseEnvironmentPropertyValue,
				[EnumerationValue("Yes")]	JoinTablesOnTheServer
			}
			/// <summary>
			/// UseDefaultForServer stores "Default", while the other two join kinds store Natural
			/// and Outer.
			/// </summary>
			public enum JoinType_Enum
			{
				[EnumerationValue("Default")]	UseDefaultForServer,
				[EnumerationValue("Natural")]	NaturalJoin,
				[EnumerationValue("Outer")]		OuterJoin,
				[EnumerationValue("UMPV")]		UseEnvironmentPropertyValue
			}
			/// <summary>
			/// Stored levels are upper case while member names are Pascal case. Members are
			/// alphabetical, not ordered by severity, so their numbers cannot rank levels: Fatal is
			/// 2 but Info is 3.
			/// </summary>
			public enum LogLevel_Enum
			{
				[EnumerationValue("DEBUG")]	Debug,
				[EnumerationValue("ERROR")]	Error,
				[EnumerationValue("FATAL")]	Fatal,
				[EnumerationValue("INFO")]	Info,
				[EnumerationValue("NONE")]	None,
				[EnumerationValue("WARN")]	Warn
			}
			/// <summary>
			/// Same stored keys and member order as HelpKey_Enum, so the same underlying numbers
			/// apply; for example, F10 is 2.
			/// </summary>
			public enum RefreshKey_Enum
			{
				[EnumerationValue("0")]	Disabled,
				[EnumerationValue("1")]	F1,
				[EnumerationValue("10")]	F10,
				[EnumerationValue("11")]	F11,
				[EnumerationValue("12")]	F12,
				[EnumerationValue("13")]	F13ShiftF1,
				[EnumerationValue("14")]	F14ShiftF2,
				[EnumerationValue("15")]	F15ShiftF3,
				[EnumerationValue("16")]	F16ShiftF4,
				[EnumerationValue("17")]	F17ShiftF5,
				[EnumerationValue("18")]	F18ShiftF6,
				[EnumerationValue("19")]	F19ShiftF7,
				[EnumerationValue("2")]	F2,
				[EnumerationValue("20")]	F20ShiftF8,
				[EnumerationValue("21")]	F21ShiftF9,
				[EnumerationValue("22")]	F22ShiftF10,
				[EnumerationValue("23")]	F23ShiftF11,
				[EnumerationValue("24")]	F24ShiftF12,
				[EnumerationValue("3")]	F3,
				[EnumerationValue("4")]	F4,
				[EnumerationValue("5")]	F5,
				[EnumerationValue("6")]	F6,
				[EnumerationValue("7")]	F7,
				[EnumerationValue("8")]	F8,
				[EnumerationValue("9")]	F9,
				[EnumerationValue("N")]	None,
				[EnumerationValue("UMPV")]	UseEnvironmentPropertyValue
			}
			/// <summary>
			/// Besides No and Yes, two variants store Published and Subscribed, one for each kind
			/// of database.
			/// </summary>
			public enum ReorganizeServerTables_Enum
			{
				[EnumerationValue("No")]			No,
				[EnumerationValue("Published")]		YesPublishedDatabase,
				[EnumerationValue("Subscribed")]	YesSubscribedDatabase,
				[EnumerationValue("Yes")]			Yes
			}
			/// <summary>
			/// Has a single member, Lucene, stored as SEARCH_ENGINE_LUCENE.
			/// </summary>
			public enum SearchEngine_Enum
			{
				[EnumerationValue("SEARCH_ENGINE_LUCENE")]	Lucene
			}
			/// <summary>
			/// False and True store the strings "0" and "1", and UseEnvironmentPropertyValue stores
			/// "UMPV".
			/// </summary>
			public enum Searchable_Enum
			{
				[EnumerationValue("0")]		False,
				[EnumerationValue("1")]		True,
				[EnumerationValue("UMPV")]	UseEnvironmentPropertyValue
			}
			public enum ShowWeekNumbers_Enum
			{
				[EnumerationValue("No")]	No,
				[EnumerationValue("UMPV")]	UseEnvironmentPropertyValue,
				[EnumerationValue("Yes")]	Yes
			}
			/// <summary>
			/// The stored Yes or No says whether non-standard functions are an error: "No" allows
			/// them and "Yes" reports an error.
			/// </summary>
			public enum StandardFunctions_Enum
			{
				[EnumerationValue("No")]	AllowsNonStandardFunctionsWhenSpecifying,
				[EnumerationValue("Yes")]	ErrorOnNonStandardFunctionsWhenSpecifying
			}
			/// <summary>
			/// Three stored values: "GX" covers all files except data views, "No" covers no files
			/// and "Yes" covers all files.
			/// </summary>
			public enum TransactionalIntegrity_Enum
			{
				[EnumerationValue("GX")]	AllFilesExceptDataViews,
				[EnumerationValue("No")]	NoFiles,
				[EnumerationValue("Yes")]	AllFiles
			}
			/// <summary>
			/// Stored values carry an idWebServer_ prefix. WEBRICK maps to the member
			/// ThinHttpServer and WEBDEV2 maps to WebDevWebServer2.
			/// </summary>
			public enum WebServer_Enum
			{
				[EnumerationValue("idWebServer_APACHE")]	ApacheHttpServer,
				[EnumerationValue("idWebServer_IIS")]		InternetInformationServer,
				[EnumerationValue("idWebServer_WEBDEV")]	AspNetDevelopmentWebServer,
				[EnumerationValue("idWebServer_WEBDEV2")]	WebDevWebServer2,
				[EnumerationValue("idWebServer_WEBRICK")]	ThinHttpServer
			}
			#endregion
		}
	}
}
