/*
 * Maps readable C# names to the string keys under which RPG properties are stored, and to the
 * strings or numbers each property may hold. Each property key is a string constant on RPG. Where
 * a property takes a closed set of values, a nested class named after the key with a _Values
 * suffix lists them, and for some keys an _Enum type carries the same strings through an
 * EnumerationValue attribute. Nothing here runs, so correctness rests on each constant's text
 * matching what the code that reads and writes properties expects. Because const values are copied
 * into callers when they compile, changing a string here means rebuilding every dependent
 * assembly.
 */
namespace CaldaTro.Common
{
	public partial class Properties
	{
		public partial class RPG
		{
			/// <summary>
			/// Both Properties and RPG are partial, so their members share one scope with any other
			/// part of these classes, and every name declared here must stay unique across all
			/// parts. Unlike the other keys, this one's values in TransferMode_Values are int
			/// constants rather than strings, so a caller comparing them with a stored text value
			/// has to convert between the two.
			/// </summary>
			public  const string TransferMode = "AS_MODE";

			/// <summary>
			/// The values are 0 and 2 with nothing at 1, so code that treats the mode as a
			/// contiguous range, or as an index from 0 to count − 1, will not line up with these
			/// constants; test against the named values instead.
			/// </summary>
			public  class TransferMode_Values
			{
				/// <summary>
				/// Stored as the number 0, which is also the default of an uninitialised int field,
				/// so an unset int reads as this mode.
				/// </summary>
				public const int FtpOverTcpIp = 0;
				/// <summary>
				/// Stored as 2; a value of 1 matches neither constant.
				/// </summary>
				public const int ClientAccessNative = 2;
			}

			/// <summary>
			/// Password, RememberPassword, ServerName, Timeout and User have no _Values class, so
			/// this file fixes only their key strings and puts no limit on the text stored under
			/// them.
			/// </summary>
			public  const string Password = "AS_PASS";
			public  const string RememberPassword = "AS_REMEMPASS";
			public  const string ServerName = "AS_SERVNAME";
			public  const string Timeout = "AS_TIMEOUT";
			public  const string User = "AS_USER";
			/// <summary>
			/// The value set for this key is declared twice, as the enum below and as the string
			/// constants after it, and the two must be kept in step by hand.
			/// </summary>
			public  const string AssignFunctionKeysToStandardEvents = "ASSIGNED_FNC_KEYS";

			/// <summary>
			/// Each member carries, through the EnumerationValue attribute, the same string as the
			/// matching constant in AssignFunctionKeysToStandardEvents_Values. The enum's numbers
			/// come from declaration order (No = 0, UseEnvironmentPropertyValue = 1, Yes = 2), so
			/// inserting or reordering members changes those numbers but not the attribute strings,
			/// and anything that keeps the number rather than the string would then read back a
			/// different member.
			/// </summary>
			public  enum AssignFunctionKeysToStandardEvents_Enum
			{
				/// <summary>
				/// The attribute text "No" equals the member name here, but that is not true of
				/// every member, as the next line shows.
				/// </summary>
				[Jalnora.Common.EnumerationValue("No")] No,
				/// <summary>
				/// The member name and the attribute text differ: the stored string is "UMPV", not
				/// the spelled-out name, so Enum.ToString on this member does not give the stored
				/// value.
				/// </summary>
				[Jalnora.Common.EnumerationValue("UMPV")] UseEnvironmentPropertyValue,
				[Jalnora.Common.EnumerationValue("Yes")] Yes
			}

			/// <summary>
			/// Holds the same three strings as the enum attributes above. "UMPV" is the stored text
			/// for the UseEnvironmentPropertyValue choice, and it recurs in many value classes in
			/// this file.
			/// </summary>
			public  class AssignFunctionKeysToStandardEvents_Values
			{
				public const string No = "No";
				public const string UseEnvironmentPropertyValue = "UMPV";
				public const string Yes = "Yes";
			}

			/// <summary>
			/// No value class follows, so only the key string is fixed.
			/// </summary>
			public  const string AsynchronousCompilation = "ASYNC_COMP";
			/// <summary>
			/// Follows the same pattern as AssignFunctionKeysToStandardEvents: a key, an enum whose
			/// attribute strings mirror the constants, and a _Values class holding those constants.
			/// </summary>
			public  const string AutomaticEnter = "AUTOENTER";

			/// <summary>
			/// The attribute string, not the member number, is what matches the _Values constants:
			/// Yes has the number 2 but the string "Yes".
			/// </summary>
			public  enum AutomaticEnter_Enum
			{
				[Jalnora.Common.EnumerationValue("No")] No,
				[Jalnora.Common.EnumerationValue("UMPV")] UseEnvironmentPropertyValue,
				[Jalnora.Common.EnumerationValue("Yes")] Yes
			}

			/// <summary>
			/// Must list the same strings as the attributes on AutomaticEnter_Enum, or the two
			/// forms of this value set will disagree.
			/// </summary>
			public  class AutomaticEnter_Values
			{
				public const string No = "No";
				public const string UseEnvironmentPropertyValue = "UMPV";
				public const string Yes = "Yes";
			}

			/// <summary>
			/// The C# name and the stored key use different words (GeneratePromptPrograms against
			/// "AutomaticPrompts"), and the key is mixed case unlike most keys here, so refer to it
			/// through this constant rather than retyping the text.
			/// </summary>
			public  const string GeneratePromptPrograms = "AutomaticPrompts";

			/// <summary>
			/// Only No and Yes are offered; this property has no UseEnvironmentPropertyValue
			/// choice.
			/// </summary>
			public  class GeneratePromptPrograms_Values
			{
				public const string No = "No";
				public const string Yes = "Yes";
			}

			/// <summary>
			/// Has an enum with only two members and no "UMPV" choice.
			/// </summary>
			public  const string AutoSkip = "AUTOSKIP";

			/// <summary>
			/// With two members, No = 0 and Yes = 1, so Yes has a different number here than in the
			/// three-member enums above, even though both carry the string "Yes"; compare by
			/// string, not by number, when moving between these enums.
			/// </summary>
			public  enum AutoSkip_Enum
			{
				[Jalnora.Common.EnumerationValue("No")] No,
				[Jalnora.Common.EnumerationValue("Yes")] Yes
			}

			public  class AutoSkip_Values
			{
				public const string No = "No";
				public const string Yes = "Yes";
			}

			/// <summary>
			/// Has the three-value string set but no _Enum type, so only the string constants exist
			/// for this property.
			/// </summary>
			public  const string BeepOnErrors = "BEEPONERROR";

			public  class BeepOnErrors_Values
			{
				public const string No = "No";
				public const string UseEnvironmentPropertyValue = "UMPV";
				public const string Yes = "Yes";
			}

			/// <summary>
			/// Same shape as BeepOnErrors: three string values and no enum.
			/// </summary>
			public  const string BeepOnMessages = "BEEPONMSG";

			public  class BeepOnMessages_Values
			{
				public const string No = "No";
				public const string UseEnvironmentPropertyValue = "UMPV";
				public const string Yes = "Yes";
			}

			/// <summary>
			/// No value class follows for this key.
			/// </summary>
			public  const string CompileLibraryList = "CLIBL_400";
			public  const string TransactionalIntegrity = "COMMITMENT";

			/// <summary>
			/// The member names do not match the stored text: NoFiles is "No", AllFiles is "Yes"
			/// and AllFilesExceptDataViews is "GX". A value read back as "Yes" therefore means
			/// AllFiles, not a general yes.
			/// </summary>
			public  class TransactionalIntegrity_Values
			{
				public const string AllFilesExceptDataViews = "GX";
				public const string NoFiles = "No";
				public const string AllFiles = "Yes";
			}

			/// <summary>
			/// CompileOptions has no value class; CompatibilityConfirmation below uses the
			/// three-value No, UMPV, Yes set.
			/// </summary>
			public  const string CompileOptions = "COMPILE_OPTS";
			public  const string CompatibilityConfirmation = "CONFIRM";

			public  class CompatibilityConfirmation_Values
			{
				public const string No = "No";
				public const string UseEnvironmentPropertyValue = "UMPV";
				public const string Yes = "Yes";
			}

			/// <summary>
			/// The key is mixed case and differs in wording from the C# name.
			/// </summary>
			public  const string Confirmation = "ConfirmTransaction";

			/// <summary>
			/// None of the four values is "Yes" or "No": DoNotPromptOnFirstLevel is "NoFirst" and
			/// NeverPrompt is "None", so code that expects a yes/no flag will match none of them.
			/// </summary>
			public  class Confirmation_Values
			{
				public const string AlwaysPrompt = "All";
				public const string DoNotPromptOnFirstLevel = "NoFirst";
				public const string NeverPrompt = "None";
				public const string UseEnvironmentPropertyValue = "UMPV";
			}

			public  const string DateFormatInCtodFunction = "CTOD_FMT";

			/// <summary>
			/// The member names give the field order of the date, and the stored strings are
			/// separate codes, so translate through these constants. For example MmDdYy is "ENG"
			/// and MmDdYyyy is "ENG4", and DdMmYy is "SPA" and DdMmYyyy is "SPA4", while YyMmDd is
			/// "YMD" and YyyyMmDd is "Y4MD". LanguageDependent is the single letter "L".
			/// </summary>
			public  class DateFormatInCtodFunction_Values
			{
				public const string MmDdYy = "ENG";
				public const string MmDdYyyy = "ENG4";
				public const string LanguageDependent = "L";
				public const string DdMmYy = "SPA";
				public const string DdMmYyyy = "SPA4";
				public const string YyyyMmDd = "Y4MD";
				public const string YyMmDd = "YMD";
			}

			public  const string DdsFileNamingConvention = "DDS_FILE_NAME_CONVENTION";

			/// <summary>
			/// Each value begins with the key text followed by an underscore and a suffix; for
			/// example Default is "DDS_FILE_NAME_CONVENTION" plus "_DEFAULT". The names and
			/// suffixes do not match word for word: DObjectName ends in PREFIX, ObjectNameD ends in
			/// SUBFIX, and DObjectNameWithoutFirstLetter ends in WITHOUTFIRSTLETTER.
			/// </summary>
			public  class DdsFileNamingConvention_Values
			{
				public const string Default = "DDS_FILE_NAME_CONVENTION_DEFAULT";
				public const string DObjectName = "DDS_FILE_NAME_CONVENTION_PREFIX";
				public const string ObjectNameD = "DDS_FILE_NAME_CONVENTION_SUBFIX";
				public const string DObjectNameWithoutFirstLetter = "DDS_FILE_NAME_CONVENTION_WITHOUTFIRSTLETTER";
			}

			/// <summary>
			/// Only No and Yes are offered for this key.
			/// </summary>
			public  const string DeleteIseriesSources = "DELETE_SOURCES";

			public  class DeleteIseriesSources_Values
			{
				public const string No = "No";
				public const string Yes = "Yes";
			}

			/// <summary>
			/// The 15 DESC_ keys from here to UpdateMode form a group separate from the 19 KEY_
			/// keys further down, and none of the DESC_ keys has a value class. Several pair up by
			/// text, such as DESC_CANCEL with KEY_CANCEL and DESC_NEXT with KEY_NEXT.
			/// </summary>
			public  const string Cancel = "DESC_CANCEL";
			public  const string DeleteMode = "DESC_DELETE";
			public  const string DisplayMode = "DESC_DISPLAY";
			/// <summary>
			/// ExitKey names the DESC_ key, while KeyExit further down names "KEY_EXIT". Choose
			/// between them by the key string, not by where the word Key appears in the C# name.
			/// </summary>
			public  const string ExitKey = "DESC_EXIT";
			public  const string FirstRecord = "DESC_FIRST";
			public  const string InsertMode = "DESC_INSERT";
			public  const string Menu = "DESC_MENU";
			public  const string MoreKeys = "DESC_MOREKEYS";
			public  const string NextRecord = "DESC_NEXT";
			public  const string PreviousRecord = "DESC_PREVIOUS";
			/// <summary>
			/// PromptKey is "DESC_PROMPT" and RefreshKey on the next line is "DESC_REFRESH", while
			/// KeyPrompt and KeyRefresh below are the KEY_ versions; the C# names do not show which
			/// group each belongs to.
			/// </summary>
			public  const string PromptKey = "DESC_PROMPT";
			public  const string RefreshKey = "DESC_REFRESH";
			public  const string Retrieve = "DESC_RETRIEVE";
			public  const string Select = "DESC_SELECT";
			public  const string UpdateMode = "DESC_UPDATE";
			public  const string DisplaySize = "DISPLAY_SIZE";

			/// <summary>
			/// The first two names carry a V_ prefix because a C# identifier cannot begin with a
			/// digit. The stored text has no prefix, for example "24x80".
			/// </summary>
			public  class DisplaySize_Values
			{
				public const string V_24x80 = "24x80";
				public const string V_27x132 = "27x132";
				/// <summary>
				/// The third choice is the word "Auto" rather than a size string, so code that
				/// splits a value on the "x" must handle it apart from the others.
				/// </summary>
				public const string Auto = "Auto";
			}

			/// <summary>
			/// ExpandDynamicCalls offers only No and Yes.
			/// </summary>
			public  const string ExpandDynamicCalls = "EXPAND_DYNAMIC_CALL";

			public  class ExpandDynamicCalls_Values
			{
				public const string No = "No";
				public const string Yes = "Yes";
			}

			/// <summary>
			/// GenerateIleRpgForIseries uses the three-value No, UMPV, Yes set but has no enum.
			/// </summary>
			public  const string GenerateIleRpgForIseries = "GENERATE_ILE";

			public  class GenerateIleRpgForIseries_Values
			{
				public const string No = "No";
				public const string UseEnvironmentPropertyValue = "UMPV";
				public const string Yes = "Yes";
			}

			/// <summary>
			/// Mixed-case key, like "AutomaticPrompts" and "ConfirmTransaction". HelpKeyword and
			/// IsWebGenerator have no value classes.
			/// </summary>
			public  const string HelpKeyword = "HelpKeyword";
			public  const string IsWebGenerator = "IS_WEB_GEN";
			public  const string CancelKey = "KEY_CANCEL";

			/// <summary>
			/// Each KEY_ value class holds the same 27 strings: "0" for Disabled, "1" to "24" for
			/// F1 to F24, "N" for None and "UMPV". Members are listed in the text order of their
			/// strings ("1", "10", ..., "19", "2", "20"), not in numeric order. Disabled ("0") and
			/// None ("N") are distinct stored values. The values are strings, so "01" does not
			/// equal F1's "1" under an ordinal comparison, and parsing them as numbers fails for
			/// "N" and "UMPV".
			/// </summary>
			public  class CancelKey_Values
			{
				/// <summary>
				/// "0" is kept apart from None's "N"; treating a missing or empty value as either
				/// of them is a choice left to the reader of the property.
				/// </summary>
				public const string Disabled = "0";
				public const string F1 = "1";
				public const string F10 = "10";
				public const string F11 = "11";
				public const string F12 = "12";
				/// <summary>
				/// The names F13 to F24 record the shifted key as well: 13 − 12 = 1 gives
				/// F13ShiftF1, and 24 − 12 = 12 gives F24ShiftF12, so stored values above 12 stand
				/// for the shifted forms of F1 to F12.
				/// </summary>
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
				/// <summary>
				/// The letter "N" is the only non-numeric stored value besides "UMPV".
				/// </summary>
				public const string None = "N";
				public const string UseEnvironmentPropertyValue = "UMPV";
			}

			public  const string CheckKey = "KEY_CHECK";

			/// <summary>
			/// Repeats the CancelKey_Values set exactly. Each KEY_ value class is its own copy, so
			/// a new choice has to be added to all 19 of them.
			/// </summary>
			public  class CheckKey_Values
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

			public  const string DeleteKey = "KEY_DELETE";

			/// <summary>
			/// Another copy of the 27-value set, for the key "KEY_DELETE".
			/// </summary>
			public  class DeleteKey_Values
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

			public  const string DisplayKey = "KEY_DISPLAY";

			/// <summary>
			/// Same value set, for "KEY_DISPLAY".
			/// </summary>
			public  class DisplayKey_Values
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
			/// EnterKey has a KEY_ key but no DESC_ key among the constants above.
			/// </summary>
			public  const string EnterKey = "KEY_ENTER";

			public  class EnterKey_Values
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
			/// The KEY_ exit key; ExitKey above is the DESC_ one.
			/// </summary>
			public  const string KeyExit = "KEY_EXIT";

			public  class KeyExit_Values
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
			/// FirstRecordKey is "KEY_FIRST", while FirstRecord above is "DESC_FIRST".
			/// </summary>
			public  const string FirstRecordKey = "KEY_FIRST";

			public  class FirstRecordKey_Values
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
			/// HelpKey is "KEY_HELP", distinct from the mixed-case HelpKeyword key above.
			/// </summary>
			public  const string HelpKey = "KEY_HELP";

			public  class HelpKey_Values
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
			/// InsertKey pairs by text with InsertMode ("DESC_INSERT").
			/// </summary>
			public  const string InsertKey = "KEY_INSERT";

			public  class InsertKey_Values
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
			/// LastRecordKey is "KEY_LAST"; no DESC_LAST constant is declared above.
			/// </summary>
			public  const string LastRecordKey = "KEY_LAST";

			public  class LastRecordKey_Values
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
			/// MenuKey pairs by text with Menu ("DESC_MENU").
			/// </summary>
			public  const string MenuKey = "KEY_MENU";

			public  class MenuKey_Values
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
			/// MoreKeysKey pairs by text with MoreKeys ("DESC_MOREKEYS").
			/// </summary>
			public  const string MoreKeysKey = "KEY_MOREKEYS";

			public  class MoreKeysKey_Values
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
			/// NextRecordKey pairs by text with NextRecord ("DESC_NEXT").
			/// </summary>
			public  const string NextRecordKey = "KEY_NEXT";

			public  class NextRecordKey_Values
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
			/// PreviousRecordKey pairs by text with PreviousRecord ("DESC_PREVIOUS").
			/// </summary>
			public  const string PreviousRecordKey = "KEY_PREVIOUS";

			public  class PreviousRecordKey_Values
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
			/// The KEY_ prompt key; PromptKey above is the DESC_ one despite its name.
			/// </summary>
			public  const string KeyPrompt = "KEY_PROMPT";

			public  class KeyPrompt_Values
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
			/// The KEY_ refresh key; RefreshKey above is the DESC_ one.
			/// </summary>
			public  const string KeyRefresh = "KEY_REFRESH";

			public  class KeyRefresh_Values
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
			/// RetrieveKey pairs by text with Retrieve ("DESC_RETRIEVE").
			/// </summary>
			public  const string RetrieveKey = "KEY_RETRIEVE";

			public  class RetrieveKey_Values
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
			/// SelectKey pairs by text with Select ("DESC_SELECT").
			/// </summary>
			public  const string SelectKey = "KEY_SELECT";

			public  class SelectKey_Values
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
			/// Last of the KEY_ keys; UpdateKey pairs by text with UpdateMode ("DESC_UPDATE").
			/// </summary>
			public  const string UpdateKey = "KEY_UPDATE";

			public  class UpdateKey_Values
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
			/// Only No and Yes are offered for this key.
			/// </summary>
			public  const string CheckIseriesFileLevel = "LEVEL_CHECK";

			public  class CheckIseriesFileLevel_Values
			{
				public const string No = "No";
				public const string Yes = "Yes";
			}

			/// <summary>
			/// Only No and Yes are offered for this key.
			/// </summary>
			public  const string MenusHaveCommandLine = "MENU_CMDL";

			public  class MenusHaveCommandLine_Values
			{
				public const string No = "No";
				public const string Yes = "Yes";
			}

			/// <summary>
			/// MainDbms and MainGenerator have no value classes; PrintUsingDdss below uses the
			/// three-value No, UMPV, Yes set.
			/// </summary>
			public  const string MainDbms = "MAIN_DBMS";
			public  const string MainGenerator = "MAIN_GEN";
			public  const string PrintUsingDdss = "PRT_DDS";

			public  class PrintUsingDdss_Values
			{
				public const string No = "No";
				public const string UseEnvironmentPropertyValue = "UMPV";
				public const string Yes = "Yes";
			}

			/// <summary>
			/// No value class follows, so the file does not limit what text is stored under this
			/// key.
			/// </summary>
			public  const string PrefixForSubmitClPrograms = "SUBMIT_PREFIX";
			public  const string PseudoConversationalDialog = "PSEUDO_CHECK_ALL";

			/// <summary>
			/// The stored text is a plain "No" or "Yes", and only these names give it meaning: "No"
			/// is CheckUpdatedTablesOnly and "Yes" is CheckAllAccessedTables.
			/// </summary>
			public  class PseudoConversationalDialog_Values
			{
				public const string CheckUpdatedTablesOnly = "No";
				public const string CheckAllAccessedTables = "Yes";
			}

			/// <summary>
			/// RightAlign offers only No and Yes.
			/// </summary>
			public  const string RightAlign = "RIGHT_ALIGN";

			public  class RightAlign_Values
			{
				public const string No = "No";
				public const string Yes = "Yes";
			}

			/// <summary>
			/// WarningsTreatedAsErrors and DisabledWarnings share the "SPC_WARNINGS_" prefix and
			/// have no value classes.
			/// </summary>
			public  const string WarningsTreatedAsErrors = "SPC_WARNINGS_AS_ERRORS";
			public  const string DisabledWarnings = "SPC_WARNINGS_DISABLED";
			public  const string StandardFunctions = "STD_FUNC";

			/// <summary>
			/// "No" means AllowsNonStandardFunctionsWhenSpecifying and "Yes" means
			/// ErrorOnNonStandardFunctionsWhenSpecifying, so a "Yes" here turns non-standard
			/// functions into errors rather than allowing them.
			/// </summary>
			public  class StandardFunctions_Values
			{
				public const string AllowsNonStandardFunctionsWhenSpecifying = "No";
				public const string ErrorOnNonStandardFunctionsWhenSpecifying = "Yes";
			}

			public  const string TargetRelease = "TGTRLS";

			/// <summary>
			/// The first two values begin with an asterisk ("*CURRENT", "*PRV"); the rest are
			/// release strings, and comparisons see the stored strings, not the member names.
			/// </summary>
			public  class TargetRelease_Values
			{
				public const string Current = "*CURRENT";
				public const string Previous = "*PRV";
				public const string Version2Release2M0 = "V2R2M0";
				public const string Version2Release3M0 = "V2R3M0";
				public const string Version3Release0M5 = "V3R0M0";
				public const string Version3Release1M0 = "V3R1M0";
				public const string Version3Release2M0 = "V3R2M0";
				public const string Version3Release4M0 = "V3R4M0";
				public const string Version3Release6M0 = "V3R6M0";
				public const string Version3Release7M0 = "V3R7M0";
				public const string Version4Release1M0 = "V4R1M0";
				public const string Version4Release2M0 = "V4R2M0";
				public const string Version4Release3M0 = "V4R3M0";
				public const string Version4Release4M0 = "V4R4M0";
				public const string Version4Release5M0 = "V4R5M0";
				public const string Version5Release1M0 = "V5R1M0";
				public const string Version5Release2M0 = "V5R2M0";
				public const string Version5Release3M0 = "V5R3M0";
				public const string Version5Release4M0 = "V5R4M0";
				public const string Version6Release1M0 = "V6R1M0";
				public const string Version7Release1M0 = "V7R1M0";
			}

			public  const string TriggerRules = "TRIGGER_ORDERED";

			/// <summary>
			/// Standard is stored as "No" and InFormOrder as "Yes".
			/// </summary>
			public  class TriggerRules_Values
			{
				public const string Standard = "No";
				public const string InFormOrder = "Yes";
			}

			/// <summary>
			/// The key text "YEAR_LIMIT" differs from the C# name, and no value class follows, so
			/// this file sets no range for the stored year.
			/// </summary>
			public  const string FirstYearOf20thCentury = "YEAR_LIMIT";
		}
	}
}
