/*
 * Gives each TRN property key string a readable constant name, and gives many keys a nested class
 * listing the values that key accepts. A key constant and its value class are linked only by name:
 * BorderStyle pairs with BorderStyle_Values. Most value classes hold strings.
 * DataChangeFrequency_Values, CachePriority_Values and ConcurrencyMode_Values hold ints. Every
 * member is a const, so the file holds no state or methods and needs no call order. Const values
 * are copied into each assembly that references them, so an edited string takes effect there only
 * after that assembly is rebuilt.
 */
using System;
using System.Collections.Generic;

#pragma warning disable 1591


namespace CaldaTro.Common
{
    public partial class Properties
    {
        public partial class TRN
        {
            #region TRN(Resource) properties strings
            /// <summary>
            /// The member name is only an alias; the string on the right is the key itself, and the
            /// two often differ. For example, AddButtonBitmap is "ADD_BUTTON" and Location is
            /// "AppLocation". Code that matches keys must compare against the string value, never
            /// the member name. Keep each string byte for byte, because changing one character
            /// makes it a different key.
            /// </summary>
            public const string AddButtonBitmap = "ADD_BUTTON";
            /// <summary>
            /// Generator and Location share the "App" prefix with ApplicationIcon and
            /// ApplicationTitle, although their member names do not show it. To find every key of
            /// one family, search the string values, not the member names.
            /// </summary>
            public const string Generator = "AppGenerator";
            public const string ApplicationIcon = "AppIcon";
            public const string Location = "AppLocation";
            public const string ApplicationTitle = "AppTitle";
            /// <summary>
            /// The key strings mix upper case, mixed case and lower case ("ASSIGNED_FNC_KEYS",
            /// "CommitOnExit", "sessiontype"). Nothing in this file makes comparison
            /// case-insensitive, so the casing written here is the casing to use.
            /// </summary>
            public const string AssignFunctionKeysToStandardEvents = "ASSIGNED_FNC_KEYS";
            public const string AutocenterObjectsIn00 = "AUTOCENTER";
            public const string AutomaticEnter = "AUTOENTER";
            /// <summary>
            /// The member name says ScrollableForm but the key is "AUTOSCROLL_FORM". Its value
            /// class also differs from its neighbours: the option named Auto holds "Yes".
            /// </summary>
            public const string ScrollableForm = "AUTOSCROLL_FORM";
            public const string BeepOnErrors = "BEEPONERROR";
            public const string BeepOnMessages = "BEEPONMSG";
            public const string BorderStyle = "BORSTY";
            public const string CallProtocol = "CALL_PROTOCOL";
            /// <summary>
            /// ConfirmTransactions ("CFMTRN"), CompatibilityConfirmation ("CONFIRM") and
            /// Confirmation ("ConfirmTransaction") are three separate keys. Their value classes
            /// differ too: the first takes only No/Yes, the second adds "UMPV", and the third uses
            /// "All", "NoFirst", "None" and "UMPV". A value taken from one class is not a listed
            /// option of the others.
            /// </summary>
            public const string ConfirmTransactions = "CFMTRN";
            public const string ConfirmButtonBitmap = "CNF_BUTTON";
            public const string CommitOnExit = "CommitOnExit";
            public const string CompatibilityConfirmation = "CONFIRM";
            public const string Confirmation = "ConfirmTransaction";
            public const string GenerateForUpdateClause = "CS_ORA_FORUPD";
            public const string ControlBox = "CTRBOX";
            /// <summary>
            /// VallevanMetadata and VallevanType use the VALLEVAN_ prefix in their strings.
            /// VallevanLayout, further down, maps to "DKL_LAYOUT". The member prefix therefore does
            /// not predict the string prefix.
            /// </summary>
            public const string VallevanMetadata = "VALLEVAN_METADATA";
            public const string VallevanType = "VALLEVAN_TYPE";
            public const string Description = "Description";
            public const string DklActions = "DKL_ACTIONS";
            public const string BigImage = "DKL_BIG_IMAGE";
            public const string DklBuiltinProperties = "DKL_BUILTIN_PROPERTIES";
            /// <summary>
            /// DataChangeFrequency, CachePriority and ConcurrencyMode are string keys like the
            /// rest, but the option constants in their _Values classes are ints. Any code that
            /// reads or writes these properties has to handle that type difference itself.
            /// </summary>
            public const string DataChangeFrequency = "DKL_CACHE_FREQUENCY";
            public const string CachePriority = "DKL_CACHE_PRIORITY";
            public const string CommandTimeout = "DKL_COMMAND_TIMEOUT";
            public const string DklCustomProperties = "DKL_CUSTOM_PROPERTIES";
            public const string DklDependenciesProps = "DKL_DEPENDENCIES_PROPS";
            public const string MediumImage = "DKL_IMAGE";
            /// <summary>
            /// The key for VallevanLayout is "DKL_LAYOUT", not a VALLEVAN_ string, so it does not
            /// appear in a search for that prefix.
            /// </summary>
            public const string VallevanLayout = "DKL_LAYOUT";
            public const string ConcurrencyMode = "DKL_OPTIMISTIC_LOCKTYPE";
            public const string ParmissionBaseId = "DKL_PERMISSION_BASE_ID";
            /// <summary>
            /// Pairs with UseReadUncommited_Values, which offers the usual "No" / "UMPV" / "Yes"
            /// options. The key text "DKL_READ_UNCOMMITED_BC" must be matched exactly as written.
            /// </summary>
            public const string UseReadUncommited = "DKL_READ_UNCOMMITED_BC";
            public const string ReferenceByCandidateKey = "DKL_REF_BY_CANDIDATE";
            /// <summary>
            /// The member is called Security, but the key it stands for is "DKL_ROLES".
            /// </summary>
            public const string Security = "DKL_ROLES";
            public const string SmallImage = "DKL_SMALL_IMAGE";
            public const string DklVersion = "DKL_VERSION";
            public const string DeleteButtonBitmap = "DLT_BUTTON";
            /// <summary>
            /// DwTransactionType ("DWType") and DwTransaction ("IsDW") are separate keys. Only
            /// DwTransactionType has a value class here: DIMENSION, MEASURE or NA.
            /// </summary>
            public const string DwTransactionType = "DWType";
            /// <summary>
            /// Five of the names here differ from their keys: UseNativeSoap is
            /// "ExposeUsingNativeSoapSupport", ExposedName is "ExternalName", ExposedNamespace is
            /// "ExternalNamespace", ClientSideValidation is "FIELD_TO_FIELD" and FirstDayOfWeek is
            /// "FIRST_WD_DATEPICKER". Look these up by value, not by a guess from the member name.
            /// </summary>
            public const string UseNativeSoap = "ExposeUsingNativeSoapSupport";
            public const string ExposedName = "ExternalName";
            public const string ExposedNamespace = "ExternalNamespace";
            public const string ClientSideValidation = "FIELD_TO_FIELD";
            public const string FirstDayOfWeek = "FIRST_WD_DATEPICKER";
            public const string Folder = "Folder";
            /// <summary>
            /// GenerateIleRpgForIseries takes the same three-way "No" / "UMPV" / "Yes" options as
            /// many other flags in this class.
            /// </summary>
            public const string GenerateIleRpgForIseries = "GENERATE_ILE";
            public const string GenerateObject = "GenerateObject";
            public const string HelpKeyword = "HelpKeyword";
            /// <summary>
            /// FastFirstRows maps to "Hint_firstrows", which is partly lower case; copy it with
            /// that exact casing.
            /// </summary>
            public const string FastFirstRows = "Hint_firstrows";
            /// <summary>
            /// ProtocolSpecification ("HTTP_PROTOCOL"), CallProtocol ("CALL_PROTOCOL") and
            /// WebServiceProtocol ("WEBSERVICE_PROTOCOL") are three different keys. Only the first
            /// two have value classes in this file, and their option strings do not overlap.
            /// </summary>
            public const string ProtocolSpecification = "HTTP_PROTOCOL";
            public const string FormIcon = "ICON";
            /// <summary>
            /// Keys in this block start with a lower-case "id". Their value classes repeat the key
            /// text as a prefix: TransactionAttribute "idTRN_Attribute" has options such as
            /// "idTRN_Attribute_REQUIRED". A value string therefore shows on its face which key it
            /// belongs to.
            /// </summary>
            public const string ConnectionFactoryJndiName = "idCON_FACTORY_JNDI_Name";
            public const string ConnectivitySupport = "idConnectivitySupport";
            public const string DestinationJndiName = "idDEST_JNDI_Name";
            public const string DestinationType = "idDEST_Type";
            public const string ExposeAsEnterpriseJavaBean = "idISBCEJB";
            public const string ExposeAsWebService = "idISBCWEBSERVICE";
            public const string BusinessComponent = "idISBUSINESSCOMPONENT";
            public const string JndiName = "idJNDI_Name";
            public const string TransactionAttribute = "idTRN_Attribute";
            public const string TransactionType = "idTRN_Type";
            public const string EnableDatepicker = "idUSE_WEB_DATEPICKER";
            /// <summary>
            /// InitializeNotReferencedAttributes maps to "INITIALIZE_NEW", so the name and the key
            /// share no words. Its options are the usual "No" / "UMPV" / "Yes" set.
            /// </summary>
            public const string InitializeNotReferencedAttributes = "INITIALIZE_NEW";
            /// <summary>
            /// IntegratedSecurityLevel has the same name as its key. Its value class maps
            /// Authorization to "SecurityHigh", Authentication to "SecurityLow" and None to
            /// "SecurityNone".
            /// </summary>
            public const string IntegratedSecurityLevel = "IntegratedSecurityLevel";
            /// <summary>
            /// These constants hold only the key names under which client encryption key, client ID
            /// and client secret values are stored, never the values themselves.
            /// </summary>
            public const string SecurityClientEncriptionKey = "IntegratedSecurityObjClientEncriptionKey";
            public const string SecurityClientId = "IntegratedSecurityObjClientID";
            public const string SecurityClientSecret = "IntegratedSecurityObjClientSecret";
            /// <summary>
            /// PermissionPrefix is "IntegratedSecurityPermissionPrefix" and sits in the same
            /// IntegratedSecurity family as the keys above it.
            /// </summary>
            public const string PermissionPrefix = "IntegratedSecurityPermissionPrefix";
            public const string DwTransaction = "IsDW";
            public const string MainProgram = "IsMain";
            /// <summary>
            /// ObjId maps to the bare string "Key". That is a separate key from the KEY_* keys that
            /// follow, and it is easy to mix up with them.
            /// </summary>
            public const string ObjId = "Key";
            /// <summary>
            /// These are the KEY_* keys. In this file, nested _Values classes exist for CancelKey
            /// through PromptKey. Those classes share one set of function-key codes, described at
            /// CancelKey_Values.
            /// </summary>
            public const string CancelKey = "KEY_CANCEL";
            public const string CheckKey = "KEY_CHECK";
            public const string DeleteKey = "KEY_DELETE";
            public const string DisplayKey = "KEY_DISPLAY";
            public const string EnterKey = "KEY_ENTER";
            public const string ExitKey = "KEY_EXIT";
            public const string FirstRecordKey = "KEY_FIRST";
            public const string HelpKey = "KEY_HELP";
            public const string InsertKey = "KEY_INSERT";
            public const string LastRecordKey = "KEY_LAST";
            public const string MenuKey = "KEY_MENU";
            public const string MoreKeysKey = "KEY_MOREKEYS";
            public const string NextRecordKey = "KEY_NEXT";
            public const string PreviousRecordKey = "KEY_PREVIOUS";
            public const string PromptKey = "KEY_PROMPT";
            public const string RefreshKey = "KEY_REFRESH";
            public const string RetrieveKey = "KEY_RETRIEVE";
            public const string SelectKey = "KEY_SELECT";
            public const string UpdateKey = "KEY_UPDATE";
            /// <summary>
            /// IndexDirectory maps to "LUCENE_INDEX_DIRECTORY"; the member name does not carry the
            /// key's leading word.
            /// </summary>
            public const string IndexDirectory = "LUCENE_INDEX_DIRECTORY";
            public const string MasterPage = "MasterPage";
            public const string MaximizeButton = "MAXBUT";
            public const string Menubar = "MENUBAR";
            public const string MinimizeButton = "MINBUT";
            public const string ModalDialog = "MODAL";
            /// <summary>
            /// OptimizeForMultiTierExecution is "MTIER_OPT". Like many keys here, it is a short
            /// code, so search by the value string rather than the member name.
            /// </summary>
            public const string OptimizeForMultiTierExecution = "MTIER_OPT";
            public const string Name = "Name";
            public const string GenerateNullForNullvalue = "NULLVALUE_AS_NULL";
            /// <summary>
            /// WasPrivateObject ("ObjAlreadyPrivate") and PrivateObject ("PrivateObject") are
            /// distinct keys; do not swap one for the other.
            /// </summary>
            public const string WasPrivateObject = "ObjAlreadyPrivate";
            public const string Buyer = "ObjBuyer";
            public const string Copyright = "ObjCopyright";
            public const string ObjectMetadata = "OBJECT_METADATA";
            public const string IsStyle = "ObjIsStyle";
            public const string Purpose = "ObjPurpose";
            public const string OnSessionTimeout = "OnSessionTimeout";
            public const string PrivateObject = "PrivateObject";
            public const string PublicMethods = "PublicMethods";
            public const string ShowInTaskbarSdi = "S_TASK";
            public const string SdtTypes = "SdtTypes";
            public const string SearchViewer = "SEARCH_VIEWER";
            public const string Searchable = "SEARCHABLE";
            /// <summary>
            /// SessionType maps to the all-lower-case "sessiontype", unlike its neighbours; an
            /// exact-case match has to use this spelling.
            /// </summary>
            public const string SessionType = "sessiontype";
            public const string ShowForm = "SHOW_FRM";
            public const string ShowMasterPageWhenPopUp = "SHOWMASTERPAGE_POPUP";
            public const string Signatures = "Signatures";
            public const string DisabledWarnings = "SPC_WARNINGS_DISABLED";
            public const string StandardFunctions = "STD_FUNC_OBJECT";
            public const string Theme = "Theme";
            /// <summary>
            /// Commitment is "TRNCMT", while CommitOnExit is its own key "CommitOnExit". The two
            /// are separate properties.
            /// </summary>
            public const string Commitment = "TRNCMT";
            public const string UpdateButtonBitmap = "UPD_BUTTON";
            public const string UrlAccess = "URLAccess";
            public const string EncryptUrlParameters = "USE_ENCRYPTION";
            public const string UserMetadata = "USER_METADATA";
            /// <summary>
            /// DisplayAttribute, Characters and Color map to "WB"-prefixed keys. Type maps to
            /// "WEB_COMP", not to anything named "type".
            /// </summary>
            public const string DisplayAttribute = "WBATTR";
            public const string Characters = "WBCHAR";
            public const string Color = "WBCOLOR";
            public const string Type = "WEB_COMP";
            public const string WebSecurityLevel = "WEB_SECURITY_LEVEL";
            public const string WebFormDefaults = "WebFormDefaults";
            public const string WebServiceProtocol = "WEBSERVICE_PROTOCOL";
            public const string WebUserExperience = "WebUX";
            /// <summary>
            /// GenerateAsAPopupWindow ("WNDPOP") and ShowMasterPageWhenPopUp
            /// ("SHOWMASTERPAGE_POPUP") are separate keys. ShowWeekNumbers ("WNUM_DATEPICKER")
            /// belongs with EnableDatepicker and FirstDayOfWeek, by its DATEPICKER suffix.
            /// </summary>
            public const string GenerateAsAPopupWindow = "WNDPOP";
            public const string ShowWeekNumbers = "WNUM_DATEPICKER";
            public const string WorkflowMetadata = "WORKFLOW_METADATA";
            /// <summary>
            /// The four WS_ keys do not all reuse their member names: Display maps to "WS_View",
            /// while Delete, Insert and Update keep their names after the prefix.
            /// </summary>
            public const string Delete = "WS_Delete";
            public const string Insert = "WS_Insert";
            public const string Update = "WS_Update";
            public const string Display = "WS_View";
            #endregion

            /// <summary>
            /// Options for AssignFunctionKeysToStandardEvents: "No", "UMPV" or "Yes". Strings
            /// compare by content, so this Yes equals BeepOnErrors_Values.Yes. Code that only holds
            /// a value cannot tell which class it came from, and can compare against any class with
            /// the same strings.
            /// </summary>
            public class AssignFunctionKeysToStandardEvents_Values
            {
                public const string No = "No";
                public const string UseEnvironmentPropertyValue = "UMPV";
                public const string Yes = "Yes";
            }

            /// <summary>
            /// Same three options as AssignFunctionKeysToStandardEvents_Values, applied to the
            /// "AUTOCENTER" key.
            /// </summary>
            public class AutocenterObjectsIn00_Values
            {
                public const string No = "No";
                public const string UseEnvironmentPropertyValue = "UMPV";
                public const string Yes = "Yes";
            }

            /// <summary>
            /// Same three options, applied to "AUTOENTER". UseEnvironmentPropertyValue is "UMPV" in
            /// each class that declares it.
            /// </summary>
            public class AutomaticEnter_Values
            {
                public const string No = "No";
                public const string UseEnvironmentPropertyValue = "UMPV";
                public const string Yes = "Yes";
            }

            /// <summary>
            /// The option named Auto holds "Yes". So ScrollableForm_Values.Auto ==
            /// AutomaticEnter_Values.Yes is true, and code looking for "Yes" on this key is looking
            /// for Auto.
            /// </summary>
            public class ScrollableForm_Values
            {
                public const string No = "No";
                public const string UseEnvironmentPropertyValue = "UMPV";
                public const string Auto = "Yes";
            }

            /// <summary>
            /// Same "No" / "UMPV" / "Yes" options, for "BEEPONERROR".
            /// </summary>
            public class BeepOnErrors_Values
            {
                public const string No = "No";
                public const string UseEnvironmentPropertyValue = "UMPV";
                public const string Yes = "Yes";
            }

            /// <summary>
            /// Same "No" / "UMPV" / "Yes" options, for "BEEPONMSG". It is separate from
            /// BeepOnErrors, so each key is set on its own.
            /// </summary>
            public class BeepOnMessages_Values
            {
                public const string No = "No";
                public const string UseEnvironmentPropertyValue = "UMPV";
                public const string Yes = "Yes";
            }

            /// <summary>
            /// Border styles are stored as digit strings "0" to "3", not ints. A value must be
            /// compared as the string "2", for example, to match Sizable; the int 2 will not equal
            /// it.
            /// </summary>
            public class BorderStyle_Values
            {
                public const string None = "0";
                public const string FixedSingle = "1";
                public const string Sizable = "2";
                public const string FixedDialog = "3";
            }

            /// <summary>
            /// Five call protocols, written as upper-case codes. Unlike most value classes here,
            /// there is no "UMPV" option for this key.
            /// </summary>
            public class CallProtocol_Values
            {
                public const string CommandLine = "CLINE";
                public const string EnterpriseJavaBean = "EJB";
                public const string Http = "HTTP";
                public const string Internal = "INTERNAL";
                public const string Soap = "SOAP";
            }

            /// <summary>
            /// Only "No" and "Yes" are listed for "CFMTRN". There is no "UMPV" option, unlike
            /// CompatibilityConfirmation_Values below.
            /// </summary>
            public class ConfirmTransactions_Values
            {
                public const string No = "No";
                public const string Yes = "Yes";
            }

            /// <summary>
            /// Two options only. The key "CommitOnExit" has the same text as its member name, so no
            /// alias lookup is needed here.
            /// </summary>
            public class CommitOnExit_Values
            {
                public const string No = "No";
                public const string Yes = "Yes";
            }

            /// <summary>
            /// Three options for the "CONFIRM" key, including "UMPV". This set differs from both
            /// ConfirmTransactions_Values and Confirmation_Values.
            /// </summary>
            public class CompatibilityConfirmation_Values
            {
                public const string No = "No";
                public const string UseEnvironmentPropertyValue = "UMPV";
                public const string Yes = "Yes";
            }

            /// <summary>
            /// Four options for "ConfirmTransaction". Here "None" means NeverPrompt, while in
            /// ProtocolSpecification_Values "None" means DoNotSpecify. The same string carries a
            /// different option in each class.
            /// </summary>
            public class Confirmation_Values
            {
                public const string AlwaysPrompt = "All";
                public const string DoNotPromptOnFirstLevel = "NoFirst";
                public const string NeverPrompt = "None";
                public const string UseEnvironmentPropertyValue = "UMPV";
            }

            /// <summary>
            /// Three options for "CS_ORA_FORUPD", following the shared "No" / "UMPV" / "Yes"
            /// pattern.
            /// </summary>
            public class GenerateForUpdateClause_Values
            {
                public const string No = "No";
                public const string UseEnvironmentPropertyValue = "UMPV";
                public const string Yes = "Yes";
            }

            /// <summary>
            /// These options are upper case: "NO" and "YES". With ordinal string equality,
            /// ControlBox_Values.Yes == AutomaticEnter_Values.Yes is false ("YES" vs "Yes"), so
            /// this key needs its own constants. Nor is a "UMPV" option listed here.
            /// </summary>
            public class ControlBox_Values
            {
                public const string No = "NO";
                public const string Yes = "YES";
            }

            /// <summary>
            /// Int options 1, 2, 4 and 5. No member has the value 3, so a range check from 1 to 5
            /// would accept a value that none of these constants names.
            /// </summary>
            public class DataChangeFrequency_Values
            {
                public const int PrettyOften = 1;
                public const int TimeToTime = 2;
                public const int AlmostNever = 4;
                public const int HardlyEver = 5;
            }

            /// <summary>
            /// Int options 1 to 4 with no gaps; larger numbers go with the later names, High at 3
            /// and NotRemovable at 4.
            /// </summary>
            public class CachePriority_Values
            {
                public const int Low = 1;
                public const int Normal = 2;
                public const int High = 3;
                public const int NotRemovable = 4;
            }

            /// <summary>
            /// Two int options, 1 and 2. This key takes no "UMPV" option.
            /// </summary>
            public class ConcurrencyMode_Values
            {
                public const int CheckUpdatedTablesOnly = 1;
                public const int CheckAllAccessedTables = 2;
            }

            /// <summary>
            /// Three options, matching the "No" / "UMPV" / "Yes" set of the other flags.
            /// </summary>
            public class UseReadUncommited_Values
            {
                public const string No = "No";
                public const string UseEnvironmentPropertyValue = "UMPV";
                public const string Yes = "Yes";
            }

            /// <summary>
            /// Three upper-case codes for the "DWType" key. NA is the DoesNotApply option.
            /// </summary>
            public class DwTransactionType_Values
            {
                public const string Dimension = "DIMENSION";
                public const string Measure = "MEASURE";
                public const string DoesNotApply = "NA";
            }

            /// <summary>
            /// Three options for "ExposeUsingNativeSoapSupport", the same strings as the other
            /// flags.
            /// </summary>
            public class UseNativeSoap_Values
            {
                public const string No = "No";
                public const string UseEnvironmentPropertyValue = "UMPV";
                public const string Yes = "Yes";
            }

            /// <summary>
            /// Three options for "FIELD_TO_FIELD". The member is named ClientSideValidation, but
            /// the key does not say so.
            /// </summary>
            public class ClientSideValidation_Values
            {
                public const string No = "No";
                public const string UseEnvironmentPropertyValue = "UMPV";
                public const string Yes = "Yes";
            }

            /// <summary>
            /// Full English day names are the options, but only Monday and Sunday are listed, plus
            /// "UMPV".
            /// </summary>
            public class FirstDayOfWeek_Values
            {
                public const string Monday = "Monday";
                public const string Sunday = "Sunday";
                public const string UseEnvironmentPropertyValue = "UMPV";
            }

            /// <summary>
            /// Same "No" / "UMPV" / "Yes" options for "GENERATE_ILE".
            /// </summary>
            public class GenerateIleRpgForIseries_Values
            {
                public const string No = "No";
                public const string UseEnvironmentPropertyValue = "UMPV";
                public const string Yes = "Yes";
            }

            /// <summary>
            /// Same "No" / "UMPV" / "Yes" options for "Hint_firstrows".
            /// </summary>
            public class FastFirstRows_Values
            {
                public const string No = "No";
                public const string UseEnvironmentPropertyValue = "UMPV";
                public const string Yes = "Yes";
            }

            /// <summary>
            /// Four options for "HTTP_PROTOCOL". SecureHttps is "Secure" and UnsecureHttp is
            /// "Unsecure"; the strings do not contain the protocol names.
            /// </summary>
            public class ProtocolSpecification_Values
            {
                public const string DoNotSpecify = "None";
                public const string SecureHttps = "Secure";
                public const string UseEnvironmentPropertyValue = "UMPV";
                public const string UnsecureHttp = "Unsecure";
            }

            /// <summary>
            /// Three options, each prefixed "id" to match the "idConnectivitySupport" key. Inherit
            /// is one of the options, as its own string "idInherit".
            /// </summary>
            public class ConnectivitySupport_Values
            {
                public const string Inherit = "idInherit";
                public const string Offline = "idOffline";
                public const string Online = "idOnline";
            }

            /// <summary>
            /// Each option text is the key "idDEST_Type" followed by "_QUEUE" or "_TOPIC".
            /// </summary>
            public class DestinationType_Values
            {
                public const string Queue = "idDEST_Type_QUEUE";
                public const string Topic = "idDEST_Type_TOPIC";
            }

            /// <summary>
            /// Six options, each built as the key "idTRN_Attribute" plus an upper-case suffix. For
            /// example, RequiresNew is "idTRN_Attribute_REQUIRESNEW", with no separator inside the
            /// suffix.
            /// </summary>
            public class TransactionAttribute_Values
            {
                public const string Mandatory = "idTRN_Attribute_MANDATORY";
                public const string Never = "idTRN_Attribute_NEVER";
                public const string NotSupported = "idTRN_Attribute_NOTSUPPORTED";
                public const string Required = "idTRN_Attribute_REQUIRED";
                public const string RequiresNew = "idTRN_Attribute_REQUIRESNEW";
                public const string Supports = "idTRN_Attribute_SUPPORTS";
            }

            /// <summary>
            /// Two options, built as "idTRN_Type_" plus a suffix. The member Object holds
            /// "idTRN_Type_BEAN", so name and suffix differ here.
            /// </summary>
            public class TransactionType_Values
            {
                public const string Object = "idTRN_Type_BEAN";
                public const string Container = "idTRN_Type_CONTAINER";
            }

            /// <summary>
            /// Same "No" / "UMPV" / "Yes" options for "idUSE_WEB_DATEPICKER".
            /// </summary>
            public class EnableDatepicker_Values
            {
                public const string No = "No";
                public const string UseEnvironmentPropertyValue = "UMPV";
                public const string Yes = "Yes";
            }

            /// <summary>
            /// Same "No" / "UMPV" / "Yes" options for "INITIALIZE_NEW".
            /// </summary>
            public class InitializeNotReferencedAttributes_Values
            {
                public const string No = "No";
                public const string UseEnvironmentPropertyValue = "UMPV";
                public const string Yes = "Yes";
            }

            /// <summary>
            /// Three options whose strings share the "Security" prefix. Authorization is
            /// "SecurityHigh", Authentication is "SecurityLow" and None is "SecurityNone".
            /// </summary>
            public class IntegratedSecurityLevel_Values
            {
                public const string Authorization = "SecurityHigh";
                public const string Authentication = "SecurityLow";
                public const string None = "SecurityNone";
            }

            /// <summary>
            /// Function-key codes are decimal strings "1" to "24". "0" (Disabled) and "N" (None)
            /// are two different non-key options, plus "UMPV". F13 to F24 are named as Shift plus
            /// the key twelve lower: F17ShiftF5 is "17", and 17 − 12 = 5. Members are listed in
            /// string order ("1", "10", "11", "12", "13" … before "2"), not numeric order. Compare
            /// codes as strings or parse them before sorting.
            /// </summary>
            public class CancelKey_Values
            {
                public const string Disabled = "0";
                public const string F1 = "1";
                public const string F10 = "10";
                public const string F11 = "11";
                public const string F12 = "12";
                public const string F13ShiftF1 = "13";
                public const string F14ShiftF2 = "14";
                public const string F15ShiftF3 = "15";
                public const string F16ShiftF4 = "16";
                public const string F17ShiftF5 = "17";
                public const string F18ShiftF6 = "18";
                public const string F19ShiftF7 = "19";
                public const string F2 = "2";
                public const string F20ShiftF8 = "20";
                public const string F21ShiftF9 = "21";
                public const string F22ShiftF10 = "22";
                public const string F23ShiftF11 = "23";
                public const string F24ShiftF12 = "24";
                public const string F3 = "3";
                public const string F4 = "4";
                public const string F5 = "5";
                public const string F6 = "6";
                public const string F7 = "7";
                public const string F8 = "8";
                public const string F9 = "9";
                public const string None = "N";
                public const string UseEnvironmentPropertyValue = "UMPV";
            }

            /// <summary>
            /// Same 27 options as CancelKey_Values, applied to "KEY_CHECK". The classes are
            /// separate copies, so an edit to one does not reach the others.
            /// </summary>
            public class CheckKey_Values
            {
                public const string Disabled = "0";
                public const string F1 = "1";
                public const string F10 = "10";
                public const string F11 = "11";
                public const string F12 = "12";
                public const string F13ShiftF1 = "13";
                public const string F14ShiftF2 = "14";
                public const string F15ShiftF3 = "15";
                public const string F16ShiftF4 = "16";
                public const string F17ShiftF5 = "17";
                public const string F18ShiftF6 = "18";
                public const string F19ShiftF7 = "19";
                public const string F2 = "2";
                public const string F20ShiftF8 = "20";
                public const string F21ShiftF9 = "21";
                public const string F22ShiftF10 = "22";
                public const string F23ShiftF11 = "23";
                public const string F24ShiftF12 = "24";
                public const string F3 = "3";
                public const string F4 = "4";
                public const string F5 = "5";
                public const string F6 = "6";
                public const string F7 = "7";
                public const string F8 = "8";
                public const string F9 = "9";
                public const string None = "N";
                public const string UseEnvironmentPropertyValue = "UMPV";
            }

            /// <summary>
            /// Same codes as CancelKey_Values, for "KEY_DELETE". Disabled "0" and None "N" stay two
            /// distinct strings here as well.
            /// </summary>
            public class DeleteKey_Values
            {
                public const string Disabled = "0";
                public const string F1 = "1";
                public const string F10 = "10";
                public const string F11 = "11";
                public const string F12 = "12";
                public const string F13ShiftF1 = "13";
                public const string F14ShiftF2 = "14";
                public const string F15ShiftF3 = "15";
                public const string F16ShiftF4 = "16";
                public const string F17ShiftF5 = "17";
                public const string F18ShiftF6 = "18";
                public const string F19ShiftF7 = "19";
                public const string F2 = "2";
                public const string F20ShiftF8 = "20";
                public const string F21ShiftF9 = "21";
                public const string F22ShiftF10 = "22";
                public const string F23ShiftF11 = "23";
                public const string F24ShiftF12 = "24";
                public const string F3 = "3";
                public const string F4 = "4";
                public const string F5 = "5";
                public const string F6 = "6";
                public const string F7 = "7";
                public const string F8 = "8";
                public const string F9 = "9";
                public const string None = "N";
                public const string UseEnvironmentPropertyValue = "UMPV";
            }

            /// <summary>
            /// Same codes as CancelKey_Values, for "KEY_DISPLAY". A value such as "5" means F5 for
            /// whichever key property it is stored under.
            /// </summary>
            public class DisplayKey_Values
            {
                public const string Disabled = "0";
                public const string F1 = "1";
                public const string F10 = "10";
                public const string F11 = "11";
                public const string F12 = "12";
                public const string F13ShiftF1 = "13";
                public const string F14ShiftF2 = "14";
                public const string F15ShiftF3 = "15";
                public const string F16ShiftF4 = "16";
                public const string F17ShiftF5 = "17";
                public const string F18ShiftF6 = "18";
                public const string F19ShiftF7 = "19";
                public const string F2 = "2";
                public const string F20ShiftF8 = "20";
                public const string F21ShiftF9 = "21";
                public const string F22ShiftF10 = "22";
                public const string F23ShiftF11 = "23";
                public const string F24ShiftF12 = "24";
                public const string F3 = "3";
                public const string F4 = "4";
                public const string F5 = "5";
                public const string F6 = "6";
                public const string F7 = "7";
                public const string F8 = "8";
                public const string F9 = "9";
                public const string None = "N";
                public const string UseEnvironmentPropertyValue = "UMPV";
            }

            /// <summary>
            /// Same codes as CancelKey_Values, for "KEY_ENTER". These classes hold only constants,
            /// so nothing here stops two key properties from being given the same code.
            /// </summary>
            public class EnterKey_Values
            {
                public const string Disabled = "0";
                public const string F1 = "1";
                public const string F10 = "10";
                public const string F11 = "11";
                public const string F12 = "12";
                public const string F13ShiftF1 = "13";
                public const string F14ShiftF2 = "14";
                public const string F15ShiftF3 = "15";
                public const string F16ShiftF4 = "16";
                public const string F17ShiftF5 = "17";
                public const string F18ShiftF6 = "18";
                public const string F19ShiftF7 = "19";
                public const string F2 = "2";
                public const string F20ShiftF8 = "20";
                public const string F21ShiftF9 = "21";
                public const string F22ShiftF10 = "22";
                public const string F23ShiftF11 = "23";
                public const string F24ShiftF12 = "24";
                public const string F3 = "3";
                public const string F4 = "4";
                public const string F5 = "5";
                public const string F6 = "6";
                public const string F7 = "7";
                public const string F8 = "8";
                public const string F9 = "9";
                public const string None = "N";
                public const string UseEnvironmentPropertyValue = "UMPV";
            }

            /// <summary>
            /// Same codes as CancelKey_Values, for "KEY_EXIT". The option strings are equal across
            /// classes, so EnterKey_Values.F3 == ExitKey_Values.F3.
            /// </summary>
            public class ExitKey_Values
            {
                public const string Disabled = "0";
                public const string F1 = "1";
                public const string F10 = "10";
                public const string F11 = "11";
                public const string F12 = "12";
                public const string F13ShiftF1 = "13";
                public const string F14ShiftF2 = "14";
                public const string F15ShiftF3 = "15";
                public const string F16ShiftF4 = "16";
                public const string F17ShiftF5 = "17";
                public const string F18ShiftF6 = "18";
                public const string F19ShiftF7 = "19";
                public const string F2 = "2";
                public const string F20ShiftF8 = "20";
                public const string F21ShiftF9 = "21";
                public const string F22ShiftF10 = "22";
                public const string F23ShiftF11 = "23";
                public const string F24ShiftF12 = "24";
                public const string F3 = "3";
                public const string F4 = "4";
                public const string F5 = "5";
                public const string F6 = "6";
                public const string F7 = "7";
                public const string F8 = "8";
                public const string F9 = "9";
                public const string None = "N";
                public const string UseEnvironmentPropertyValue = "UMPV";
            }

            /// <summary>
            /// Same codes as CancelKey_Values, for "KEY_FIRST". Parsing a code as a number works
            /// for "0" to "24" but not for "N" or "UMPV".
            /// </summary>
            public class FirstRecordKey_Values
            {
                public const string Disabled = "0";
                public const string F1 = "1";
                public const string F10 = "10";
                public const string F11 = "11";
                public const string F12 = "12";
                public const string F13ShiftF1 = "13";
                public const string F14ShiftF2 = "14";
                public const string F15ShiftF3 = "15";
                public const string F16ShiftF4 = "16";
                public const string F17ShiftF5 = "17";
                public const string F18ShiftF6 = "18";
                public const string F19ShiftF7 = "19";
                public const string F2 = "2";
                public const string F20ShiftF8 = "20";
                public const string F21ShiftF9 = "21";
                public const string F22ShiftF10 = "22";
                public const string F23ShiftF11 = "23";
                public const string F24ShiftF12 = "24";
                public const string F3 = "3";
                public const string F4 = "4";
                public const string F5 = "5";
                public const string F6 = "6";
                public const string F7 = "7";
                public const string F8 = "8";
                public const string F9 = "9";
                public const string None = "N";
                public const string UseEnvironmentPropertyValue = "UMPV";
            }

            /// <summary>
            /// Same codes as CancelKey_Values, for "KEY_HELP". F1 is "1", just as in every other
            /// key class here.
            /// </summary>
            public class HelpKey_Values
            {
                public const string Disabled = "0";
                public const string F1 = "1";
                public const string F10 = "10";
                public const string F11 = "11";
                public const string F12 = "12";
                public const string F13ShiftF1 = "13";
                public const string F14ShiftF2 = "14";
                public const string F15ShiftF3 = "15";
                public const string F16ShiftF4 = "16";
                public const string F17ShiftF5 = "17";
                public const string F18ShiftF6 = "18";
                public const string F19ShiftF7 = "19";
                public const string F2 = "2";
                public const string F20ShiftF8 = "20";
                public const string F21ShiftF9 = "21";
                public const string F22ShiftF10 = "22";
                public const string F23ShiftF11 = "23";
                public const string F24ShiftF12 = "24";
                public const string F3 = "3";
                public const string F4 = "4";
                public const string F5 = "5";
                public const string F6 = "6";
                public const string F7 = "7";
                public const string F8 = "8";
                public const string F9 = "9";
                public const string None = "N";
                public const string UseEnvironmentPropertyValue = "UMPV";
            }

            /// <summary>
            /// Same codes as CancelKey_Values, for "KEY_INSERT".
            /// </summary>
            public class InsertKey_Values
            {
                public const string Disabled = "0";
                public const string F1 = "1";
                public const string F10 = "10";
                public const string F11 = "11";
                public const string F12 = "12";
                public const string F13ShiftF1 = "13";
                public const string F14ShiftF2 = "14";
                public const string F15ShiftF3 = "15";
                public const string F16ShiftF4 = "16";
                public const string F17ShiftF5 = "17";
                public const string F18ShiftF6 = "18";
                public const string F19ShiftF7 = "19";
                public const string F2 = "2";
                public const string F20ShiftF8 = "20";
                public const string F21ShiftF9 = "21";
                public const string F22ShiftF10 = "22";
                public const string F23ShiftF11 = "23";
                public const string F24ShiftF12 = "24";
                public const string F3 = "3";
                public const string F4 = "4";
                public const string F5 = "5";
                public const string F6 = "6";
                public const string F7 = "7";
                public const string F8 = "8";
                public const string F9 = "9";
                public const string None = "N";
                public const string UseEnvironmentPropertyValue = "UMPV";
            }

            /// <summary>
            /// Same codes as CancelKey_Values, for "KEY_LAST". F24ShiftF12 is "24", the highest
            /// numeric code listed.
            /// </summary>
            public class LastRecordKey_Values
            {
                public const string Disabled = "0";
                public const string F1 = "1";
                public const string F10 = "10";
                public const string F11 = "11";
                public const string F12 = "12";
                public const string F13ShiftF1 = "13";
                public const string F14ShiftF2 = "14";
                public const string F15ShiftF3 = "15";
                public const string F16ShiftF4 = "16";
                public const string F17ShiftF5 = "17";
                public const string F18ShiftF6 = "18";
                public const string F19ShiftF7 = "19";
                public const string F2 = "2";
                public const string F20ShiftF8 = "20";
                public const string F21ShiftF9 = "21";
                public const string F22ShiftF10 = "22";
                public const string F23ShiftF11 = "23";
                public const string F24ShiftF12 = "24";
                public const string F3 = "3";
                public const string F4 = "4";
                public const string F5 = "5";
                public const string F6 = "6";
                public const string F7 = "7";
                public const string F8 = "8";
                public const string F9 = "9";
                public const string None = "N";
                public const string UseEnvironmentPropertyValue = "UMPV";
            }

            /// <summary>
            /// Same codes as CancelKey_Values, for "KEY_MENU".
            /// </summary>
            public class MenuKey_Values
            {
                public const string Disabled = "0";
                public const string F1 = "1";
                public const string F10 = "10";
                public const string F11 = "11";
                public const string F12 = "12";
                public const string F13ShiftF1 = "13";
                public const string F14ShiftF2 = "14";
                public const string F15ShiftF3 = "15";
                public const string F16ShiftF4 = "16";
                public const string F17ShiftF5 = "17";
                public const string F18ShiftF6 = "18";
                public const string F19ShiftF7 = "19";
                public const string F2 = "2";
                public const string F20ShiftF8 = "20";
                public const string F21ShiftF9 = "21";
                public const string F22ShiftF10 = "22";
                public const string F23ShiftF11 = "23";
                public const string F24ShiftF12 = "24";
                public const string F3 = "3";
                public const string F4 = "4";
                public const string F5 = "5";
                public const string F6 = "6";
                public const string F7 = "7";
                public const string F8 = "8";
                public const string F9 = "9";
                public const string None = "N";
                public const string UseEnvironmentPropertyValue = "UMPV";
            }

            /// <summary>
            /// Same codes as CancelKey_Values, for "KEY_MOREKEYS".
            /// </summary>
            public class MoreKeysKey_Values
            {
                public const string Disabled = "0";
                public const string F1 = "1";
                public const string F10 = "10";
                public const string F11 = "11";
                public const string F12 = "12";
                public const string F13ShiftF1 = "13";
                public const string F14ShiftF2 = "14";
                public const string F15ShiftF3 = "15";
                public const string F16ShiftF4 = "16";
                public const string F17ShiftF5 = "17";
                public const string F18ShiftF6 = "18";
                public const string F19ShiftF7 = "19";
                public const string F2 = "2";
                public const string F20ShiftF8 = "20";
                public const string F21ShiftF9 = "21";
                public const string F22ShiftF10 = "22";
                public const string F23ShiftF11 = "23";
                public const string F24ShiftF12 = "24";
                public const string F3 = "3";
                public const string F4 = "4";
                public const string F5 = "5";
                public const string F6 = "6";
                public const string F7 = "7";
                public const string F8 = "8";
                public const string F9 = "9";
                public const string None = "N";
                public const string UseEnvironmentPropertyValue = "UMPV";
            }

            /// <summary>
            /// Same codes as CancelKey_Values, for "KEY_NEXT". It pairs with
            /// PreviousRecordKey_Values below, but the two are independent classes.
            /// </summary>
            public class NextRecordKey_Values
            {
                public const string Disabled = "0";
                public const string F1 = "1";
                public const string F10 = "10";
                public const string F11 = "11";
                public const string F12 = "12";
                public const string F13ShiftF1 = "13";
                public const string F14ShiftF2 = "14";
                public const string F15ShiftF3 = "15";
                public const string F16ShiftF4 = "16";
                public const string F17ShiftF5 = "17";
                public const string F18ShiftF6 = "18";
                public const string F19ShiftF7 = "19";
                public const string F2 = "2";
                public const string F20ShiftF8 = "20";
                public const string F21ShiftF9 = "21";
                public const string F22ShiftF10 = "22";
                public const string F23ShiftF11 = "23";
                public const string F24ShiftF12 = "24";
                public const string F3 = "3";
                public const string F4 = "4";
                public const string F5 = "5";
                public const string F6 = "6";
                public const string F7 = "7";
                public const string F8 = "8";
                public const string F9 = "9";
                public const string None = "N";
                public const string UseEnvironmentPropertyValue = "UMPV";
            }

            /// <summary>
            /// Same codes as CancelKey_Values, for "KEY_PREVIOUS".
            /// </summary>
            public class PreviousRecordKey_Values
            {
                public const string Disabled = "0";
                public const string F1 = "1";
                public const string F10 = "10";
                public const string F11 = "11";
                public const string F12 = "12";
                public const string F13ShiftF1 = "13";
                public const string F14ShiftF2 = "14";
                public const string F15ShiftF3 = "15";
                public const string F16ShiftF4 = "16";
                public const string F17ShiftF5 = "17";
                public const string F18ShiftF6 = "18";
                public const string F19ShiftF7 = "19";
                public const string F2 = "2";
                public const string F20ShiftF8 = "20";
                public const string F21ShiftF9 = "21";
                public const string F22ShiftF10 = "22";
                public const string F23ShiftF11 = "23";
                public const string F24ShiftF12 = "24";
                public const string F3 = "3";
                public const string F4 = "4";
                public const string F5 = "5";
                public const string F6 = "6";
                public const string F7 = "7";
                public const string F8 = "8";
                public const string F9 = "9";
                public const string None = "N";
                public const string UseEnvironmentPropertyValue = "UMPV";
            }

            /// <summary>
            /// Same codes as CancelKey_Values, for "KEY_PROMPT". This is the last function-key
            /// value class in this file.
            /// </summary>
            public class PromptKey_Values
            {
                public const string Disabled = "0";
                public const string F1 = "1";
                public const string F10 = "10";
                public const string F11 = "11";
                public const string F12 = "12";
                public const string F13ShiftF1 = "13";
                public const string F14ShiftF2 = "14";
                public const string F15ShiftF3 = "15";
                public const string F16ShiftF4 = "16";
                public const string F17ShiftF5 = "17";
                public const string F18ShiftF6 = "18";
                public const string F19ShiftF7 = "19";
                public const string F2 = "2";
                public const string F20ShiftF8 = "20";
                public const string F21ShiftF9 = "21";
                public const string F22ShiftF10 = "22";
                public const string F23ShiftF11 = "23";
                public const string F24ShiftF12 = "24";
                public const string F3 = "3";
                public const string F4 = "4";
                public const string F5 = "5";
                public const string F6 = "6";
                public const string F7 = "7";
                public const string F8 = "8";
                public const string F9 = "9";
                public const string None = "N";
                public const string UseEnvironmentPropertyValue = "UMPV";
            }

        }
    }
}

#pragma warning restore 1591
