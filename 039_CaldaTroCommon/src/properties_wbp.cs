/*
 * Defines the string codes for object properties, grouped under the nested classes WBP and WKP
 * inside the partial Properties class. In WKP, each key constant holds a property's key text, each
 * nested _Values class lists the codes that key accepts, and each enum carries the same codes
 * through EnumerationValue attributes, so a typed member can be paired with its stored text.
 * Nothing here holds state or runs code: every member is a compile-time constant or an enum
 * member. Codes must match exactly, including letter case, so "NO" and "No" are different values.
 */
using System.Drawing;
using System.Windows.Forms;

using Jalnora.Common;
using Jalnora.Common.Framework;
using Jalnora.Common.Framework.Properties;
using Jalnora.Common.Framework.PropertyTypes;
using Jalnora.Architecture.UI.Framework.Services;
using Jalnora.Common.Helpers.Types;
using Jalnora.Common.Framework.Commands;
using Jalnora.Architecture.UI.Framework.References;
using Jalnora.Common.Util;
using Jalnora.Common.Framework.Storages.Folders;
using Jalnora.Common.Framework.Values;
using Jalnora.Common.Framework.Storages.Directories;
using Jalnora.Common.Collections;
using Jalnora.Common.Framework.Directories;
using Jalnora.Udm.Framework;
using Jalnora.Architecture.Language.Services;

using CaldaTro.Common.Helpers;
using Jalnora.Architecture.Common.Properties;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Categories;

namespace CaldaTro.Common
{
    public partial class Properties
    {
        #region ENUMS
        public partial class WBP
        {
            /// <summary>
            /// Three-way setting whose codes are mixed-case "No", "UMPV" and "Yes". "UMPV" is the
            /// code of every UseEnvironmentPropertyValue member in this file, in both the enums and
            /// the _Values classes.
            /// </summary>
            public enum ShowWeekNumbers_Enum
            {
                [EnumerationValue("No")]
                No,
                [EnumerationValue("UMPV")]
                UseEnvironmentPropertyValue,
                [EnumerationValue("Yes")]
                Yes
            }

            /// <summary>
            /// Member names do not echo the codes. "No" is AllowNonStandardFunctions and "Yes" is
            /// OnlyStandardFunctions, so a stored "Yes" restricts the object to standard functions.
            /// WKP.StandardFunctions_Values lists the same three codes, and the two must be kept in
            /// step.
            /// </summary>
            public enum StandardFunctions_Enum
            {
                [EnumerationValue("No")]
                AllowNonStandardFunctions,
                [EnumerationValue("UMPV")]
                UseEnvironmentPropertyValue,
                [EnumerationValue("Yes")]
                OnlyStandardFunctions,
            }
            /// <summary>
            /// Its codes "ALL" and "FOCUS" are the same as WKP.Triggers_Values. "ALL" is also a
            /// code of AutomaticRefresh, so a code only has meaning together with the key it was
            /// read for.
            /// </summary>
            public enum Triggers_Enum
            {
                [EnumerationValue("ALL")]
                Always,
                [EnumerationValue("FOCUS")]
                OnlyWhenTheObjectHasTheFocus
            }
            /// <summary>
            /// "No" maps to WebPage and "Yes" to Component, so a stored "Yes" means a component,
            /// not a page. MasterPage is declared first with code "Master", which gives it
            /// underlying value 0.
            /// </summary>
            public enum Type_Enum
            {
                /// <summary>
                /// Underlying 0, code "Master".
                /// </summary>
                [EnumerationValue("Master")]
                MasterPage,
                /// <summary>
                /// Underlying 1, code "No".
                /// </summary>
                [EnumerationValue("No")]
                WebPage,
                /// <summary>
                /// Underlying 2, code "Yes".
                /// </summary>
                [EnumerationValue("Yes")]
                Component
            }
            /// <summary>
            /// A plain two-value setting with mixed-case codes and no environment fallback.
            /// </summary>
            public enum UrlAccess_Enum
            {
                [EnumerationValue("No")]
                No,
                [EnumerationValue("Yes")]
                Yes
            }
            /// <summary>
            /// The codes are "High", "Medium" and "UMPV". The members are in alphabetical order of
            /// their codes, which is also how most enums in this file are ordered.
            /// </summary>
            public enum WebSecurityLevel_Enum
            {
                [EnumerationValue("High")]
                High,
                [EnumerationValue("Medium")]
                Medium,
                [EnumerationValue("UMPV")]
                UseEnvironmentPropertyValue
            }
            /// <summary>
            /// The codes are upper-case words, unlike the mixed-case "No"/"Yes" sets.
            /// </summary>
            public enum WebUserExperience_Enum
            {
                [EnumerationValue("COMPATIBLE")]
                PreviousVersionsCompatible,
                [EnumerationValue("SMOOTH")]
                Smooth
            }
        }
        #endregion
    }
    public partial class Properties
    {
        #region CLASSES
        public partial class WKP
        {
            /// <summary>
            /// Each constant is the key text itself, and the member name often differs from it:
            /// Location is "AppLocation" and ObjId is "Key". Because these are const, C# copies the
            /// literal into every compiled caller, so changing a value needs a rebuild of each
            /// assembly that uses it.
            /// </summary>
            public const string Generator = "AppGenerator";
            public const string ApplicationIcon = "AppIcon";
            public const string Location = "AppLocation";
            public const string ApplicationTitle = "AppTitle";
            /// <summary>
            /// Its accepted codes are in AssignFunctionKeysToStandardEvents_Values, and the
            /// matching enum is AssignFunctionKeysToStandardEvents_Enum.
            /// </summary>
            public const string AssignFunctionKeysToStandardEvents = "ASSIGNED_FNC_KEYS";
            public const string AutocenterObjectsIn00 = "AUTOCENTER";
            public const string AutomaticEnter = "AUTOENTER";
            public const string ScrollableForm = "AUTOSCROLL_FORM";
            public const string BeepOnMessages = "BEEPONMSG";
            /// <summary>
            /// Its codes are the digit strings in BorderStyle_Values.
            /// </summary>
            public const string BorderStyle = "BORSTY";
            public const string AllowUserToCancelProcessing = "CANCEL";
            /// <summary>
            /// ConfirmTransactions ("CFMTRN") and Confirmation ("ConfirmTransaction") are separate
            /// keys with separate value sets. The first takes "No"/"Yes", and the second takes
            /// "All", "NoFirst", "None" or "UMPV".
            /// </summary>
            public const string ConfirmTransactions = "CFMTRN";
            public const string Confirmation = "ConfirmTransaction";
            public const string ControlBox = "CTRBOX";
            /// <summary>
            /// Its "No" and "Yes" codes stand for client-side and server-side joins; see
            /// JoinManagement_Values.
            /// </summary>
            public const string JoinManagement = "DBMS_JOINS";
            public const string VallevanMetadata = "VALLEVAN_METADATA";
            public const string VallevanType = "VALLEVAN_TYPE";
            public const string Description = "Description";
            public const string DklBuiltinProperties = "DKL_BUILTIN_PROPERTIES";
            public const string DklCustomProperties = "DKL_CUSTOM_PROPERTIES";
            public const string DklDependenciesProps = "DKL_DEPENDENCIES_PROPS";
            /// <summary>
            /// The member name is used as it stands, and its value is the text in quotes.
            /// </summary>
            public const string ParmissionBaseId = "DKL_PERMISSION_BASE_ID";
            /// <summary>
            /// The member name Security differs from its key text "DKL_ROLES".
            /// </summary>
            public const string Security = "DKL_ROLES";
            public const string Folder = "Folder";
            public const string GenerateIleRpgForIseries = "GENERATE_ILE";
            public const string GenerateObject = "GenerateObject";
            public const string HelpKeyword = "HelpKeyword";
            public const string FastFirstRows = "Hint_firstrows";
            public const string FormIcon = "ICON";
            public const string MainProgram = "IsMain";
            public const string IsPrompt = "IsPrompt";
            public const string IsUserPrompt = "IsUserPrompt";
            public const string JoinType = "JOIN_TYPE";
            /// <summary>
            /// ObjId's key text is the short word "Key", not a name built from the member.
            /// </summary>
            public const string ObjId = "Key";
            /// <summary>
            /// This and the six key constants below each have their own _Values class, and all
            /// seven classes list the same codes.
            /// </summary>
            public const string CancelKey = "KEY_CANCEL";
            public const string EnterKey = "KEY_ENTER";
            public const string ExitKey = "KEY_EXIT";
            public const string HelpKey = "KEY_HELP";
            public const string MenuKey = "KEY_MENU";
            public const string MoreKeysKey = "KEY_MOREKEYS";
            public const string RefreshKey = "KEY_REFRESH";
            /// <summary>
            /// LoadAtStartup ("LOAD") and LoadRecords ("LOADALL") are distinct keys, and both use
            /// upper-case "NO"/"YES" codes.
            /// </summary>
            public const string LoadAtStartup = "LOAD";
            public const string LoadRecords = "LOADALL";
            public const string MaximizeButton = "MAXBUT";
            public const string Menubar = "MENUBAR";
            public const string MinimizeButton = "MINBUT";
            public const string ModalDialog = "MODAL";
            public const string Name = "Name";
            /// <summary>
            /// WasPrivateObject ("ObjAlreadyPrivate") and PrivateObject ("PrivateObject") are two
            /// separate keys.
            /// </summary>
            public const string WasPrivateObject = "ObjAlreadyPrivate";
            public const string Buyer = "ObjBuyer";
            public const string Copyright = "ObjCopyright";
            public const string ObjectMetadata = "OBJECT_METADATA";
            public const string IsStyle = "ObjIsStyle";
            public const string Purpose = "ObjPurpose";
            public const string AssociatedTable = "PMPTAssocTable";
            public const string PrivateObject = "PrivateObject";
            public const string PublicMethods = "PublicMethods";
            /// <summary>
            /// AutomaticRefresh, Lapse and Triggers share the "REFRESH" key prefix. Lapse has no
            /// value class here.
            /// </summary>
            public const string AutomaticRefresh = "REFRESH";
            public const string Lapse = "REFRESH_TOUT";
            /// <summary>
            /// The codes for this key are in Triggers_Values in this class, while its enum,
            /// Triggers_Enum, is declared in WBP.
            /// </summary>
            public const string Triggers = "REFRESH_TOUT_TRIG";
            public const string ShowInTaskbarSdi = "S_TASK";
            public const string ShowForm = "SHOW_FRM";
            public const string Signatures = "Signatures";
            public const string DisabledWarnings = "SPC_WARNINGS_DISABLED";
            /// <summary>
            /// Its codes match WBP.StandardFunctions_Enum and StandardFunctions_Values.
            /// </summary>
            public const string StandardFunctions = "STD_FUNC_OBJECT";
            /// <summary>
            /// This key uses single-letter codes; see ClickToSortInGrid_Values.
            /// </summary>
            public const string ClickToSortInGrid = "SUBFILE_ORDER";
            public const string Theme = "Theme";
            public const string UserMetadata = "USER_METADATA";
            /// <summary>
            /// DisplayAttribute ("WBATTR") and Color ("WBCOLOR") both accept the lower-case code
            /// "none" for DefaultToColorRule.
            /// </summary>
            public const string DisplayAttribute = "WBATTR";
            public const string Characters = "WBCHAR";
            public const string Color = "WBCOLOR";
            /// <summary>
            /// "FOCUS" is one of its codes, the same text as a Triggers code, but the two keys are
            /// separate.
            /// </summary>
            public const string WhenToRefresh = "WHENREFRESH";
            public const string ExecuteLoadEventsInApplicationServer = "WKP_LOAD_SERVER";
            /// <summary>
            /// Its codes are in GenerateAsAPopupWindow_Values, where two different codes both mean
            /// yes.
            /// </summary>
            public const string GenerateAsAPopupWindow = "WNDPOP";
            public const string WorkflowMetadata = "WORKFLOW_METADATA";

            /// <summary>
            /// Each _Values class lists the codes for the key constant of the same name without the
            /// suffix. It only holds constants and checks nothing.
            /// </summary>
            public class AssignFunctionKeysToStandardEvents_Values
            {
                public const string No = "No";
                public const string UseEnvironmentPropertyValue = "UMPV";
                public const string Yes = "Yes";
            }
            public class AutocenterObjectsIn00_Values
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
            /// <summary>
            /// The "Yes" code is exposed under the name Auto. This class has no member named Yes.
            /// </summary>
            public class ScrollableForm_Values
            {
                public const string No = "No";
                public const string UseEnvironmentPropertyValue = "UMPV";
                public const string Auto = "Yes";
            }
            public class BeepOnMessages_Values
            {
                public const string No = "No";
                public const string UseEnvironmentPropertyValue = "UMPV";
                public const string Yes = "Yes";
            }
            /// <summary>
            /// These are this property's own numbering, "0" to "3". They are not FormBorderStyle
            /// integers: there, Sizable is 4, while here it is "2".
            /// </summary>
            public class BorderStyle_Values
            {
                public const string None = "0";
                public const string FixedSingle = "1";
                public const string Sizable = "2";
                public const string FixedDialog = "3";
            }
            /// <summary>
            /// Upper-case "NO"/"YES", unlike ConfirmTransactions' "No"/"Yes". A case-sensitive
            /// comparison, the default for string.Equals, treats the two spellings as different.
            /// </summary>
            public class AllowUserToCancelProcessing_Values
            {
                public const string No = "NO";
                public const string Yes = "YES";
            }
            public class ConfirmTransactions_Values
            {
                public const string No = "No";
                public const string Yes = "Yes";
            }
            /// <summary>
            /// "NoFirst" (DoNotPromptOnFirstLevel) and "None" (NeverPrompt) are different codes
            /// that share their first two letters.
            /// </summary>
            public class Confirmation_Values
            {
                public const string AlwaysPrompt = "All";
                public const string DoNotPromptOnFirstLevel = "NoFirst";
                public const string NeverPrompt = "None";
                public const string UseEnvironmentPropertyValue = "UMPV";
            }
            public class ControlBox_Values
            {
                public const string No = "NO";
                public const string Yes = "YES";
            }
            /// <summary>
            /// "No" means JoinTablesOnTheClient and "Yes" means JoinTablesOnTheServer, so the
            /// yes/no codes name a location rather than on/off.
            /// </summary>
            public class JoinManagement_Values
            {
                public const string JoinTablesOnTheClient = "No";
                public const string UseEnvironmentPropertyValue = "UMPV";
                public const string JoinTablesOnTheServer = "Yes";
            }
            public class GenerateIleRpgForIseries_Values
            {
                public const string No = "No";
                public const string UseEnvironmentPropertyValue = "UMPV";
                public const string Yes = "Yes";
            }
            public class FastFirstRows_Values
            {
                public const string No = "No";
                public const string UseEnvironmentPropertyValue = "UMPV";
                public const string Yes = "Yes";
            }
            /// <summary>
            /// "Default" (UseDefaultForServer) and "UMPV" (UseEnvironmentPropertyValue) are
            /// separate choices with separate codes.
            /// </summary>
            public class JoinType_Values
            {
                public const string UseDefaultForServer = "Default";
                public const string NaturalJoin = "Natural";
                public const string OuterJoin = "Outer";
                public const string UseEnvironmentPropertyValue = "UMPV";
            }
            /// <summary>
            /// Function keys are coded by number as text, F1 is "1" and F24ShiftF12 is "24". "0"
            /// (Disabled) and "N" (None) are two distinct codes. The constants are listed in text
            /// order, so "10" follows "1".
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
            /// Same codes as CancelKey_Values. Each class declares its own copies, so a change to
            /// one set does not reach the others.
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
            /// Same code table as CancelKey_Values, used for the ExitKey property.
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
            /// Same code table as CancelKey_Values, used for the HelpKey property.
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
            /// Same code table as CancelKey_Values, used for the MenuKey property.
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
            /// Same code table as CancelKey_Values, used for the MoreKeysKey property.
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
            /// Last of the seven key classes with identical codes. Enums for these codes are
            /// declared below for CancelKey and EnterKey.
            /// </summary>
            public class RefreshKey_Values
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
            /// Upper-case codes, like the other window-button settings MaximizeButton,
            /// MinimizeButton and ControlBox.
            /// </summary>
            public class LoadAtStartup_Values
            {
                public const string No = "NO";
                public const string Yes = "YES";
            }
            /// <summary>
            /// "NO" means LoadOnRequest and "YES" means LoadAllRecords, so the codes select a
            /// loading mode.
            /// </summary>
            public class LoadRecords_Values
            {
                public const string LoadOnRequest = "NO";
                public const string LoadAllRecords = "YES";
            }
            public class MaximizeButton_Values
            {
                public const string No = "NO";
                public const string Yes = "YES";
            }
            public class MinimizeButton_Values
            {
                public const string No = "NO";
                public const string Yes = "YES";
            }
            /// <summary>
            /// Besides "NO" and "YES" there is a third code, "PARM" (YesIfParametersSpecified), so
            /// a plain boolean cannot represent this setting.
            /// </summary>
            public class ModalDialog_Values
            {
                public const string No = "NO";
                public const string YesIfParametersSpecified = "PARM";
                public const string Yes = "YES";
            }
            /// <summary>
            /// Only two codes and no "UMPV" entry. "ALL" here is the same text as Triggers.Always
            /// but belongs to a different key.
            /// </summary>
            public class AutomaticRefresh_Values
            {
                public const string WhenAnyVariableChanges = "ALL";
                public const string OnlyWhenVariablesInConditionsChange = "COND";
            }
            public class Triggers_Values
            {
                public const string Always = "ALL";
                public const string OnlyWhenTheObjectHasTheFocus = "FOCUS";
            }
            public class ShowInTaskbarSdi_Values
            {
                public const string No = "NO";
                public const string Yes = "YES";
            }
            /// <summary>
            /// Codes are "AFTER", "BEFORE" and "UMPV".
            /// </summary>
            public class ShowForm_Values
            {
                public const string AfterStartEvent = "AFTER";
                public const string BeforeStartEvent = "BEFORE";
                public const string UseEnvironmentPropertyValue = "UMPV";
            }
            /// <summary>
            /// Same codes and meanings as WBP.StandardFunctions_Enum.
            /// </summary>
            public class StandardFunctions_Values
            {
                public const string AllowNonStandardFunctions = "No";
                public const string UseEnvironmentPropertyValue = "UMPV";
                public const string OnlyStandardFunctions = "Yes";
            }
            /// <summary>
            /// Single letters "N" and "Y", so the "No"/"Yes" codes used elsewhere would not match
            /// this key.
            /// </summary>
            public class ClickToSortInGrid_Values
            {
                public const string Disabled = "N";
                public const string UseEnvironmentPropertyValue = "UMPV";
                public const string Enabled = "Y";
            }
            /// <summary>
            /// Blinking and High are coded by the symbols "*" and "+". DefaultToColorRule is
            /// lower-case "none", the same text as in Color_Values.
            /// </summary>
            public class DisplayAttribute_Values
            {
                public const string Blinking = "*";
                public const string High = "+";
                public const string DefaultToColorRule = "none";
                public const string ReverseImage = "RI";
                public const string NoDisplay = "X";
            }
            /// <summary>
            /// Three-letter codes whose names do not always follow them: Magenta is "PNK" and Cyan
            /// is "TRQ".
            /// </summary>
            public class Color_Values
            {
                public const string Blue = "BLU";
                public const string Green = "GRN";
                public const string DefaultToColorRule = "none";
                public const string Magenta = "PNK";
                public const string Red = "RED";
                public const string Cyan = "TRQ";
                public const string White = "WHT";
                public const string Yellow = "YLW";
            }
            /// <summary>
            /// "CHANGE" and "FOCUS" with no environment fallback. "FOCUS" is also a Triggers code,
            /// but for a different key.
            /// </summary>
            public class WhenToRefresh_Values
            {
                public const string WhileVariablesAreBeingModified = "CHANGE";
                public const string WhenAGridReceivesFocus = "FOCUS";
            }
            /// <summary>
            /// Mixed-case "No"/"Yes", unlike the upper-case sets above.
            /// </summary>
            public class ExecuteLoadEventsInApplicationServer_Values
            {
                public const string No = "No";
                public const string Yes = "Yes";
            }

            /// <summary>
            /// Both "CMP" (YesAutomaticBorder) and "YES" (YesUserDefinedBorder) turn the popup on.
            /// They differ only in how the border is made, so only "NO" means off.
            /// </summary>
            public class GenerateAsAPopupWindow_Values
            {
                public const string YesAutomaticBorder = "CMP";
                public const string No = "NO";
                public const string YesUserDefinedBorder = "YES";
            }
            /// <summary>
            /// From here the enums repeat a _Values class member for member. Each EnumerationValue
            /// string must equal the matching constant, e.g. Yes here and
            /// AllowUserToCancelProcessing_Values.Yes are both "YES".
            /// </summary>
            public enum AllowUserToCancelProcessing_Enum
            {
                [EnumerationValue("NO")]
                No,
                [EnumerationValue("YES")]
                Yes
            }
            /// <summary>
            /// Its codes are the same as AssignFunctionKeysToStandardEvents_Values.
            /// </summary>
            public enum AssignFunctionKeysToStandardEvents_Enum
            {
                [EnumerationValue("No")]
                No,
                [EnumerationValue("UMPV")]
                UseEnvironmentPropertyValue,
                [EnumerationValue("Yes")]
                Yes
            }
            /// <summary>
            /// Its codes are the same as AutocenterObjectsIn00_Values.
            /// </summary>
            public enum AutocenterObjectsIn00_Enum
            {
                [EnumerationValue("No")]
                No,
                [EnumerationValue("UMPV")]
                UseEnvironmentPropertyValue,
                [EnumerationValue("Yes")]
                Yes
            }
            /// <summary>
            /// Its codes are the same as AutomaticEnter_Values.
            /// </summary>
            public enum AutomaticEnter_Enum
            {
                [EnumerationValue("No")]
                No,
                [EnumerationValue("UMPV")]
                UseEnvironmentPropertyValue,
                [EnumerationValue("Yes")]
                Yes
            }
            /// <summary>
            /// WhenAnyVariableChanges has underlying 0 and code "ALL", and
            /// OnlyWhenVariablesInConditionsChange has underlying 1 and code "COND".
            /// </summary>
            public enum AutomaticRefresh_Enum
            {
                [EnumerationValue("ALL")]
                WhenAnyVariableChanges,
                [EnumerationValue("COND")]
                OnlyWhenVariablesInConditionsChange
            }
            /// <summary>
            /// Its codes are the same as BeepOnMessages_Values.
            /// </summary>
            public enum BeepOnMessages_Enum
            {
                [EnumerationValue("No")]
                No,
                [EnumerationValue("UMPV")]
                UseEnvironmentPropertyValue,
                [EnumerationValue("Yes")]
                Yes
            }
            /// <summary>
            /// The declaration order follows the digit codes, so here the underlying value equals
            /// the code's number. For example, Sizable is 2 with code "2".
            /// </summary>
            public enum BorderStyle_Enum
            {
                [EnumerationValue("0")]
                None,
                [EnumerationValue("1")]
                FixedSingle,
                [EnumerationValue("2")]
                Sizable,
                [EnumerationValue("3")]
                FixedDialog
            }

            /// <summary>
            /// Members are ordered by code as text, so the underlying integer is not the key
            /// number. F10 is 2 and F2 is 12, with codes "10" and "2", so read the code from the
            /// attribute rather than casting to int. None is 25 and UseEnvironmentPropertyValue is
            /// 26.
            /// </summary>
            public enum CancelKey_Enum
            {
                [EnumerationValue("0")]
                Disabled,
                [EnumerationValue("1")]
                F1,
                [EnumerationValue("10")]
                F10,
                [EnumerationValue("11")]
                F11,
                [EnumerationValue("12")]
                F12,
                [EnumerationValue("13")]
                F13ShiftF1,
                [EnumerationValue("14")]
                F14ShiftF2,
                [EnumerationValue("15")]
                F15ShiftF3,
                [EnumerationValue("16")]
                F16ShiftF4,
                [EnumerationValue("17")]
                F17ShiftF5,
                [EnumerationValue("18")]
                F18ShiftF6,
                [EnumerationValue("19")]
                F19ShiftF7,
                [EnumerationValue("2")]
                F2,
                [EnumerationValue("20")]
                F20ShiftF8,
                [EnumerationValue("21")]
                F21ShiftF9,
                [EnumerationValue("22")]
                F22ShiftF10,
                [EnumerationValue("23")]
                F23ShiftF11,
                [EnumerationValue("24")]
                F24ShiftF12,
                [EnumerationValue("3")]
                F3,
                [EnumerationValue("4")]
                F4,
                [EnumerationValue("5")]
                F5,
                [EnumerationValue("6")]
                F6,
                [EnumerationValue("7")]
                F7,
                [EnumerationValue("8")]
                F8,
                [EnumerationValue("9")]
                F9,
                [EnumerationValue("N")]
                None,
                [EnumerationValue("UMPV")]
                UseEnvironmentPropertyValue
            }
            /// <summary>
            /// Underlying order is Disabled 0, UseEnvironmentPropertyValue 1 and Enabled 2,
            /// following the codes "N", "UMPV" and "Y".
            /// </summary>
            public enum ClickToSortInGrid_Enum
            {
                [EnumerationValue("N")]
                Disabled,
                [EnumerationValue("UMPV")]
                UseEnvironmentPropertyValue,
                [EnumerationValue("Y")]
                Enabled
            }
            /// <summary>
            /// Members follow their codes alphabetically, ignoring case, which places
            /// DefaultToColorRule ("none") third with underlying 2, between Green and Magenta.
            /// </summary>
            public enum Color_Enum
            {
                [EnumerationValue("BLU")]
                Blue,
                [EnumerationValue("GRN")]
                Green,
                [EnumerationValue("none")]
                DefaultToColorRule,
                [EnumerationValue("PNK")]
                Magenta,
                [EnumerationValue("RED")]
                Red,
                [EnumerationValue("TRQ")]
                Cyan,
                [EnumerationValue("WHT")]
                White,
                [EnumerationValue("YLW")]
                Yellow
            }

            /// <summary>
            /// A two-value set for the ConfirmTransactions key, separate from Confirmation_Enum
            /// below.
            /// </summary>
            public enum ConfirmTransactions_Enum
            {
                [EnumerationValue("No")]
                No,
                [EnumerationValue("Yes")]
                Yes
            }
            /// <summary>
            /// The trailing comma after the last member is allowed in C# and adds no member.
            /// UseEnvironmentPropertyValue is underlying 3.
            /// </summary>
            public enum Confirmation_Enum
            {
                [EnumerationValue("All")]
                AlwaysPrompt,
                [EnumerationValue("NoFirst")]
                DoNotPromptOnFirstLevel,
                [EnumerationValue("None")]
                NeverPrompt,
                [EnumerationValue("UMPV")]
                UseEnvironmentPropertyValue,
            }
            /// <summary>
            /// Upper-case codes, the same as ControlBox_Values.
            /// </summary>
            public enum ControlBox_Enum
            {
                [EnumerationValue("NO")]
                No,
                [EnumerationValue("YES")]
                Yes
            }
            /// <summary>
            /// NoDisplay ("X") is underlying 4. DefaultToColorRule shares the code "none" with
            /// Color_Enum.DefaultToColorRule.
            /// </summary>
            public enum DisplayAttribute_Enum
            {
                [EnumerationValue("*")]
                Blinking,
                [EnumerationValue("+")]
                High,
                [EnumerationValue("none")]
                DefaultToColorRule,
                [EnumerationValue("RI")]
                ReverseImage,
                [EnumerationValue("X")]
                NoDisplay
            }
            /// <summary>
            /// Declared in the same order as CancelKey_Enum, so members with the same name have the
            /// same underlying number. For example, F2 is 12 in both.
            /// </summary>
            public enum EnterKey_Enum
            {
                [EnumerationValue("0")]
                Disabled,
                [EnumerationValue("1")]
                F1,
                [EnumerationValue("10")]
                F10,
                [EnumerationValue("11")]
                F11,
                [EnumerationValue("12")]
                F12,
                [EnumerationValue("13")]
                F13ShiftF1,
                [EnumerationValue("14")]
                F14ShiftF2,
                [EnumerationValue("15")]
                F15ShiftF3,
                [EnumerationValue("16")]
                F16ShiftF4,
                [EnumerationValue("17")]
                F17ShiftF5,
                [EnumerationValue("18")]
                F18ShiftF6,
                [EnumerationValue("19")]
                F19ShiftF7,
                [EnumerationValue("2")]
                F2,
                [EnumerationValue("20")]
                F20ShiftF8,
                [EnumerationValue("21")]
                F21ShiftF9,
                [EnumerationValue("22")]
                F22ShiftF10,
                [EnumerationValue("23")]
                F23ShiftF11,
                [EnumerationValue("24")]
                F24ShiftF12,
                [EnumerationValue("3")]
                F3,
                [EnumerationValue("4")]
                F4,
                [EnumerationValue("5")]
                F5,
                [EnumerationValue("6")]
                F6,
                [EnumerationValue("7")]
                F7,
                [EnumerationValue("8")]
                F8,
                [EnumerationValue("9")]
                F9,
                [EnumerationValue("N")]
                None,
                [EnumerationValue("UMPV")]
                UseEnvironmentPropertyValue
            }

            /// <summary>
            /// Mixed-case "No"/"Yes", the same as ExecuteLoadEventsInApplicationServer_Values, for
            /// the key "WKP_LOAD_SERVER".
            /// </summary>
            public enum ExecuteLoadEventsInApplicationServer_Enum
            {
                [EnumerationValue("No")]
                No,
                [EnumerationValue("Yes")]
                Yes
            }
        }
        #endregion
    }
}
