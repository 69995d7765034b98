/*
 * Defines the fixed choice lists for RPG-related properties as enums nested in Properties.RPG,
 * each member tagged with a Jalnora.Common.EnumerationValue string code. Code that reads or writes
 * these settings refers to a choice through that code, because member order and the codes' implied
 * numbers do not match. Ten of the enums share one layout of function-key choices, with 27 members
 * each. The rest are small Yes/No lists, some with a third UseEnvironmentPropertyValue member,
 * plus lists for display size, date format, confirmation level and DDS file naming. No behaviour
 * lives here; the file only fixes names, codes and the integers C# assigns by position.
 */
using System.Drawing.Design;

using Jalnora.Common;
using Jalnora.Common.Framework;
using Jalnora.Common.Framework.Organization;
using Jalnora.Common.Framework.Diagnostics;
using Jalnora.Common.Framework.Commands;
using Jalnora.Common.Framework.Tooltip;

using Jalnora.Architecture.Common;
using Jalnora.Architecture.BL.Framework;
using Jalnora.Architecture.UI.Framework.Services;
using Jalnora.Architecture.UI.Controls.Options;
using Jalnora.Architecture.UI.Framework.Options;

using CaldaTro.Common.Objects;

namespace CaldaTro.Common
{
    public partial class Properties
    {
        public partial class RPG
        {
            /// <summary>
            /// Choice list for the cancel key, and the first of ten enums with the same 27 members:
            /// Disabled, F1 through F24, None and UseEnvironmentPropertyValue. Members appear in
            /// the text order of their codes ("1", "10", "11" … "19", "2", "20" …), not in key
            /// order. C# numbers members by position from 0, so the underlying integer of a member
            /// is not the key number. Inserting or reordering members shifts the integer of every
            /// later member, which changes what any stored or compared integer means.
            /// </summary>
            public enum CancelKey_Enum
            {
                /// <summary>
                /// Disabled holds position 0, so default(CancelKey_Enum) and an unassigned field of
                /// this type are Disabled. It is separate from None, which carries code "N".
                /// </summary>
                [Jalnora.Common.EnumerationValue("0")]       Disabled,
                /// <summary>
                /// F1 is the only function-key member whose position happens to equal its key
                /// number, since position 1 and code "1" coincide.
                /// </summary>
                [Jalnora.Common.EnumerationValue("1")]       F1,
                /// <summary>
                /// Worked example of the position mismatch: F10 sits third in the list, so (int)F10
                /// is 2 while its code is "10". Only the attribute string carries the key number.
                /// </summary>
                [Jalnora.Common.EnumerationValue("10")]      F10,
                [Jalnora.Common.EnumerationValue("11")]      F11,
                [Jalnora.Common.EnumerationValue("12")]      F12,
                /// <summary>
                /// Codes 13 through 24 use names that pair each key with a shifted key as written,
                /// for example code "13" is F13ShiftF1 and code "24" is F24ShiftF12.
                /// </summary>
                [Jalnora.Common.EnumerationValue("13")]      F13ShiftF1,
                [Jalnora.Common.EnumerationValue("14")]      F14ShiftF2,
                [Jalnora.Common.EnumerationValue("15")]      F15ShiftF3,
                [Jalnora.Common.EnumerationValue("16")]      F16ShiftF4,
                [Jalnora.Common.EnumerationValue("17")]      F17ShiftF5,
                [Jalnora.Common.EnumerationValue("18")]      F18ShiftF6,
                [Jalnora.Common.EnumerationValue("19")]      F19ShiftF7,
                /// <summary>
                /// F2 comes after the eleven members with codes "10" to "19" and after Disabled and
                /// F1, making it the thirteenth member, so (int)F2 is 12, not 2.
                /// </summary>
                [Jalnora.Common.EnumerationValue("2")]       F2,
                [Jalnora.Common.EnumerationValue("20")]      F20ShiftF8,
                [Jalnora.Common.EnumerationValue("21")]      F21ShiftF9,
                [Jalnora.Common.EnumerationValue("22")]      F22ShiftF10,
                [Jalnora.Common.EnumerationValue("23")]      F23ShiftF11,
                [Jalnora.Common.EnumerationValue("24")]      F24ShiftF12,
                [Jalnora.Common.EnumerationValue("3")]       F3,
                [Jalnora.Common.EnumerationValue("4")]       F4,
                [Jalnora.Common.EnumerationValue("5")]       F5,
                [Jalnora.Common.EnumerationValue("6")]       F6,
                [Jalnora.Common.EnumerationValue("7")]       F7,
                [Jalnora.Common.EnumerationValue("8")]       F8,
                [Jalnora.Common.EnumerationValue("9")]       F9,
                /// <summary>
                /// Along with "UMPV", "N" is one of the two codes in this list that are not digits,
                /// so parsing a code with int.Parse would throw FormatException for None and
                /// UseEnvironmentPropertyValue.
                /// </summary>
                [Jalnora.Common.EnumerationValue("N")]       None,
                /// <summary>
                /// Last of the 27 members, so its underlying integer is 26. It carries the code
                /// "UMPV", the same code used by the equally named member of every other enum here
                /// that has one.
                /// </summary>
                [Jalnora.Common.EnumerationValue("UMPV")]    UseEnvironmentPropertyValue,
            }
            /// <summary>
            /// Choice list for the delete key, with the same members, codes and order as
            /// CancelKey_Enum. The types are distinct, so no value converts implicitly between
            /// them, but an explicit cast through the integer lands on the same key because the
            /// layouts match.
            /// </summary>
            public enum DeleteKey_Enum
            {
                [Jalnora.Common.EnumerationValue("0")]       Disabled,
                [Jalnora.Common.EnumerationValue("1")]       F1,
                [Jalnora.Common.EnumerationValue("10")]      F10,
                [Jalnora.Common.EnumerationValue("11")]      F11,
                [Jalnora.Common.EnumerationValue("12")]      F12,
                [Jalnora.Common.EnumerationValue("13")]      F13ShiftF1,
                [Jalnora.Common.EnumerationValue("14")]      F14ShiftF2,
                [Jalnora.Common.EnumerationValue("15")]      F15ShiftF3,
                [Jalnora.Common.EnumerationValue("16")]      F16ShiftF4,
                [Jalnora.Common.EnumerationValue("17")]      F17ShiftF5,
                [Jalnora.Common.EnumerationValue("18")]      F18ShiftF6,
                [Jalnora.Common.EnumerationValue("19")]      F19ShiftF7,
                [Jalnora.Common.EnumerationValue("2")]       F2,
                [Jalnora.Common.EnumerationValue("20")]      F20ShiftF8,
                [Jalnora.Common.EnumerationValue("21")]      F21ShiftF9,
                [Jalnora.Common.EnumerationValue("22")]      F22ShiftF10,
                [Jalnora.Common.EnumerationValue("23")]      F23ShiftF11,
                [Jalnora.Common.EnumerationValue("24")]      F24ShiftF12,
                [Jalnora.Common.EnumerationValue("3")]       F3,
                [Jalnora.Common.EnumerationValue("4")]       F4,
                [Jalnora.Common.EnumerationValue("5")]       F5,
                [Jalnora.Common.EnumerationValue("6")]       F6,
                [Jalnora.Common.EnumerationValue("7")]       F7,
                [Jalnora.Common.EnumerationValue("8")]       F8,
                [Jalnora.Common.EnumerationValue("9")]       F9,
                [Jalnora.Common.EnumerationValue("N")]       None,
                [Jalnora.Common.EnumerationValue("UMPV")]    UseEnvironmentPropertyValue,
            }
            /// <summary>
            /// Two-member flag with no UseEnvironmentPropertyValue choice. No sits at position 0,
            /// so the type defaults to No.
            /// </summary>
            public enum ExpandDynamicCalls_Enum
            {
                [Jalnora.Common.EnumerationValue("No")]      No,
                [Jalnora.Common.EnumerationValue("Yes")]     Yes,
            }
            /// <summary>
            /// Choice list for the first-record key. It repeats the 27-member function-key layout,
            /// so the integer-versus-code mismatch shown for CancelKey_Enum applies unchanged.
            /// </summary>
            public enum FirstRecordKey_Enum
            {
                [Jalnora.Common.EnumerationValue("0")]       Disabled,
                [Jalnora.Common.EnumerationValue("1")]       F1,
                [Jalnora.Common.EnumerationValue("10")]      F10,
                [Jalnora.Common.EnumerationValue("11")]      F11,
                [Jalnora.Common.EnumerationValue("12")]      F12,
                [Jalnora.Common.EnumerationValue("13")]      F13ShiftF1,
                [Jalnora.Common.EnumerationValue("14")]      F14ShiftF2,
                [Jalnora.Common.EnumerationValue("15")]      F15ShiftF3,
                [Jalnora.Common.EnumerationValue("16")]      F16ShiftF4,
                [Jalnora.Common.EnumerationValue("17")]      F17ShiftF5,
                [Jalnora.Common.EnumerationValue("18")]      F18ShiftF6,
                [Jalnora.Common.EnumerationValue("19")]      F19ShiftF7,
                [Jalnora.Common.EnumerationValue("2")]       F2,
                [Jalnora.Common.EnumerationValue("20")]      F20ShiftF8,
                [Jalnora.Common.EnumerationValue("21")]      F21ShiftF9,
                [Jalnora.Common.EnumerationValue("22")]      F22ShiftF10,
                [Jalnora.Common.EnumerationValue("23")]      F23ShiftF11,
                [Jalnora.Common.EnumerationValue("24")]      F24ShiftF12,
                [Jalnora.Common.EnumerationValue("3")]       F3,
                [Jalnora.Common.EnumerationValue("4")]       F4,
                [Jalnora.Common.EnumerationValue("5")]       F5,
                [Jalnora.Common.EnumerationValue("6")]       F6,
                [Jalnora.Common.EnumerationValue("7")]       F7,
                [Jalnora.Common.EnumerationValue("8")]       F8,
                [Jalnora.Common.EnumerationValue("9")]       F9,
                [Jalnora.Common.EnumerationValue("N")]       None,
                [Jalnora.Common.EnumerationValue("UMPV")]    UseEnvironmentPropertyValue,
            }
            /// <summary>
            /// Screen-size choices. The first two names start with "V_" because a C# identifier
            /// cannot begin with a digit. The codes keep the plain text "24x80" and "27x132".
            /// </summary>
            public enum DisplaySize_Enum
            {
                /// <summary>
                /// Position 0, so default(DisplaySize_Enum) is V_24x80 rather than Auto.
                /// </summary>
                [Jalnora.Common.EnumerationValue("24x80")]      V_24x80,
                [Jalnora.Common.EnumerationValue("27x132")]     V_27x132,
                /// <summary>
                /// Auto carries a word code instead of a rows-by-columns code, so splitting every
                /// code on "x" into two numbers does not work for this member.
                /// </summary>
                [Jalnora.Common.EnumerationValue("Auto")]       Auto,
            }
            /// <summary>
            /// Three-choice flag for beeping on errors. Sorting by code puts
            /// UseEnvironmentPropertyValue between No and Yes, giving No = 0,
            /// UseEnvironmentPropertyValue = 1 and Yes = 2. Reading the integer as "nonzero means
            /// on" would count UseEnvironmentPropertyValue as on.
            /// </summary>
            public enum BeepOnErrors_Enum
            {
                [Jalnora.Common.EnumerationValue("No")]      No,
                [Jalnora.Common.EnumerationValue("UMPV")]    UseEnvironmentPropertyValue,
                [Jalnora.Common.EnumerationValue("Yes")]     Yes,
            }
            /// <summary>
            /// Same three members, codes and positions as BeepOnErrors_Enum, so the default is No
            /// and UseEnvironmentPropertyValue has integer 1.
            /// </summary>
            public enum BeepOnMessages_Enum
            {
                [Jalnora.Common.EnumerationValue("No")]      No,
                [Jalnora.Common.EnumerationValue("UMPV")]    UseEnvironmentPropertyValue,
                [Jalnora.Common.EnumerationValue("Yes")]     Yes,
            }
            /// <summary>
            /// Choice list for the insert key, with the shared 27-member layout, Disabled as
            /// default and UseEnvironmentPropertyValue at 26.
            /// </summary>
            public enum InsertKey_Enum
            {
                [Jalnora.Common.EnumerationValue("0")]       Disabled,
                [Jalnora.Common.EnumerationValue("1")]       F1,
                [Jalnora.Common.EnumerationValue("10")]      F10,
                [Jalnora.Common.EnumerationValue("11")]      F11,
                [Jalnora.Common.EnumerationValue("12")]      F12,
                [Jalnora.Common.EnumerationValue("13")]      F13ShiftF1,
                [Jalnora.Common.EnumerationValue("14")]      F14ShiftF2,
                [Jalnora.Common.EnumerationValue("15")]      F15ShiftF3,
                [Jalnora.Common.EnumerationValue("16")]      F16ShiftF4,
                [Jalnora.Common.EnumerationValue("17")]      F17ShiftF5,
                [Jalnora.Common.EnumerationValue("18")]      F18ShiftF6,
                [Jalnora.Common.EnumerationValue("19")]      F19ShiftF7,
                [Jalnora.Common.EnumerationValue("2")]       F2,
                [Jalnora.Common.EnumerationValue("20")]      F20ShiftF8,
                [Jalnora.Common.EnumerationValue("21")]      F21ShiftF9,
                [Jalnora.Common.EnumerationValue("22")]      F22ShiftF10,
                [Jalnora.Common.EnumerationValue("23")]      F23ShiftF11,
                [Jalnora.Common.EnumerationValue("24")]      F24ShiftF12,
                [Jalnora.Common.EnumerationValue("3")]       F3,
                [Jalnora.Common.EnumerationValue("4")]       F4,
                [Jalnora.Common.EnumerationValue("5")]       F5,
                [Jalnora.Common.EnumerationValue("6")]       F6,
                [Jalnora.Common.EnumerationValue("7")]       F7,
                [Jalnora.Common.EnumerationValue("8")]       F8,
                [Jalnora.Common.EnumerationValue("9")]       F9,
                [Jalnora.Common.EnumerationValue("N")]       None,
                [Jalnora.Common.EnumerationValue("UMPV")]    UseEnvironmentPropertyValue,
            }
            /// <summary>
            /// Choice list for the exit key. Its name puts "Key" first, unlike CancelKey_Enum or
            /// HelpKey_Enum, but its members and codes are the same.
            /// </summary>
            public enum KeyExit_Enum
            {
                [Jalnora.Common.EnumerationValue("0")]       Disabled,
                [Jalnora.Common.EnumerationValue("1")]       F1,
                [Jalnora.Common.EnumerationValue("10")]      F10,
                [Jalnora.Common.EnumerationValue("11")]      F11,
                [Jalnora.Common.EnumerationValue("12")]      F12,
                [Jalnora.Common.EnumerationValue("13")]      F13ShiftF1,
                [Jalnora.Common.EnumerationValue("14")]      F14ShiftF2,
                [Jalnora.Common.EnumerationValue("15")]      F15ShiftF3,
                [Jalnora.Common.EnumerationValue("16")]      F16ShiftF4,
                [Jalnora.Common.EnumerationValue("17")]      F17ShiftF5,
                [Jalnora.Common.EnumerationValue("18")]      F18ShiftF6,
                [Jalnora.Common.EnumerationValue("19")]      F19ShiftF7,
                [Jalnora.Common.EnumerationValue("2")]       F2,
                [Jalnora.Common.EnumerationValue("20")]      F20ShiftF8,
                [Jalnora.Common.EnumerationValue("21")]      F21ShiftF9,
                [Jalnora.Common.EnumerationValue("22")]      F22ShiftF10,
                [Jalnora.Common.EnumerationValue("23")]      F23ShiftF11,
                [Jalnora.Common.EnumerationValue("24")]      F24ShiftF12,
                [Jalnora.Common.EnumerationValue("3")]       F3,
                [Jalnora.Common.EnumerationValue("4")]       F4,
                [Jalnora.Common.EnumerationValue("5")]       F5,
                [Jalnora.Common.EnumerationValue("6")]       F6,
                [Jalnora.Common.EnumerationValue("7")]       F7,
                [Jalnora.Common.EnumerationValue("8")]       F8,
                [Jalnora.Common.EnumerationValue("9")]       F9,
                [Jalnora.Common.EnumerationValue("N")]       None,
                [Jalnora.Common.EnumerationValue("UMPV")]    UseEnvironmentPropertyValue,
            }
            /// <summary>
            /// Choice list for the prompt key, named in the same key-first style as KeyExit_Enum
            /// and using the shared function-key layout.
            /// </summary>
            public enum KeyPrompt_Enum
            {
                [Jalnora.Common.EnumerationValue("0")]       Disabled,
                [Jalnora.Common.EnumerationValue("1")]       F1,
                [Jalnora.Common.EnumerationValue("10")]      F10,
                [Jalnora.Common.EnumerationValue("11")]      F11,
                [Jalnora.Common.EnumerationValue("12")]      F12,
                [Jalnora.Common.EnumerationValue("13")]      F13ShiftF1,
                [Jalnora.Common.EnumerationValue("14")]      F14ShiftF2,
                [Jalnora.Common.EnumerationValue("15")]      F15ShiftF3,
                [Jalnora.Common.EnumerationValue("16")]      F16ShiftF4,
                [Jalnora.Common.EnumerationValue("17")]      F17ShiftF5,
                [Jalnora.Common.EnumerationValue("18")]      F18ShiftF6,
                [Jalnora.Common.EnumerationValue("19")]      F19ShiftF7,
                [Jalnora.Common.EnumerationValue("2")]       F2,
                [Jalnora.Common.EnumerationValue("20")]      F20ShiftF8,
                [Jalnora.Common.EnumerationValue("21")]      F21ShiftF9,
                [Jalnora.Common.EnumerationValue("22")]      F22ShiftF10,
                [Jalnora.Common.EnumerationValue("23")]      F23ShiftF11,
                [Jalnora.Common.EnumerationValue("24")]      F24ShiftF12,
                [Jalnora.Common.EnumerationValue("3")]       F3,
                [Jalnora.Common.EnumerationValue("4")]       F4,
                [Jalnora.Common.EnumerationValue("5")]       F5,
                [Jalnora.Common.EnumerationValue("6")]       F6,
                [Jalnora.Common.EnumerationValue("7")]       F7,
                [Jalnora.Common.EnumerationValue("8")]       F8,
                [Jalnora.Common.EnumerationValue("9")]       F9,
                [Jalnora.Common.EnumerationValue("N")]       None,
                [Jalnora.Common.EnumerationValue("UMPV")]    UseEnvironmentPropertyValue,
            }
            /// <summary>
            /// Choice list for the check key, again the shared layout, so for example
            /// (int)F24ShiftF12 is 17 while its code is "24".
            /// </summary>
            public enum CheckKey_Enum
            {
                [Jalnora.Common.EnumerationValue("0")]       Disabled,
                [Jalnora.Common.EnumerationValue("1")]       F1,
                [Jalnora.Common.EnumerationValue("10")]      F10,
                [Jalnora.Common.EnumerationValue("11")]      F11,
                [Jalnora.Common.EnumerationValue("12")]      F12,
                [Jalnora.Common.EnumerationValue("13")]      F13ShiftF1,
                [Jalnora.Common.EnumerationValue("14")]      F14ShiftF2,
                [Jalnora.Common.EnumerationValue("15")]      F15ShiftF3,
                [Jalnora.Common.EnumerationValue("16")]      F16ShiftF4,
                [Jalnora.Common.EnumerationValue("17")]      F17ShiftF5,
                [Jalnora.Common.EnumerationValue("18")]      F18ShiftF6,
                [Jalnora.Common.EnumerationValue("19")]      F19ShiftF7,
                [Jalnora.Common.EnumerationValue("2")]       F2,
                [Jalnora.Common.EnumerationValue("20")]      F20ShiftF8,
                [Jalnora.Common.EnumerationValue("21")]      F21ShiftF9,
                [Jalnora.Common.EnumerationValue("22")]      F22ShiftF10,
                [Jalnora.Common.EnumerationValue("23")]      F23ShiftF11,
                [Jalnora.Common.EnumerationValue("24")]      F24ShiftF12,
                [Jalnora.Common.EnumerationValue("3")]       F3,
                [Jalnora.Common.EnumerationValue("4")]       F4,
                [Jalnora.Common.EnumerationValue("5")]       F5,
                [Jalnora.Common.EnumerationValue("6")]       F6,
                [Jalnora.Common.EnumerationValue("7")]       F7,
                [Jalnora.Common.EnumerationValue("8")]       F8,
                [Jalnora.Common.EnumerationValue("9")]       F9,
                [Jalnora.Common.EnumerationValue("N")]       None,
                [Jalnora.Common.EnumerationValue("UMPV")]    UseEnvironmentPropertyValue,
            }
            /// <summary>
            /// Date-format choices. Each member name spells the field order, while the code is a
            /// separate short token. Members are ordered by code text, so position follows the
            /// codes "ENG", "ENG4", "L", "SPA", "SPA4", "Y4MD", "YMD".
            /// </summary>
            public enum DateFormatInCtodFunction_Enum
            {
                /// <summary>
                /// Position 0, so default(DateFormatInCtodFunction_Enum) is MmDdYy with code "ENG".
                /// </summary>
                [Jalnora.Common.EnumerationValue("ENG")]     MmDdYy,
                /// <summary>
                /// Same field order as MmDdYy with a four-digit year. Its code is the MmDdYy code
                /// with "4" appended, and DdMmYyyy follows the same pattern against DdMmYy.
                /// </summary>
                [Jalnora.Common.EnumerationValue("ENG4")]     MmDdYyyy,
                /// <summary>
                /// The only member whose name does not fix a field order; its code is the single
                /// letter "L".
                /// </summary>
                [Jalnora.Common.EnumerationValue("L")]     LanguageDependent,
                [Jalnora.Common.EnumerationValue("SPA")]     DdMmYy,
                [Jalnora.Common.EnumerationValue("SPA4")]     DdMmYyyy,
                /// <summary>
                /// Year-first member with a four-digit year. Its code places "4" after "Y" instead
                /// of at the end, unlike ENG4 and SPA4.
                /// </summary>
                [Jalnora.Common.EnumerationValue("Y4MD")]     YyyyMmDd,
                [Jalnora.Common.EnumerationValue("YMD")]     YyMmDd,
            }
            /// <summary>
            /// Choice list for the display key, in the same 27-member function-key layout.
            /// </summary>
            public enum DisplayKey_Enum
            {
                [Jalnora.Common.EnumerationValue("0")]       Disabled,
                [Jalnora.Common.EnumerationValue("1")]       F1,
                [Jalnora.Common.EnumerationValue("10")]      F10,
                [Jalnora.Common.EnumerationValue("11")]      F11,
                [Jalnora.Common.EnumerationValue("12")]      F12,
                [Jalnora.Common.EnumerationValue("13")]      F13ShiftF1,
                [Jalnora.Common.EnumerationValue("14")]      F14ShiftF2,
                [Jalnora.Common.EnumerationValue("15")]      F15ShiftF3,
                [Jalnora.Common.EnumerationValue("16")]      F16ShiftF4,
                [Jalnora.Common.EnumerationValue("17")]      F17ShiftF5,
                [Jalnora.Common.EnumerationValue("18")]      F18ShiftF6,
                [Jalnora.Common.EnumerationValue("19")]      F19ShiftF7,
                [Jalnora.Common.EnumerationValue("2")]       F2,
                [Jalnora.Common.EnumerationValue("20")]      F20ShiftF8,
                [Jalnora.Common.EnumerationValue("21")]      F21ShiftF9,
                [Jalnora.Common.EnumerationValue("22")]      F22ShiftF10,
                [Jalnora.Common.EnumerationValue("23")]      F23ShiftF11,
                [Jalnora.Common.EnumerationValue("24")]      F24ShiftF12,
                [Jalnora.Common.EnumerationValue("3")]       F3,
                [Jalnora.Common.EnumerationValue("4")]       F4,
                [Jalnora.Common.EnumerationValue("5")]       F5,
                [Jalnora.Common.EnumerationValue("6")]       F6,
                [Jalnora.Common.EnumerationValue("7")]       F7,
                [Jalnora.Common.EnumerationValue("8")]       F8,
                [Jalnora.Common.EnumerationValue("9")]       F9,
                [Jalnora.Common.EnumerationValue("N")]       None,
                [Jalnora.Common.EnumerationValue("UMPV")]    UseEnvironmentPropertyValue,
            }
            /// <summary>
            /// Choice list for the enter key, also in the shared layout. As with the other key
            /// lists, None ("N") and Disabled ("0") are two different choices.
            /// </summary>
            public enum EnterKey_Enum
            {
                [Jalnora.Common.EnumerationValue("0")]       Disabled,
                [Jalnora.Common.EnumerationValue("1")]       F1,
                [Jalnora.Common.EnumerationValue("10")]      F10,
                [Jalnora.Common.EnumerationValue("11")]      F11,
                [Jalnora.Common.EnumerationValue("12")]      F12,
                [Jalnora.Common.EnumerationValue("13")]      F13ShiftF1,
                [Jalnora.Common.EnumerationValue("14")]      F14ShiftF2,
                [Jalnora.Common.EnumerationValue("15")]      F15ShiftF3,
                [Jalnora.Common.EnumerationValue("16")]      F16ShiftF4,
                [Jalnora.Common.EnumerationValue("17")]      F17ShiftF5,
                [Jalnora.Common.EnumerationValue("18")]      F18ShiftF6,
                [Jalnora.Common.EnumerationValue("19")]      F19ShiftF7,
                [Jalnora.Common.EnumerationValue("2")]       F2,
                [Jalnora.Common.EnumerationValue("20")]      F20ShiftF8,
                [Jalnora.Common.EnumerationValue("21")]      F21ShiftF9,
                [Jalnora.Common.EnumerationValue("22")]      F22ShiftF10,
                [Jalnora.Common.EnumerationValue("23")]      F23ShiftF11,
                [Jalnora.Common.EnumerationValue("24")]      F24ShiftF12,
                [Jalnora.Common.EnumerationValue("3")]       F3,
                [Jalnora.Common.EnumerationValue("4")]       F4,
                [Jalnora.Common.EnumerationValue("5")]       F5,
                [Jalnora.Common.EnumerationValue("6")]       F6,
                [Jalnora.Common.EnumerationValue("7")]       F7,
                [Jalnora.Common.EnumerationValue("8")]       F8,
                [Jalnora.Common.EnumerationValue("9")]       F9,
                [Jalnora.Common.EnumerationValue("N")]       None,
                [Jalnora.Common.EnumerationValue("UMPV")]    UseEnvironmentPropertyValue,
            }
            /// <summary>
            /// Choice list for the help key, the last of the ten function-key enums. Like the
            /// others, it holds Disabled at 0 and UseEnvironmentPropertyValue at 26.
            /// </summary>
            public enum HelpKey_Enum
            {
                [Jalnora.Common.EnumerationValue("0")]       Disabled,
                [Jalnora.Common.EnumerationValue("1")]       F1,
                [Jalnora.Common.EnumerationValue("10")]      F10,
                [Jalnora.Common.EnumerationValue("11")]      F11,
                [Jalnora.Common.EnumerationValue("12")]      F12,
                [Jalnora.Common.EnumerationValue("13")]      F13ShiftF1,
                [Jalnora.Common.EnumerationValue("14")]      F14ShiftF2,
                [Jalnora.Common.EnumerationValue("15")]      F15ShiftF3,
                [Jalnora.Common.EnumerationValue("16")]      F16ShiftF4,
                [Jalnora.Common.EnumerationValue("17")]      F17ShiftF5,
                [Jalnora.Common.EnumerationValue("18")]      F18ShiftF6,
                [Jalnora.Common.EnumerationValue("19")]      F19ShiftF7,
                [Jalnora.Common.EnumerationValue("2")]       F2,
                [Jalnora.Common.EnumerationValue("20")]      F20ShiftF8,
                [Jalnora.Common.EnumerationValue("21")]      F21ShiftF9,
                [Jalnora.Common.EnumerationValue("22")]      F22ShiftF10,
                [Jalnora.Common.EnumerationValue("23")]      F23ShiftF11,
                [Jalnora.Common.EnumerationValue("24")]      F24ShiftF12,
                [Jalnora.Common.EnumerationValue("3")]       F3,
                [Jalnora.Common.EnumerationValue("4")]       F4,
                [Jalnora.Common.EnumerationValue("5")]       F5,
                [Jalnora.Common.EnumerationValue("6")]       F6,
                [Jalnora.Common.EnumerationValue("7")]       F7,
                [Jalnora.Common.EnumerationValue("8")]       F8,
                [Jalnora.Common.EnumerationValue("9")]       F9,
                [Jalnora.Common.EnumerationValue("N")]       None,
                [Jalnora.Common.EnumerationValue("UMPV")]    UseEnvironmentPropertyValue,
            }
            /// <summary>
            /// Confirmation-prompt level. The codes "All", "NoFirst" and "None" happen to sort in
            /// the same order as the member names, so AlwaysPrompt = 0 is the default.
            /// </summary>
            public enum Confirmation_Enum
            {
                [Jalnora.Common.EnumerationValue("All")]       AlwaysPrompt,
                /// <summary>
                /// The only middle level, skipping the prompt at the first level as its name says.
                /// Its integer is 1.
                /// </summary>
                [Jalnora.Common.EnumerationValue("NoFirst")]   DoNotPromptOnFirstLevel,
                /// <summary>
                /// Carries the code "None", a word also used as a member name, not a code, in the
                /// key enums. A lookup by the text "None" must therefore say whether it means a
                /// code or a name.
                /// </summary>
                [Jalnora.Common.EnumerationValue("None")]      NeverPrompt,
                /// <summary>
                /// Position 3. The environment choice comes last here because "UMPV" sorts after
                /// the other three codes.
                /// </summary>
                [Jalnora.Common.EnumerationValue("UMPV")]      UseEnvironmentPropertyValue,
            }
            /// <summary>
            /// Three-choice flag with the same No / UseEnvironmentPropertyValue / Yes layout as
            /// BeepOnErrors_Enum, so No = 0 is the default and Yes = 2.
            /// </summary>
            public enum CompatibilityConfirmation_Enum
            {
                [Jalnora.Common.EnumerationValue("No")]      No,
                [Jalnora.Common.EnumerationValue("UMPV")]    UseEnvironmentPropertyValue,
                [Jalnora.Common.EnumerationValue("Yes")]     Yes,
            }
            /// <summary>
            /// Two-member flag with no environment choice, so only No (default, 0) and Yes (1) are
            /// possible.
            /// </summary>
            public enum DeleteIseriesSources_Enum
            {
                [Jalnora.Common.EnumerationValue("No")]      No,
                [Jalnora.Common.EnumerationValue("Yes")]     Yes,
            }
            /// <summary>
            /// Naming-rule choices for DDS file names. Each code is a long constant string,
            /// different in form from the member name, so mapping between them must go through the
            /// attribute and not through the member name text.
            /// </summary>
            public enum DdsFileNamingConvention_Enum
            {
                /// <summary>
                /// Position 0, so an unset value of this type is Default with code
                /// "DDS_FILE_NAME_CONVENTION_DEFAULT".
                /// </summary>
                [Jalnora.Common.EnumerationValue("DDS_FILE_NAME_CONVENTION_DEFAULT")]   Default,
                /// <summary>
                /// Member name and code describe the same rule in different words: the name
                /// DObjectName goes with the code ending in "PREFIX".
                /// </summary>
                [Jalnora.Common.EnumerationValue("DDS_FILE_NAME_CONVENTION_PREFIX")]   DObjectName,
                /// <summary>
                /// Paired with the code ending in "SUBFIX", which is the counterpart of the PREFIX
                /// code used by DObjectName.
                /// </summary>
                [Jalnora.Common.EnumerationValue("DDS_FILE_NAME_CONVENTION_SUBFIX")]   ObjectNameD,
                /// <summary>
                /// Position 3, with the longest code in the list, ending in "WITHOUTFIRSTLETTER".
                /// </summary>
                [Jalnora.Common.EnumerationValue("DDS_FILE_NAME_CONVENTION_WITHOUTFIRSTLETTER")]   DObjectNameWithoutFirstLetter,
            }
            /// <summary>
            /// Two-member flag for generating prompt programs, with no environment choice; it
            /// defaults to No.
            /// </summary>
            public enum GeneratePromptPrograms_Enum
            {
                [Jalnora.Common.EnumerationValue("No")]      No,
                [Jalnora.Common.EnumerationValue("Yes")]     Yes,
            }
            /// <summary>
            /// Three-choice flag with the shared No / UseEnvironmentPropertyValue / Yes layout, so
            /// Yes has integer 2 and the default is No.
            /// </summary>
            public enum GenerateIleRpgForIseries_Enum
            {
                [Jalnora.Common.EnumerationValue("No")]      No,
                [Jalnora.Common.EnumerationValue("UMPV")]    UseEnvironmentPropertyValue,
                [Jalnora.Common.EnumerationValue("Yes")]     Yes,
            }
            /// <summary>
            /// Last enum in Properties.RPG: a two-member flag for checking file level, with No at 0
            /// as the default and no environment choice.
            /// </summary>
            public enum CheckIseriesFileLevel_Enum
            {
                [Jalnora.Common.EnumerationValue("No")]      No,
                [Jalnora.Common.EnumerationValue("Yes")]     Yes,
            }
        }
    }
}
