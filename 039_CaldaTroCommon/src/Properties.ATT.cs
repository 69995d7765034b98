/*
 * Constant key strings and their value sets, grouped under attributes and variables (ATT), ANDROID
 * and three theme styles; no member holds state or runs code. Each key constant gives a C# name to
 * a stored string that often differs from it: Title is "HORIZONTAL_DESCRIPTION" and Id is "Key".
 * Nested _Values classes list the legal values of one key, some as strings and some as ints.
 * Nested _Enum types restate the same strings as numbered members tagged with EnumerationValue. In
 * every _Enum shown, the numbers follow the ordinal order of the tagged strings, not the order of
 * the matching _Values class.
 */
using System.ComponentModel;
using System.Drawing.Design;
using Jalnora.Architecture.BL.Framework;
using Jalnora.Architecture.BL.Properties;
using Jalnora.Architecture.Common.Collections;
using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Architecture.Common.Design;
using Jalnora.Architecture.Common.Languages;
using Jalnora.Architecture.Common.Properties;
using Jalnora.Architecture.Common.Services;
using Jalnora.Architecture.Language.Services;
using Jalnora.Common;
using Jalnora.Common.Collections;
using Jalnora.Common.Helpers;
using Jalnora.Common.Properties;
using Jalnora.Common.Services;
using Jalnora.Common.Util;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Parts;

namespace CaldaTro.Common
{
    public partial class Properties
    {
        public partial class ATT
        {

            /// <summary>
            /// Gx90Compatibility is stored as "EnumCompatibility" and the next key as
            /// "ControlTypeCompatibility". The C# names and the stored strings share little
            /// wording, so search for the string, not the name, when tracing a key.
            /// </summary>
            public const string Gx90Compatibility = "EnumCompatibility";
            public const string Gx90CompatibilityControlType = "ControlTypeCompatibility";
            /// <summary>
            /// Renaming a constant leaves its string, and every comparison against that string,
            /// unchanged. Editing the string changes what matches, so ExposedName must stay
            /// "ExternalName" and ExposedNamespace must stay "ExternalNamespace".
            /// </summary>
            public const string ExposedName = "ExternalName";
            public const string ExposedNamespace = "ExternalNamespace";
            /// <summary>
            /// HasDomain and the next two keys use upper-case strings with underscores, while most
            /// keys here use mixed case; match the stored spelling, whatever style its neighbours
            /// use.
            /// </summary>
            public const string HasDomain = "HAS_DOMAIN";
            /// <summary>
            /// InternalDataTypeString ("OBJ_DATATYPE"), InternalDataType ("Type"), DataType
            /// ("ATTCUSTOMTYPE") and DataTypeString ("DataTypeString") are four distinct keys with
            /// similar names; choose one by its stored string.
            /// </summary>
            public const string InternalDataTypeString = "OBJ_DATATYPE";
            public const string ObjectType = "OBJ_TYPE";
            /// <summary>
            /// The string carries an "Att" prefix ("AttCollection") that the constant name drops.
            /// </summary>
            public const string Collection = "AttCollection";
            public const string IsStandardVariable = "IsStandardVariable";
            /// <summary>
            /// AttIsFormula keeps an "id" prefix in its string, like BasedOn, FileType, Case and
            /// DateFormat below. Formula, further down, is a separate key stored as plain
            /// "Formula".
            /// </summary>
            public const string AttIsFormula = "idATTISFORMULA";
            public const string VallevanMetadata = "VALLEVAN_METADATA";
            public const string AttTimestamp = "ATT_TIMESTAMP";
            public const string IsUserControl = "IsUserControl";
            public const string NotifyContextChange = "NotifyContextChange";
            /// <summary>
            /// InstantiatedAttributes is stored as "ControlRestrictedBy", and Conditions below is
            /// stored as "ControlWhere"; neither string hints at its constant name.
            /// </summary>
            public const string InstantiatedAttributes = "ControlRestrictedBy";
            /// <summary>
            /// AutonumberStart and AutonumberStep are declared apart from Autonumber ("AUTONUMBER")
            /// and AutonumberForReplication further down, although all four strings share the
            /// "AUTONUMBER" stem.
            /// </summary>
            public const string AutonumberStart = "AUTONUMBER_START";
            public const string AutonumberStep = "AUTONUMBER_STEP";
            /// <summary>
            /// EnumeratedDomain ("AttEnumeratedDomain") and BasedOnEnumerated ("IsEnumerated") are
            /// different keys.
            /// </summary>
            public const string EnumeratedDomain = "AttEnumeratedDomain";
            public const string ValidationFailedMessage = "AttValidationFailedMsg";
            /// <summary>
            /// IsPassword is stored as "DKL_ISPASSWORD". Ispassword below differs from it only in
            /// letter case and is stored as "IsPassword", so a one-letter case slip in the C# name
            /// selects the other key.
            /// </summary>
            public const string IsPassword = "DKL_ISPASSWORD";
            public const string IsRowGuid = "DKL_ISROWGUID";
            public const string AutogenerateGuid = "AUTOGENERATE_GUID";
            /// <summary>
            /// ContentType and Display carry a "PROP_BLOB_" prefix in their strings. This Display
            /// is a key string and is unrelated to the Display_Enum in ActionGroupClassThemeStyle.
            /// </summary>
            public const string ContentType = "PROP_BLOB_CONTENTTYPE";
            public const string Display = "PROP_BLOB_DISPLAY";
            public const string Decimals = "Decimals";
            /// <summary>
            /// Domain ("DomainKey") and HasDomain ("HAS_DOMAIN") are separate keys.
            /// </summary>
            public const string Domain = "DomainKey";
            /// <summary>
            /// BasedOn ("idBasedOn") and BasedOnAttribute ("VarBasedOn") are distinct keys despite
            /// their shared stem.
            /// </summary>
            public const string BasedOn = "idBasedOn";
            public const string BasedOnAttribute = "VarBasedOn";
            /// <summary>
            /// Count is stored in all lower case ("count"), unlike its neighbours, so a
            /// case-respecting comparison matches only that spelling.
            /// </summary>
            public const string Count = "count";
            public const string FileTypeAttribute = "AttFileTypeAtt";
            public const string FileNameAttribute = "AttFileNameAtt";
            public const string HorizontalAlignment = "HorizontalAlignment";

            public const string AttBaseClass = "AttBaseClass";
            public const string AttModelId = "AttModelId";
            /// <summary>
            /// AttriClass is stored as "Class"; ThemeClass further down is a separate key
            /// ("ATTThemeClass").
            /// </summary>
            public const string AttriClass = "Class";
            public const string ContextualTitle = "ContextualTitle";
            public const string ControlTitle = "ControlTitle";
            /// <summary>
            /// ControlType_Values, declared below, holds int constants that carry this key's name.
            /// </summary>
            public const string ControlType = "ControlType";
            public const string Conditions = "ControlWhere";
            public const string DataSourceFrom = "DataSourceFrom";
            public const string DataProvider = "DataProvider";
            /// <summary>
            /// Parameters is stored as "DataProviderParameters"; the short C# name drops the
            /// DataProvider part that the string keeps.
            /// </summary>
            public const string Parameters = "DataProviderParameters";
            /// <summary>
            /// These two constants keep the stored spelling only up to letter case:
            /// "DPItemDescriptionFieldSpecifier" becomes Dpitemdescriptionfieldspecifier.
            /// </summary>
            public const string Dpitemdescriptionfieldspecifier = "DPItemDescriptionFieldSpecifier";
            public const string Dpitemvaluesfieldspecifier = "DPItemValuesFieldSpecifier";
            /// <summary>
            /// EnableNationalLanguageSupport is stored as "DB_NLS_SUPPORT"; its value class further
            /// down uses the strings "No" and "Yes".
            /// </summary>
            public const string EnableNationalLanguageSupport = "DB_NLS_SUPPORT";
            /// <summary>
            /// InitialValue ("ATT_INITIAL_VALUE") and Picture ("ATT_PICTURE") share the "ATT_"
            /// prefix only in their strings.
            /// </summary>
            public const string InitialValue = "ATT_INITIAL_VALUE";
            /// <summary>
            /// Height and Width carry a "Gx" prefix in their strings ("GxHeight", "GxWidth") that
            /// the names drop.
            /// </summary>
            public const string Height = "GxHeight";
            public const string Width = "GxWidth";
            /// <summary>
            /// Title and ColumnTitle map to "HORIZONTAL_DESCRIPTION" and "VERTICAL_DESCRIPTION".
            /// Both are distinct from Description ("Description"), ControlTitle and
            /// ContextualTitle.
            /// </summary>
            public const string Title = "HORIZONTAL_DESCRIPTION";
            public const string FileType = "idATTEXT";
            public const string Case = "idCHARCASE";
            public const string DateFormat = "idDATEFORMAT";
            /// <summary>
            /// EnumValues ("IDEnumDefinedValues") starts with upper-case "ID", unlike the "id"
            /// prefix of its neighbours, which matters wherever strings are compared with case.
            /// </summary>
            public const string EnumValues = "IDEnumDefinedValues";
            public const string Help = "idHELPSOURCE";
            public const string HourFormat = "idHOURFORMAT";
            public const string IsAutoDefinedVariable = "idIsAutoDefinedVariable";
            public const string IsSmartDeviceControl = "idIsSDControl";
            /// <summary>
            /// LeftFill is stored as "idNUMNUMBERS" and Prefix as "idNUMPREFIX"; the names share
            /// none of the stored wording.
            /// </summary>
            public const string LeftFill = "idNUMNUMBERS";
            public const string Prefix = "idNUMPREFIX";
            public const string ThousandSeparator = "idTHOUSANDSEP";
            public const string Design = "IS_DESIGN";
            public const string IsSubtype = "IS_SUBTYPE";
            /// <summary>
            /// Ispassword is not IsPassword: see the note on IsPassword above.
            /// </summary>
            public const string Ispassword = "IsPassword";
            public const string Length = "Length";
            public const string Name = "Name";
            public const string Description = "Description";
            public const string Picture = "ATT_PICTURE";
            /// <summary>
            /// AttType and AttSubtype are stored under their own names. Supertype ("SuperTypeKey")
            /// further down is a separate key.
            /// </summary>
            public const string AttType = "AttType";
            public const string AttSubtype = "AttSubtype";
            public const string BasedOnEnumerated = "IsEnumerated";
            
            /// <summary>
            /// Most keys from MimeType to EnableAuthorization carry the "DKL_" prefix in their
            /// strings. Casing and Encryption have int value sets in Casing_Values and
            /// Encryption_Values below.
            /// </summary>
            public const string MimeType = "DKL_MIME_TYPE";
            public const string MaximumUploadSize = "MaximumUploadSize";
            public const string RightTrim = "DKL_RIGHT_TRIM";
            public const string Casing = "DKL_CASING";
            public const string Encryption = "DKL_ENCRYPTION";
            public const string EnableAuthorization = "DKL_ENABLE_ATT_AUTH";
            /// <summary>
            /// Suggest is stored as "EditAutocomplete", while InputHistory further down is stored
            /// as "Autocomplete". SuggestMaxItems is stored as plain "MaxItems".
            /// </summary>
            public const string Suggest = "EditAutocomplete";
            public const string SuggestMaxItems = "MaxItems";
            public const string TooltipText = "TooltipText";
            /// <summary>
            /// InviteMessage is stored in lower case as "invitemsg".
            /// </summary>
            public const string InviteMessage = "invitemsg";
            public const string FilterOperator = "FilterOperator";
            /// <summary>
            /// The codes 0 to 3 are contiguous here, unlike ControlType_Values.
            /// </summary>
            public class Format_Values
            {
                public const int Text = 0;
                public const int Html = 1;
                public const int RawHtml = 2;
                public const int TextWithMeaningfulSpaces = 3;
            }
            /// <summary>
            /// Format is stored as "GxFormat", with the same "Gx" prefix as Height and Width.
            /// </summary>
            public const string Format = "GxFormat";
            public const string Fill = "Fill";
            /// <summary>
            /// These values are the strings "0", "1" and "2", not ints. Checking them against an
            /// int, such as a Format_Values code, needs a conversion first, because comparing a
            /// string constant with an int does not compile in C#.
            /// </summary>
            public class Dimensions_Values
            {
                public const string Scalar = "0";
                public const string Vector = "1";
                public const string Matrix = "2";
            }
            /// <summary>
            /// Dimensions is stored as "AttNumDim". RowCount, ColCount, Rows ("AttRows") and
            /// Columns ("AttCols") are four separate keys.
            /// </summary>
            public const string Dimensions = "AttNumDim";
            public const string RowCount = "RowCount";
            public const string ColCount = "ColCount";
            public const string Rows = "AttRows";
            public const string Columns = "AttCols";
            public const string CaseSensitive = "CaseSensitive";
            public const string AutoResize = "AutoResize";
            public const string BackColor = "BackColor";
            public const string RegularExpression = "AttRegEx";
            /// <summary>
            /// Values is stored as "ControlValues". It is not DataSourceFrom_Values.Values, which
            /// is the value string "Values".
            /// </summary>
            public const string Values = "ControlValues";
            public const string Signed = "Signed";
            /// <summary>
            /// MaximumLength ("AttMaxLen") differs from Length ("Length") and from AverageLength
            /// ("AttAvgLen") further down.
            /// </summary>
            public const string MaximumLength = "AttMaxLen";
            public const string EmptyAsNull = "EmptyAsNull";
            /// <summary>
            /// The nine media keys come in Name, URI and Type triples for image, audio and video,
            /// each stored with a "Type" prefix; for example, ImageURI is "TypeImageURI".
            /// </summary>
            public const string ImageName = "TypeImageName";
            public const string ImageURI = "TypeImageURI";
            public const string ImageType = "TypeImageType";
            public const string AudioName = "TypeAudioName";
            public const string AudioURI = "TypeAudioURI";
            public const string AudioType = "TypeAudioType";
            public const string VideoName = "TypeVideoName";
            public const string VideoURI = "TypeVideoURI";
            public const string VideoType = "TypeVideoType";
            public const string Autonumber = "AUTONUMBER";
            public const string Font = "Font";
            public const string ForeColor = "ForeColor";
            public const string Formula = "Formula";
            /// <summary>
            /// SortDescriptions is stored in the singular, as "ControlSortDescription".
            /// </summary>
            public const string SortDescriptions = "ControlSortDescription";
            /// <summary>
            /// This string is equal to ANDROID.HelpKeyword, so the two constants compare alike.
            /// Help ("idHELPSOURCE") is a different key.
            /// </summary>
            public const string HelpKeyword = "HelpKeyword";
            /// <summary>
            /// Default is 0, so an int field that was never assigned reads as Default under these
            /// codes.
            /// </summary>
            public class Casing_Values
            {
                public const int Default = 0;
                public const int LowerCase = 1;
                public const int UpperCase = 2;
                public const int ProperCase = 3;
                public const int SentenceCase = 4;
            }
            /// <summary>
            /// None is 0, so a zero int means no encryption under these codes.
            /// </summary>
            public class Encryption_Values
            {
                public const int None = 0;
                public const int Hashed = 1;
                public const int Encrypted = 2;
            }
            /// <summary>
            /// The codes run from 0 to 2, with No at 0.
            /// </summary>
            public class Suggest_Values
            {
                public const int No = 0;
                public const int OnRequest = 1;
                public const int Incremental = 2;
            }
            /// <summary>
            /// There are two codes: BeginsWith is 0 and Contains is 1.
            /// </summary>
            public class FilterOperator_Values
            {
                public const int BeginsWith = 0;
                public const int Contains = 1;
            }
            /// <summary>
            /// These codes are not contiguous: 5 and 8 to 19 have no constant, and Image is 20. Do
            /// not treat them as indexes into a list of control types.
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
            /// These int codes belong to the RadioDirection key, which is stored as
            /// "ControlDirection".
            /// </summary>
            public class RadioDirection_Values
            {
                public const int Horizontal = 0;
                public const int Vertical = 1;
            }

            /// <summary>
            /// ATT holds only constants and nested types, so an instance made through this
            /// constructor carries no state.
            /// </summary>
            public ATT()
            {
            }

            /// <summary>
            /// The values are the strings "No" and "Yes". As with ATT, the constructor is empty and
            /// instances carry no state.
            /// </summary>
            public class EnableNationalLanguageSupport_Values
            {
                public const string No = "No";
                public const string Yes = "Yes";
                public EnableNationalLanguageSupport_Values()
                {
                }
            }
            /// <summary>
            /// DataProvider here has the same text as the ATT.DataProvider key, so a value and a
            /// key share "DataProvider" and only their context tells them apart.
            /// </summary>
            public class DataSourceFrom_Values 
            { 
                public const string Attributes = "Attributes"; 
                public const string DataProvider = "DataProvider"; 
                public const string Values = "Values"; 
            }
            /// <summary>
            /// V_1x is the string "1", not the int 1. UseEnvironmentPropertyValue is "UMPV", the
            /// same string that several ANDROID value classes use for a member of the same name.
            /// </summary>
            public class AutomaticWidthScaleFactor_Values
            {
                public const string V_1x = "1";
                public const string V_2x = "2";
                public const string UseEnvironmentPropertyValue = "UMPV";
            }
            /// <summary>
            /// The stored strings differ from the names: FirstLetterOfEachWord is stored as
            /// "EachWord".
            /// </summary>
            public class AutoCapitalization_Values
            {
                public const string FirstLetterOfEachWord = "EachWord";
                public const string FirstWord = "FirstWord";
                public const string None = "None";
            }

            /// <summary>
            /// InputHistory is stored as "Autocomplete", which does not equal the Suggest string
            /// "EditAutocomplete".
            /// </summary>
            public const string InputHistory = "Autocomplete";
            public const string InputType = "InputType";
            public const string AutoCorrection="AutoCorrection";
            public const string AutoCapitalization="AutoCapitalization";
            /// <summary>
            /// ItemDescriptions and ItemValues keep a "Control" prefix in their strings, as do
            /// UncheckedValue, CheckedValue and RadioDirection below.
            /// </summary>
            public const string ItemDescriptions = "ControlItemDescription";
            public const string ItemValues = "ControlItemValues";
            /// <summary>
            /// The string is spelled "ControlUnCheckValue", with a capital C in the middle that the
            /// name UncheckedValue does not have.
            /// </summary>
            public const string UncheckedValue = "ControlUnCheckValue";
            public const string CheckedValue = "ControlCheckValue";
            public const string RadioDirection = "ControlDirection";

            /// <summary>
            /// EmptyItem is stored as "AddEmptyItem"; EmptyItemText is stored under its own name.
            /// </summary>
            public const string EmptyItem = "AddEmptyItem";
            public const string EmptyItemText = "EmptyItemText";

            public const string AttEditNewVariable = "AttEditNewVariable";
            public const string AttEditDontAssign = "AttEditDontAssign";
            public const string AttEditNameProtected = "AttEditNameProtected";
            public const string AttEditDisableArrays = "AttEditDisableArrays";

            /// <summary>
            /// Compatible is stored as "Compatibility", so a match on the member's spelling would
            /// miss it.
            /// </summary>
            public class EmptyAsNull_Values
            {
                public const string Yes = "Yes";
                public const string No = "No";
                public const string Compatible = "Compatibility";
            }

            /// <summary>
            /// Supertype is stored as "SuperTypeKey" and AutonumberForReplication as
            /// "AUTONUMBER_FORREPLICATION".
            /// </summary>
            public const string Supertype = "SuperTypeKey";
            public const string AverageLength = "AttAvgLen";
            public const string AutonumberForReplication = "AUTONUMBER_FORREPLICATION";

            /// <summary>
            /// AllowNull is stored in upper case as "ALLOWNULL"; EmptyAsNull is a separate key.
            /// </summary>
            public const string AllowNull = "ALLOWNULL";
            public const string DataType = "ATTCUSTOMTYPE";
            public const string ThemeClass = "ATTThemeClass";
            public const string ValueRange = "AttValueRange";
            /// <summary>
            /// AutomaticWidthScaleFactor is stored as "AttWidthScale" and takes the strings in
            /// AutomaticWidthScaleFactor_Values.
            /// </summary>
            public const string AutomaticWidthScaleFactor = "AttWidthScale";
            public const string DataTypeString = "DataTypeString";
            /// <summary>
            /// The Dynamic and Fixed constants end in "Value", but their strings end in "Values";
            /// only the CustomValues pair matches.
            /// </summary>
            public const string IsUserControlWithCustomValues = "IsUserControlWithCustomValues";
            public const string IsUserControlWithDynamicValue = "IsUserControlWithDynamicValues";
            public const string IsUserControlWithFixedValue = "IsUserControlWithFixedValues";
            /// <summary>
            /// Id is stored as the bare string "Key". Domain and Supertype also end in "Key" but
            /// are distinct strings.
            /// </summary>
            public const string Id = "Key";
            public const string ObjectMetadata = "OBJECT_METADATA";
            /// <summary>
            /// InternalDataType is stored as the short string "Type". ObjectType ("OBJ_TYPE") and
            /// AttType ("AttType") are other keys.
            /// </summary>
            public const string InternalDataType = "Type";
            public const string ColumnTitle = "VERTICAL_DESCRIPTION";
        }

        /// <summary>
        /// Every value class in ANDROID has an _Enum twin whose EnumerationValue strings equal its
        /// constants.
        /// </summary>
        public class ANDROID
        {
            #region Properties

            /// <summary>
            /// JavaPackageName is stored as "PACKAGE" and FirstYearOf20thCentury as "YEAR_LIMIT".
            /// </summary>
            public const string JavaPackageName = "PACKAGE";
            public const string FirstDayOfWeek = "FIRST_WD_DATEPICKER";
            public const string FirstYearOf20thCentury = "YEAR_LIMIT";
            /// <summary>
            /// The paths are stored as "CompilerJava", "Make", "Classpath" and "InterpreterPath";
            /// only the last two match their names.
            /// </summary>
            public const string CompilerPath = "CompilerJava";
            public const string MakePath = "Make";
            public const string Classpath = "Classpath";
            public const string UseDecimalArithmetic = "DECIMAL_MATH";
            public const string CreateDatabaseOptions = "CreateDataBaseOptions";
            public const string ReorganizationOptions = "ReorganizationOptions";
            public const string BlankWhenEmpty = "BLANK_EMPTY_DATE";
            public const string IsWebGenerator = "IS_WEB_GEN";
            public const string GeneratorEnabled = "SD_GENERATOR_ENABLED";
            public const string InterpreterPath = "InterpreterPath";
            /// <summary>
            /// TransactionalIntegrity is stored as "COMMITMENT" and takes the strings in
            /// TransactionalIntegrity_Values.
            /// </summary>
            public const string TransactionalIntegrity = "COMMITMENT";
            public const string InitializeNotReferencedAttributes = "INITIALIZE_NEW";
            public const string ShowWeekNumbers = "WNUM_DATEPICKER";
            public const string EnableDatepicker = "idUSE_WEB_DATEPICKER";
            public const string MainGenerator = "MAIN_GEN";
            public const string MainDbms = "MAIN_DBMS";
            public const string DateFormatInCtodFunction = "CTOD_FMT";
            /// <summary>
            /// This string is equal to ATT.HelpKeyword.
            /// </summary>
            public const string HelpKeyword = "HelpKeyword";

            #endregion
                        
            /// <summary>
            /// EnableDatepicker_Values, ShowWeekNumbers_Values and
            /// InitializeNotReferencedAttributes_Values share the same three strings, so a value
            /// alone does not show which key it came from.
            /// </summary>
            public class EnableDatepicker_Values
            {
                public const string Yes = "Yes";
                public const string No = "No";
                public const string UseEnvironmentPropertyValue = "UMPV";
            }

            public class ShowWeekNumbers_Values
            {
                public const string Yes = "Yes";
                public const string No = "No";
                public const string UseEnvironmentPropertyValue = "UMPV";
            }

            public class InitializeNotReferencedAttributes_Values
            {
                public const string Yes = "Yes";
                public const string No = "No";
                public const string UseEnvironmentPropertyValue = "UMPV";
            }

            /// <summary>
            /// Match this class with its _Enum twin by string, not by declaration order.
            /// </summary>
            public class FirstDayOfWeek_Values
            {
                public const string Monday = "Monday";
                public const string Sunday = "Sunday";
                public const string UseEnvironmentPropertyValue = "UMPV";
            }

            /// <summary>
            /// NoFiles is stored as "No" and AllFiles as "Yes", so these constants equal the Yes
            /// and No strings of other value classes.
            /// </summary>
            public class TransactionalIntegrity_Values
            {
                public const string NoFiles = "No";
                public const string AllFilesExceptDataViews = "GX";
                public const string AllFiles = "Yes";
            }

            /// <summary>
            /// The stored values are short codes, not patterns: MmDdYyyy is "ENG4" and
            /// LanguageDependent is "L". The member names give the format.
            /// </summary>
            public class DateFormatInCtodFunction_Values
            {
                public const string MmDdYy = "ENG";
                public const string MmDdYyyy = "ENG4";
                public const string LanguageDependent = "L";
                public const string DdMmYy = "SPA";
                public const string DdMmYyyy = "SPA4";
                public const string YyyyMmDd = "Y4MD";
                public const string YyMmDd = "YMD";
            }

            /// <summary>
            /// These values are the single letters "Y" and "N", unlike the "Yes" and "No" of the
            /// other ANDROID value classes, so values from the two sets never compare equal.
            /// </summary>
            public class UseDecimalArithmetic_Values
            {
                public const string Yes = "Y";
                public const string No = "N";
            }

            /// <summary>
            /// The members are numbered by the ordinal order of their strings: "ENG" &lt; "ENG4"
            /// &lt; "L" &lt; "SPA" &lt; "SPA4" &lt; "Y4MD" &lt; "YMD" gives 0 to 6. "Y4MD" comes
            /// before "YMD" because '4' sorts before 'M'.
            /// </summary>
            public enum DateFormatInCtodFunction_Enum
            {
                [EnumerationValue("ENG")]
                MmDdYy = 0,
                [EnumerationValue("ENG4")]
                MmDdYyyy = 1,
                [EnumerationValue("L")]
                LanguageDependent = 2,
                [EnumerationValue("SPA")]
                DdMmYy = 3,
                [EnumerationValue("SPA4")]
                DdMmYyyy = 4,
                [EnumerationValue("Y4MD")]
                YyyyMmDd = 5,
                [EnumerationValue("YMD")]
                YyMmDd = 6,
            }

            /// <summary>
            /// "No" &lt; "UMPV" &lt; "Yes" gives No 0, UseEnvironmentPropertyValue 1 and Yes 2,
            /// while EnableDatepicker_Values declares Yes first; a member's number is not its
            /// position in the value class.
            /// </summary>
            public enum EnableDatepicker_Enum
            {
                [EnumerationValue("No")]
                No = 0,
                [EnumerationValue("UMPV")]
                UseEnvironmentPropertyValue = 1,
                [EnumerationValue("Yes")]
                Yes = 2,
            }

            /// <summary>
            /// "Monday" &lt; "Sunday" &lt; "UMPV", so UseEnvironmentPropertyValue is 2 here but 1
            /// in the Yes/UMPV/No enums. The same member name carries different numbers in
            /// different enums.
            /// </summary>
            public enum FirstDayOfWeek_Enum
            {
                [EnumerationValue("Monday")]
                Monday = 0,
                [EnumerationValue("Sunday")]
                Sunday = 1,
                [EnumerationValue("UMPV")]
                UseEnvironmentPropertyValue = 2,
            }

            public enum InitializeNotReferencedAttributes_Enum
            {
                [EnumerationValue("No")]
                No = 0,
                [EnumerationValue("UMPV")]
                UseEnvironmentPropertyValue = 1,
                [EnumerationValue("Yes")]
                Yes = 2,
            }

            public enum ShowWeekNumbers_Enum
            {
                [EnumerationValue("No")]
                No = 0,
                [EnumerationValue("UMPV")]
                UseEnvironmentPropertyValue = 1,
                [EnumerationValue("Yes")]
                Yes = 2,
            }

            /// <summary>
            /// "GX" sorts before "No" and "Yes", so AllFilesExceptDataViews is 0 even though the
            /// value class lists it second. That makes default(TransactionalIntegrity_Enum)
            /// AllFilesExceptDataViews, not NoFiles.
            /// </summary>
            public enum TransactionalIntegrity_Enum
            {
                [EnumerationValue("GX")]
                AllFilesExceptDataViews = 0,
                [EnumerationValue("No")]
                NoFiles = 1,
                [EnumerationValue("Yes")]
                AllFiles = 2,
            }

            /// <summary>
            /// "N" &lt; "Y" puts No at 0, so default(UseDecimalArithmetic_Enum) is No.
            /// </summary>
            public enum UseDecimalArithmetic_Enum
            {
                [EnumerationValue("N")]
                No = 0,
                [EnumerationValue("Y")]
                Yes = 1,
            }
        }

        public partial class ActionGroupClassThemeStyle
        {
            /// <summary>
            /// These enums tag members with CSS keyword strings. Member Null is 0 with an empty
            /// tag, so a default-initialized field of any of these types is Null, not a keyword
            /// such as None.
            /// </summary>
            public enum Display_Enum
            {
                [EnumerationValue("")]
                Null = 0,
                [EnumerationValue("block")]
                Block = 1,
                [EnumerationValue("inherit")]
                Inherit = 2,
                [EnumerationValue("inline")]
                Inline = 3,
                [EnumerationValue("inline-block")]
                InlineBlock = 4,
                [EnumerationValue("inline-table")]
                InlineTable = 5,
                [EnumerationValue("list-item")]
                ListItem = 6,
                [EnumerationValue("none")]
                None = 7,
                [EnumerationValue("run-in")]
                RunIn = 8,
                [EnumerationValue("table")]
                Table = 9,
                [EnumerationValue("table-caption")]
                TableCaption = 10,
                [EnumerationValue("table-cell")]
                TableCell = 11,
                [EnumerationValue("table-column")]
                TableColumn = 12,
                [EnumerationValue("table-column-group")]
                TableColumnGroup = 13,
                [EnumerationValue("table-footer-group")]
                TableFooterGroup = 14,
                [EnumerationValue("table-header-group")]
                TableHeaderGroup = 15,
                [EnumerationValue("table-row")]
                TableRow = 16,
                [EnumerationValue("table-row-group")]
                TableRowGroup = 17,
            }

            /// <summary>
            /// Null is 0 and None is 2, so an unset Float_Enum field is Null, not None.
            /// </summary>
            public enum Float_Enum
            {
                [EnumerationValue("")]
                Null = 0,
                [EnumerationValue("left")]
                Left = 1,
                [EnumerationValue("none")]
                None = 2,
                [EnumerationValue("right")]
                Right = 3,
            }

            public enum FontStyle_Enum
            {
                [EnumerationValue("")]
                Null = 0,
                [EnumerationValue("italic")]
                Italic = 1,
                [EnumerationValue("normal")]
                Normal = 2,
                [EnumerationValue("oblique")]
                Oblique = 3,
            }

            public enum FontVariant_Enum
            {
                [EnumerationValue("")]
                Null = 0,
                [EnumerationValue("normal")]
                Normal = 1,
                [EnumerationValue("small-caps")]
                SmallCaps = 2,
            }

            /// <summary>
            /// Digits sort before letters, so "100" to "900" take 1 to 9, and "bold", "bolder",
            /// "lighter" and "normal" take 10 to 13. For example, V_400 is 4 and Normal is 13.
            /// </summary>
            public enum FontWeight_Enum
            {
                [EnumerationValue("")]
                Null = 0,
                [EnumerationValue("100")]
                V_100 = 1,
                [EnumerationValue("200")]
                V_200 = 2,
                [EnumerationValue("300")]
                V_300 = 3,
                [EnumerationValue("400")]
                V_400 = 4,
                [EnumerationValue("500")]
                V_500 = 5,
                [EnumerationValue("600")]
                V_600 = 6,
                [EnumerationValue("700")]
                V_700 = 7,
                [EnumerationValue("800")]
                V_800 = 8,
                [EnumerationValue("900")]
                V_900 = 9,
                [EnumerationValue("bold")]
                Bold = 10,
                [EnumerationValue("bolder")]
                Bolder = 11,
                [EnumerationValue("lighter")]
                Lighter = 12,
                [EnumerationValue("normal")]
                Normal = 13,
            }

            public enum ImeMode_Enum
            {
                [EnumerationValue("")]
                Null = 0,
                [EnumerationValue("active")]
                Active = 1,
                [EnumerationValue("auto")]
                Auto = 2,
                [EnumerationValue("disabled")]
                Disabled = 3,
                [EnumerationValue("inactive")]
                Inactive = 4,
            }

            /// <summary>
            /// The only members are Null and Inset, so this type can express the keyword or its
            /// absence and nothing else.
            /// </summary>
            public enum Inset_Enum
            {
                [EnumerationValue("")]
                Null = 0,
                [EnumerationValue("inset")]
                Inset = 1,
            }

            public enum ListStylePosition_Enum
            {
                [EnumerationValue("")]
                Null = 0,
                [EnumerationValue("inside")]
                Inside = 1,
                [EnumerationValue("outside")]
                Outside = 2,
            }

            /// <summary>
            /// "decimal" sorts before "disc", so Decimal is 2 and Disc is 3.
            /// </summary>
            public enum ListStyleType_Enum
            {
                [EnumerationValue("")]
                Null = 0,
                [EnumerationValue("circle")]
                Circle = 1,
                [EnumerationValue("decimal")]
                Decimal = 2,
                [EnumerationValue("disc")]
                Disc = 3,
                [EnumerationValue("lower-alpha")]
                LowerAlpha = 4,
                [EnumerationValue("lower-roman")]
                LowerRoman = 5,
                [EnumerationValue("none")]
                None = 6,
                [EnumerationValue("square")]
                Square = 7,
                [EnumerationValue("upper-roman")]
                UpperRoman = 8,
            }

            public enum MozBoxSizing_Enum
            {
                [EnumerationValue("")]
                Null = 0,
                [EnumerationValue("border-box")]
                BorderBox = 1,
                [EnumerationValue("content-box")]
                ContentBox = 2,
                [EnumerationValue("padding-box")]
                PaddingBox = 3,
            }

            public enum Overflow_Enum
            {
                [EnumerationValue("")]
                Null = 0,
                [EnumerationValue("auto")]
                Auto = 1,
                [EnumerationValue("hidden")]
                Hidden = 2,
                [EnumerationValue("scroll")]
                Scroll = 3,
                [EnumerationValue("visible")]
                Visible = 4,
            }

            public enum Position_Enum
            {
                [EnumerationValue("")]
                Null = 0,
                [EnumerationValue("absolute")]
                Absolute = 1,
                [EnumerationValue("fixed")]
                Fixed = 2,
                [EnumerationValue("inherit")]
                Inherit = 3,
                [EnumerationValue("relative")]
                Relative = 4,
                [EnumerationValue("static")]
                Static = 5,
            }

            /// <summary>
            /// Left is 3, not 1, because "center" and "justify" sort before "left".
            /// </summary>
            public enum TextAlign_Enum
            {
                [EnumerationValue("")]
                Null = 0,
                [EnumerationValue("center")]
                Center = 1,
                [EnumerationValue("justify")]
                Justify = 2,
                [EnumerationValue("left")]
                Left = 3,
                [EnumerationValue("right")]
                Right = 4,
            }

            public enum TextDecoration_Enum
            {
                [EnumerationValue("")]
                Null = 0,
                [EnumerationValue("blink")]
                Blink = 1,
                [EnumerationValue("line-through")]
                LineThrough = 2,
                [EnumerationValue("none")]
                None = 3,
                [EnumerationValue("overline")]
                Overline = 4,
                [EnumerationValue("underline")]
                Underline = 5,
            }

            public enum TextOverflow_Enum
            {
                [EnumerationValue("")]
                Null = 0,
                [EnumerationValue("clip")]
                Clip = 1,
                [EnumerationValue("ellipsis")]
                Ellipsis = 2,
            }

            public enum TextTransform_Enum
            {
                [EnumerationValue("")]
                Null = 0,
                [EnumerationValue("capitalize")]
                Capitalize = 1,
                [EnumerationValue("lowercase")]
                Lowercase = 2,
                [EnumerationValue("none")]
                None = 3,
                [EnumerationValue("uppercase")]
                Uppercase = 4,
            }

            /// <summary>
            /// "text-top" sorts before "top" because 'e' precedes 'o', so TextTop is 7 and Top is
            /// 8.
            /// </summary>
            public enum VerticalAlign_Enum
            {
                [EnumerationValue("")]
                Null = 0,
                [EnumerationValue("baseline")]
                Baseline = 1,
                [EnumerationValue("bottom")]
                Bottom = 2,
                [EnumerationValue("middle")]
                Middle = 3,
                [EnumerationValue("sub")]
                Sub = 4,
                [EnumerationValue("super")]
                Super = 5,
                [EnumerationValue("text-bottom")]
                TextBottom = 6,
                [EnumerationValue("text-top")]
                TextTop = 7,
                [EnumerationValue("top")]
                Top = 8,
            }

            /// <summary>
            /// "collapse" sorts first, so Hidden is 2 and Visible is 4.
            /// </summary>
            public enum Visibility_Enum
            {
                [EnumerationValue("")]
                Null = 0,
                [EnumerationValue("collapse")]
                Collapse = 1,
                [EnumerationValue("hidden")]
                Hidden = 2,
                [EnumerationValue("inherit")]
                Inherit = 3,
                [EnumerationValue("visible")]
                Visible = 4,
            }

            /// <summary>
            /// "normal" sorts before "nowrap" because 'r' precedes 'w', giving Normal 1 and Nowrap
            /// 2.
            /// </summary>
            public enum WhiteSpace_Enum
            {
                [EnumerationValue("")]
                Null = 0,
                [EnumerationValue("normal")]
                Normal = 1,
                [EnumerationValue("nowrap")]
                Nowrap = 2,
                [EnumerationValue("pre")]
                Pre = 3,
            }
        }

        /// <summary>
        /// Font settings here have both _Enum types and _Values classes, and each _Values constant
        /// equals the tag on the enum member of the same name.
        /// </summary>
        public class ApplicationBarsSDClassThemeStyle
        {
            public const string BackButtonClass = "application_bar_back_button_class";
            public const string BackButtonImage = "application_bar_back_button_image";
            public const string BackButtonText = "application_bar_back_button_text";
            public const string DefaultButtonClass = "application_bar_default_button_class";
            public const string Icon = "application_bar_icon";
            /// <summary>
            /// BackgroundColor, BackgroundImage and ResponsiveRuleId use the same strings as in
            /// ApplicationSDClassThemeStyle.
            /// </summary>
            public const string BackgroundColor = "background_color";
            public const string BackgroundImage = "background_image";
            /// <summary>
            /// Forecolor is stored as "color", not under its own name.
            /// </summary>
            public const string Forecolor = "color";
            public const string ResponsiveRuleId = "ResponsiveRuleId";
            /// <summary>
            /// Font and the five keys after it share the "sd_font" stem in their strings.
            /// FontCategory, FontStyle and FontWeight take values from the classes below.
            /// </summary>
            public const string Font = "sd_font";
            public const string FontCategory = "sd_font_category";
            public const string FontFamily = "sd_font_family";
            public const string FontSize = "sd_font_size";
            public const string FontStyle = "sd_font_style";
            public const string FontWeight = "sd_font_weight";
            /// <summary>
            /// CanRename, Description and Name carry the "ThemeStyle" prefix and equal the same
            /// three keys in ApplicationSDClassThemeStyle.
            /// </summary>
            public const string CanRename = "ThemeStyleCanRename";
            public const string Description = "ThemeStyleDescription";
            public const string Name = "ThemeStyleName";
            public const string TitleImage = "title_image";

            /// <summary>
            /// "caption1" &lt; "caption2" and "headline" &lt; "subheadline", so Caption1 is 2,
            /// Caption2 is 3, Headline is 5 and Subheadline is 6.
            /// </summary>
            public enum FontCategory_Enum
            {
                [EnumerationValue("")]
                Null = 0,
                [EnumerationValue("body")]
                Body = 1,
                [EnumerationValue("caption1")]
                Caption1 = 2,
                [EnumerationValue("caption2")]
                Caption2 = 3,
                [EnumerationValue("footnote")]
                Footnote = 4,
                [EnumerationValue("headline")]
                Headline = 5,
                [EnumerationValue("subheadline")]
                Subheadline = 6,
            }

            /// <summary>
            /// Unlike ActionGroupClassThemeStyle.FontStyle_Enum, this enum has no Oblique member.
            /// The two are distinct types, and C# gives no implicit conversion between them.
            /// </summary>
            public enum FontStyle_Enum
            {
                [EnumerationValue("")]
                Null = 0,
                [EnumerationValue("italic")]
                Italic = 1,
                [EnumerationValue("normal")]
                Normal = 2,
            }

            /// <summary>
            /// Bold is 1 here but 10 in ActionGroupClassThemeStyle.FontWeight_Enum, so casting the
            /// number across lands on V_100. Convert through the string "bold" instead.
            /// </summary>
            public enum FontWeight_Enum
            {
                [EnumerationValue("")]
                Null = 0,
                [EnumerationValue("bold")]
                Bold = 1,
                [EnumerationValue("normal")]
                Normal = 2,
            }

            /// <summary>
            /// These constants restate the enum tags as plain strings, and Null equals the Null
            /// member's tag.
            /// </summary>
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
        }

        /// <summary>
        /// Several key strings are shared with ApplicationBarsSDClassThemeStyle: background_color,
        /// background_image, ResponsiveRuleId and the three ThemeStyle keys. The image keys here
        /// are this class's own.
        /// </summary>
        public class ApplicationSDClassThemeStyle
        {
            public const string BackgroundColor = "background_color";
            public const string BackgroundImage = "background_image";
            /// <summary>
            /// BackgroundImageFillMode is stored as "background_image_mode" and takes the strings
            /// "stretch" or "tile".
            /// </summary>
            public const string BackgroundImageFillMode = "background_image_mode";
            public const string DatePickerImage = "datepicker_image";
            public const string PromptImage = "prompt_image";
            public const string ResponsiveRuleId = "ResponsiveRuleId";
            public const string ImageLoadingIndicator = "sd_image_loading_indicator";
            public const string PlaceholderImage = "sd_placeholder_image";
            public const string CanRename = "ThemeStyleCanRename";
            public const string Description = "ThemeStyleDescription";
            public const string Name = "ThemeStyleName";

            /// <summary>
            /// There is no Null member here, unlike the other theme enums. "stretch" sorts before
            /// "tile", which puts ScaleToFill at 0 and makes it the default.
            /// </summary>
            public enum BackgroundImageFillMode_Enum
            {
                [EnumerationValue("stretch")]
                ScaleToFill = 0,
                [EnumerationValue("tile")]
                Tile = 1,
            }

            /// <summary>
            /// ScaleToFill is stored as "stretch", so a comparison against the member name would
            /// miss it.
            /// </summary>
            public class BackgroundImageFillMode_Values
            {
                public const string ScaleToFill = "stretch";
                public const string Tile = "tile";

            }
        }
    }
}
