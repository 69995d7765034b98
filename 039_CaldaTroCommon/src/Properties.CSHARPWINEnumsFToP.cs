/*
 * Defines the fixed sets of choices for a group of settings, each as a C# enum nested in
 * Properties.CSHARPWIN and referred to as Properties.CSHARPWIN.<Name>_Enum. Every member carries
 * an EnumerationValue attribute that pairs it with a string token, and that token is distinct from
 * both the member name and its integer. In each enum here, the integers run from zero in the
 * sorted order of the tokens, with digits before letters and "10" before "2". So neither the
 * integer nor the member name can stand in for the token. Fourteen of the sets share the token
 * "UMPV", always on a member named UseEnvironmentPropertyValue, and nine function-key sets repeat
 * one identical 27-member layout.
 */
using System;
using CaldaTro.Common.Types;
using System.Xml.Serialization;

namespace CaldaTro.Common
{
	public partial class Properties
    {
        public partial class CSHARPWIN
        {
            /// <summary>
            /// The integers follow the tokens Monday (0), Sunday (1) and UMPV (2), so this type is
            /// not System.DayOfWeek, where Sunday is 0. Casting between the two would turn Monday
            /// into Sunday. A field of this type that is never set holds 0, which is Monday.
            /// </summary>
            public enum FirstDayOfWeek_Enum
            {
				[Jalnora.Common.EnumerationValue("Monday")]
                Monday = 0,
				[Jalnora.Common.EnumerationValue("Sunday")]
                Sunday = 1,
				[Jalnora.Common.EnumerationValue("UMPV")]
                UseEnvironmentPropertyValue = 2
            }
            /// <summary>
            /// Function-key layout. The tokens are key numbers as text, "0" for Disabled and "1" to
            /// "24" for F1 to F24, followed by "N" for None and "UMPV". Because the integers follow
            /// string order, an integer is not its key number: F10 is 2, F2 is 12, F3 is 18 and F9
            /// is 24. Only Disabled (0) and F1 (1) match their key number, so a cast to int never
            /// gives the key.
            /// </summary>
            public enum FirstRecordKey_Enum
            {
				[Jalnora.Common.EnumerationValue("0")]
                Disabled = 0,
				[Jalnora.Common.EnumerationValue("1")]
                F1 = 1,
				[Jalnora.Common.EnumerationValue("10")]
                F10 = 2,
				[Jalnora.Common.EnumerationValue("11")]
                F11 = 3,
				[Jalnora.Common.EnumerationValue("12")]
                F12 = 4,
				/// <summary>
				/// F13ShiftF1 has the token "13". The token records only the number 13, and the
				/// member name joins F13 and Shift+F1 as one choice.
				/// </summary>
				[Jalnora.Common.EnumerationValue("13")]
                F13ShiftF1 = 5,
				[Jalnora.Common.EnumerationValue("14")]
                F14ShiftF2 = 6,
				[Jalnora.Common.EnumerationValue("15")]
                F15ShiftF3 = 7,
				[Jalnora.Common.EnumerationValue("16")]
                F16ShiftF4 = 8,
				[Jalnora.Common.EnumerationValue("17")]
                F17ShiftF5 = 9,
				[Jalnora.Common.EnumerationValue("18")]
                F18ShiftF6 = 10,
				[Jalnora.Common.EnumerationValue("19")]
                F19ShiftF7 = 11,
				/// <summary>
				/// F2 is 12, not 2, because its token "2" sorts after "19" (F19ShiftF7, 11). F20 to
				/// F24 then follow at 13 to 17, before F3 resumes at 18.
				/// </summary>
				[Jalnora.Common.EnumerationValue("2")]
                F2 = 12,
				[Jalnora.Common.EnumerationValue("20")]
                F20ShiftF8 = 13,
				[Jalnora.Common.EnumerationValue("21")]
                F21ShiftF9 = 14,
				[Jalnora.Common.EnumerationValue("22")]
                F22ShiftF10 = 15,
				[Jalnora.Common.EnumerationValue("23")]
                F23ShiftF11 = 16,
				[Jalnora.Common.EnumerationValue("24")]
                F24ShiftF12 = 17,
				[Jalnora.Common.EnumerationValue("3")]
                F3 = 18,
				[Jalnora.Common.EnumerationValue("4")]
                F4 = 19,
				[Jalnora.Common.EnumerationValue("5")]
                F5 = 20,
				[Jalnora.Common.EnumerationValue("6")]
                F6 = 21,
				[Jalnora.Common.EnumerationValue("7")]
                F7 = 22,
				[Jalnora.Common.EnumerationValue("8")]
                F8 = 23,
				[Jalnora.Common.EnumerationValue("9")]
                F9 = 24,
				/// <summary>
				/// None has its own token "N", separate from Disabled's "0". They are two members
				/// at 25 and 0, so a test for one does not catch the other.
				/// </summary>
				[Jalnora.Common.EnumerationValue("N")]
                None = 25,
				[Jalnora.Common.EnumerationValue("UMPV")]
                UseEnvironmentPropertyValue = 26
            }
            /// <summary>
            /// The tokens here are upper case, "NO" and "YES", while GenerateMdiApplication_Enum
            /// and most other two-way sets use "No" and "Yes". Code that compares tokens by exact
            /// spelling has to use the spelling of each enum.
            /// </summary>
            public enum GenerateDeveloperMenuMakefile_Enum
            {
				[Jalnora.Common.EnumerationValue("NO")]
                No = 0,
				[Jalnora.Common.EnumerationValue("YES")]
                Yes = 1
            }
            /// <summary>
            /// Plain two-way switch with No = 0 and Yes = 1 and no UseEnvironmentPropertyValue
            /// member. It cannot carry the "UMPV" token that GenerateNullForNullvalue_Enum accepts.
            /// </summary>
            public enum GenerateMdiApplication_Enum
            {
				[Jalnora.Common.EnumerationValue("No")]
                No = 0,
				[Jalnora.Common.EnumerationValue("Yes")]
                Yes = 1
            }
            /// <summary>
            /// "UMPV" sorts between "No" and "Yes", so it takes 1 and pushes Yes to 2. Code that
            /// reads the integer as a boolean, with nonzero meaning yes, would treat
            /// UseEnvironmentPropertyValue as Yes.
            /// </summary>
            public enum GenerateNullForNullvalue_Enum
            {
				[Jalnora.Common.EnumerationValue("No")]
                No = 0,
				[Jalnora.Common.EnumerationValue("UMPV")]
                UseEnvironmentPropertyValue = 1,
				[Jalnora.Common.EnumerationValue("Yes")]
                Yes = 2
            }
            /// <summary>
            /// Two-way switch with the mixed-case tokens "No" (0) and "Yes" (1).
            /// </summary>
            public enum GeneratePromptPrograms_Enum
            {
				[Jalnora.Common.EnumerationValue("No")]
                No = 0,
				[Jalnora.Common.EnumerationValue("Yes")]
                Yes = 1
            }
            /// <summary>
            /// Another set with upper-case tokens "NO" and "YES", like
            /// GenerateDeveloperMenuMakefile_Enum. The integers are still No = 0 and Yes = 1.
            /// </summary>
            public enum GenerateStrongNamedAssemblies_Enum
            {
				[Jalnora.Common.EnumerationValue("NO")]
                No = 0,
				[Jalnora.Common.EnumerationValue("YES")]
                Yes = 1
            }
            /// <summary>
            /// Same 27 tokens and integers as FirstRecordKey_Enum, but a separate type. An explicit
            /// cast between the two keeps the integer, and because the layouts are identical, F2
            /// (12) stays F2. That holds only while both layouts are kept identical.
            /// </summary>
            public enum HelpKey_Enum
            {
				[Jalnora.Common.EnumerationValue("0")]
                Disabled = 0,
				[Jalnora.Common.EnumerationValue("1")]
                F1 = 1,
				[Jalnora.Common.EnumerationValue("10")]
                F10 = 2,
				[Jalnora.Common.EnumerationValue("11")]
                F11 = 3,
				[Jalnora.Common.EnumerationValue("12")]
                F12 = 4,
				[Jalnora.Common.EnumerationValue("13")]
                F13ShiftF1 = 5,
				[Jalnora.Common.EnumerationValue("14")]
                F14ShiftF2 = 6,
				[Jalnora.Common.EnumerationValue("15")]
                F15ShiftF3 = 7,
				[Jalnora.Common.EnumerationValue("16")]
                F16ShiftF4 = 8,
				[Jalnora.Common.EnumerationValue("17")]
                F17ShiftF5 = 9,
				[Jalnora.Common.EnumerationValue("18")]
                F18ShiftF6 = 10,
				[Jalnora.Common.EnumerationValue("19")]
                F19ShiftF7 = 11,
				[Jalnora.Common.EnumerationValue("2")]
                F2 = 12,
				[Jalnora.Common.EnumerationValue("20")]
                F20ShiftF8 = 13,
				[Jalnora.Common.EnumerationValue("21")]
                F21ShiftF9 = 14,
				[Jalnora.Common.EnumerationValue("22")]
                F22ShiftF10 = 15,
				[Jalnora.Common.EnumerationValue("23")]
                F23ShiftF11 = 16,
				[Jalnora.Common.EnumerationValue("24")]
                F24ShiftF12 = 17,
				[Jalnora.Common.EnumerationValue("3")]
                F3 = 18,
				[Jalnora.Common.EnumerationValue("4")]
                F4 = 19,
				[Jalnora.Common.EnumerationValue("5")]
                F5 = 20,
				[Jalnora.Common.EnumerationValue("6")]
                F6 = 21,
				[Jalnora.Common.EnumerationValue("7")]
                F7 = 22,
				[Jalnora.Common.EnumerationValue("8")]
                F8 = 23,
				[Jalnora.Common.EnumerationValue("9")]
                F9 = 24,
				[Jalnora.Common.EnumerationValue("N")]
                None = 25,
				[Jalnora.Common.EnumerationValue("UMPV")]
                UseEnvironmentPropertyValue = 26
            }
            /// <summary>
            /// Two choices with no "UMPV" member: "WEBHTML" sorts before "WINHTML", giving
            /// WebHtmlHelp 0 and WindowsHtmlHelp 1.
            /// </summary>
            public enum HelpMode_Enum
            {
				[Jalnora.Common.EnumerationValue("WEBHTML")]
                WebHtmlHelp = 0,
				[Jalnora.Common.EnumerationValue("WINHTML")]
                WindowsHtmlHelp = 1
            }
            /// <summary>
            /// Same three-way shape as GenerateNullForNullvalue_Enum. Yes is 2 and
            /// UseEnvironmentPropertyValue is 1, so the integer is not a yes/no flag.
            /// </summary>
            public enum InitializeNotReferencedAttributes_Enum
            {
				[Jalnora.Common.EnumerationValue("No")]
                No = 0,
				[Jalnora.Common.EnumerationValue("UMPV")]
                UseEnvironmentPropertyValue = 1,
				[Jalnora.Common.EnumerationValue("Yes")]
                Yes = 2
            }
            /// <summary>
            /// Another copy of the function-key layout. A change to one copy, such as a new token
            /// that sorts into the middle, renumbers every later member of that copy. It keeps the
            /// nine sets interchangeable by cast only if made identically in all of them.
            /// </summary>
            public enum InsertKey_Enum
            {
				[Jalnora.Common.EnumerationValue("0")]
                Disabled = 0,
				[Jalnora.Common.EnumerationValue("1")]
                F1 = 1,
				[Jalnora.Common.EnumerationValue("10")]
                F10 = 2,
				[Jalnora.Common.EnumerationValue("11")]
                F11 = 3,
				[Jalnora.Common.EnumerationValue("12")]
                F12 = 4,
				[Jalnora.Common.EnumerationValue("13")]
                F13ShiftF1 = 5,
				[Jalnora.Common.EnumerationValue("14")]
                F14ShiftF2 = 6,
				[Jalnora.Common.EnumerationValue("15")]
                F15ShiftF3 = 7,
				[Jalnora.Common.EnumerationValue("16")]
                F16ShiftF4 = 8,
				[Jalnora.Common.EnumerationValue("17")]
                F17ShiftF5 = 9,
				[Jalnora.Common.EnumerationValue("18")]
                F18ShiftF6 = 10,
				[Jalnora.Common.EnumerationValue("19")]
                F19ShiftF7 = 11,
				[Jalnora.Common.EnumerationValue("2")]
                F2 = 12,
				[Jalnora.Common.EnumerationValue("20")]
                F20ShiftF8 = 13,
				[Jalnora.Common.EnumerationValue("21")]
                F21ShiftF9 = 14,
				[Jalnora.Common.EnumerationValue("22")]
                F22ShiftF10 = 15,
				[Jalnora.Common.EnumerationValue("23")]
                F23ShiftF11 = 16,
				[Jalnora.Common.EnumerationValue("24")]
                F24ShiftF12 = 17,
				[Jalnora.Common.EnumerationValue("3")]
                F3 = 18,
				[Jalnora.Common.EnumerationValue("4")]
                F4 = 19,
				[Jalnora.Common.EnumerationValue("5")]
                F5 = 20,
				[Jalnora.Common.EnumerationValue("6")]
                F6 = 21,
				[Jalnora.Common.EnumerationValue("7")]
                F7 = 22,
				[Jalnora.Common.EnumerationValue("8")]
                F8 = 23,
				[Jalnora.Common.EnumerationValue("9")]
                F9 = 24,
				[Jalnora.Common.EnumerationValue("N")]
                None = 25,
				[Jalnora.Common.EnumerationValue("UMPV")]
                UseEnvironmentPropertyValue = 26
            }
            /// <summary>
            /// Two levels, "CR" (0) and "UR" (1), ordered by token. This type is separate from
            /// System.Data.IsolationLevel, whose ReadCommitted and ReadUncommitted have other
            /// integer values, so a cast between the two gives wrong members.
            /// </summary>
            public enum IsolationLevel_Enum
            {
				[Jalnora.Common.EnumerationValue("CR")]
                ReadCommitted = 0,
				[Jalnora.Common.EnumerationValue("UR")]
                ReadUncommitted = 1
            }
            /// <summary>
            /// The tokens are "No" and "Yes" even though the member names describe where joins run.
            /// "No" maps to JoinTablesOnTheClient (0), "Yes" to JoinTablesOnTheServer (2), and
            /// "UMPV" sits between them at 1.
            /// </summary>
            public enum JoinManagement_Enum
            {
				[Jalnora.Common.EnumerationValue("No")]
                JoinTablesOnTheClient = 0,
				[Jalnora.Common.EnumerationValue("UMPV")]
                UseEnvironmentPropertyValue = 1,
				[Jalnora.Common.EnumerationValue("Yes")]
                JoinTablesOnTheServer = 2
            }
            /// <summary>
            /// UseDefaultForServer ("Default", 0) and UseEnvironmentPropertyValue ("UMPV", 3) are
            /// different choices with different tokens. An unset field of this type holds 0 and so
            /// reads as UseDefaultForServer, not as the "UMPV" choice.
            /// </summary>
            public enum JoinType_Enum
            {
				[Jalnora.Common.EnumerationValue("Default")]
                UseDefaultForServer = 0,
				[Jalnora.Common.EnumerationValue("Natural")]
                NaturalJoin = 1,
				[Jalnora.Common.EnumerationValue("Outer")]
                OuterJoin = 2,
				[Jalnora.Common.EnumerationValue("UMPV")]
                UseEnvironmentPropertyValue = 3
            }
            /// <summary>
            /// Function-key layout again, matching FirstRecordKey_Enum member by member from
            /// Disabled at 0 to UseEnvironmentPropertyValue at 26.
            /// </summary>
            public enum LastRecordKey_Enum
            {
				[Jalnora.Common.EnumerationValue("0")]
                Disabled = 0,
				[Jalnora.Common.EnumerationValue("1")]
                F1 = 1,
				[Jalnora.Common.EnumerationValue("10")]
                F10 = 2,
				[Jalnora.Common.EnumerationValue("11")]
                F11 = 3,
				[Jalnora.Common.EnumerationValue("12")]
                F12 = 4,
				[Jalnora.Common.EnumerationValue("13")]
                F13ShiftF1 = 5,
				[Jalnora.Common.EnumerationValue("14")]
                F14ShiftF2 = 6,
				[Jalnora.Common.EnumerationValue("15")]
                F15ShiftF3 = 7,
				[Jalnora.Common.EnumerationValue("16")]
                F16ShiftF4 = 8,
				[Jalnora.Common.EnumerationValue("17")]
                F17ShiftF5 = 9,
				[Jalnora.Common.EnumerationValue("18")]
                F18ShiftF6 = 10,
				[Jalnora.Common.EnumerationValue("19")]
                F19ShiftF7 = 11,
				[Jalnora.Common.EnumerationValue("2")]
                F2 = 12,
				[Jalnora.Common.EnumerationValue("20")]
                F20ShiftF8 = 13,
				[Jalnora.Common.EnumerationValue("21")]
                F21ShiftF9 = 14,
				[Jalnora.Common.EnumerationValue("22")]
                F22ShiftF10 = 15,
				[Jalnora.Common.EnumerationValue("23")]
                F23ShiftF11 = 16,
				[Jalnora.Common.EnumerationValue("24")]
                F24ShiftF12 = 17,
				[Jalnora.Common.EnumerationValue("3")]
                F3 = 18,
				[Jalnora.Common.EnumerationValue("4")]
                F4 = 19,
				[Jalnora.Common.EnumerationValue("5")]
                F5 = 20,
				[Jalnora.Common.EnumerationValue("6")]
                F6 = 21,
				[Jalnora.Common.EnumerationValue("7")]
                F7 = 22,
				[Jalnora.Common.EnumerationValue("8")]
                F8 = 23,
				[Jalnora.Common.EnumerationValue("9")]
                F9 = 24,
				[Jalnora.Common.EnumerationValue("N")]
                None = 25,
				[Jalnora.Common.EnumerationValue("UMPV")]
                UseEnvironmentPropertyValue = 26
            }
            /// <summary>
            /// The integers follow the token order ALL, DEBUG, ERROR, FATAL, INFO, OFF, WARN, not
            /// the digit inside each member name. V_6All is 0 and V_0Off is 5, and V_1Fatal (3) is
            /// greater than V_2Error (2) while V_4Info (4) is greater than both. Comparing two
            /// values with &lt; or &gt; therefore does not rank them by that digit.
            /// </summary>
            public enum LogLevel_Enum
            {
				[Jalnora.Common.EnumerationValue("ALL")]
                V_6All = 0,
				[Jalnora.Common.EnumerationValue("DEBUG")]
                V_5Debug = 1,
				[Jalnora.Common.EnumerationValue("ERROR")]
                V_2Error = 2,
				[Jalnora.Common.EnumerationValue("FATAL")]
                V_1Fatal = 3,
				[Jalnora.Common.EnumerationValue("INFO")]
                V_4Info = 4,
				[Jalnora.Common.EnumerationValue("OFF")]
                V_0Off = 5,
				[Jalnora.Common.EnumerationValue("WARN")]
                V_3Warn = 6
            }
            /// <summary>
            /// The member names differ from the tokens: AspNetTrace pairs with
            /// "ASPNetTraceAppender", Console with "ConsoleAppender", EventViewer with
            /// "EventLogAppender" and File with "RollingFile". Writing the member name in place of
            /// the token gives a string that matches none of them.
            /// </summary>
            public enum LogOutput_Enum
            {
				[Jalnora.Common.EnumerationValue("ASPNetTraceAppender")]
                AspNetTrace = 0,
				[Jalnora.Common.EnumerationValue("ConsoleAppender")]
                Console = 1,
				[Jalnora.Common.EnumerationValue("EventLogAppender")]
                EventViewer = 2,
				[Jalnora.Common.EnumerationValue("RollingFile")]
                File = 3
            }
            /// <summary>
            /// Two-way switch, tokens "No" (0) and "Yes" (1), with no "UMPV" member.
            /// </summary>
            public enum Maximized_Enum
            {
				[Jalnora.Common.EnumerationValue("No")]
                No = 0,
				[Jalnora.Common.EnumerationValue("Yes")]
                Yes = 1
            }
            /// <summary>
            /// Function-key layout shared with the other key sets. F2 is 12, None ("N") is 25 and
            /// UseEnvironmentPropertyValue ("UMPV") is 26.
            /// </summary>
            public enum MenuKey_Enum
            {
				[Jalnora.Common.EnumerationValue("0")]
                Disabled = 0,
				[Jalnora.Common.EnumerationValue("1")]
                F1 = 1,
				[Jalnora.Common.EnumerationValue("10")]
                F10 = 2,
				[Jalnora.Common.EnumerationValue("11")]
                F11 = 3,
				[Jalnora.Common.EnumerationValue("12")]
                F12 = 4,
				[Jalnora.Common.EnumerationValue("13")]
                F13ShiftF1 = 5,
				[Jalnora.Common.EnumerationValue("14")]
                F14ShiftF2 = 6,
				[Jalnora.Common.EnumerationValue("15")]
                F15ShiftF3 = 7,
				[Jalnora.Common.EnumerationValue("16")]
                F16ShiftF4 = 8,
				[Jalnora.Common.EnumerationValue("17")]
                F17ShiftF5 = 9,
				[Jalnora.Common.EnumerationValue("18")]
                F18ShiftF6 = 10,
				[Jalnora.Common.EnumerationValue("19")]
                F19ShiftF7 = 11,
				[Jalnora.Common.EnumerationValue("2")]
                F2 = 12,
				[Jalnora.Common.EnumerationValue("20")]
                F20ShiftF8 = 13,
				[Jalnora.Common.EnumerationValue("21")]
                F21ShiftF9 = 14,
				[Jalnora.Common.EnumerationValue("22")]
                F22ShiftF10 = 15,
				[Jalnora.Common.EnumerationValue("23")]
                F23ShiftF11 = 16,
				[Jalnora.Common.EnumerationValue("24")]
                F24ShiftF12 = 17,
				[Jalnora.Common.EnumerationValue("3")]
                F3 = 18,
				[Jalnora.Common.EnumerationValue("4")]
                F4 = 19,
				[Jalnora.Common.EnumerationValue("5")]
                F5 = 20,
				[Jalnora.Common.EnumerationValue("6")]
                F6 = 21,
				[Jalnora.Common.EnumerationValue("7")]
                F7 = 22,
				[Jalnora.Common.EnumerationValue("8")]
                F8 = 23,
				[Jalnora.Common.EnumerationValue("9")]
                F9 = 24,
				[Jalnora.Common.EnumerationValue("N")]
                None = 25,
				[Jalnora.Common.EnumerationValue("UMPV")]
                UseEnvironmentPropertyValue = 26
            }
            /// <summary>
            /// Two-way switch with the same tokens and integers as Maximized_Enum. The two remain
            /// separate types.
            /// </summary>
            public enum Modal_Enum
            {
				[Jalnora.Common.EnumerationValue("No")]
                No = 0,
				[Jalnora.Common.EnumerationValue("Yes")]
                Yes = 1
            }
            /// <summary>
            /// Function-key layout once more. Only the tokens, not the integers, say which key is
            /// meant, so F10 (token "10") is stored as 2.
            /// </summary>
            public enum MoreKeysKey_Enum
            {
				[Jalnora.Common.EnumerationValue("0")]
                Disabled = 0,
				[Jalnora.Common.EnumerationValue("1")]
                F1 = 1,
				[Jalnora.Common.EnumerationValue("10")]
                F10 = 2,
				[Jalnora.Common.EnumerationValue("11")]
                F11 = 3,
				[Jalnora.Common.EnumerationValue("12")]
                F12 = 4,
				[Jalnora.Common.EnumerationValue("13")]
                F13ShiftF1 = 5,
				[Jalnora.Common.EnumerationValue("14")]
                F14ShiftF2 = 6,
				[Jalnora.Common.EnumerationValue("15")]
                F15ShiftF3 = 7,
				[Jalnora.Common.EnumerationValue("16")]
                F16ShiftF4 = 8,
				[Jalnora.Common.EnumerationValue("17")]
                F17ShiftF5 = 9,
				[Jalnora.Common.EnumerationValue("18")]
                F18ShiftF6 = 10,
				[Jalnora.Common.EnumerationValue("19")]
                F19ShiftF7 = 11,
				[Jalnora.Common.EnumerationValue("2")]
                F2 = 12,
				[Jalnora.Common.EnumerationValue("20")]
                F20ShiftF8 = 13,
				[Jalnora.Common.EnumerationValue("21")]
                F21ShiftF9 = 14,
				[Jalnora.Common.EnumerationValue("22")]
                F22ShiftF10 = 15,
				[Jalnora.Common.EnumerationValue("23")]
                F23ShiftF11 = 16,
				[Jalnora.Common.EnumerationValue("24")]
                F24ShiftF12 = 17,
				[Jalnora.Common.EnumerationValue("3")]
                F3 = 18,
				[Jalnora.Common.EnumerationValue("4")]
                F4 = 19,
				[Jalnora.Common.EnumerationValue("5")]
                F5 = 20,
				[Jalnora.Common.EnumerationValue("6")]
                F6 = 21,
				[Jalnora.Common.EnumerationValue("7")]
                F7 = 22,
				[Jalnora.Common.EnumerationValue("8")]
                F8 = 23,
				[Jalnora.Common.EnumerationValue("9")]
                F9 = 24,
				[Jalnora.Common.EnumerationValue("N")]
                None = 25,
				[Jalnora.Common.EnumerationValue("UMPV")]
                UseEnvironmentPropertyValue = 26
            }
            /// <summary>
            /// Eight choices ordered by token, from "CORBA" (0) to "VBROKER" (7). An unset field of
            /// this type holds 0, which is UsingCorba, not No.
            /// </summary>
            public enum MultiTierExecution_Enum
            {
				[Jalnora.Common.EnumerationValue("CORBA")]
                UsingCorba = 0,
				[Jalnora.Common.EnumerationValue("DCOM")]
                UsingDcom = 1,
				[Jalnora.Common.EnumerationValue("HTTP_STATEFUL")]
                UsingStatefulHttp = 2,
				[Jalnora.Common.EnumerationValue("HTTP_STATELESS")]
                UsingStatelessHttp = 3,
				/// <summary>
				/// No is paired with "NEVER" and sits at 4, between "HTTP_STATELESS" and
				/// "REMOTING". A test for zero does not find it.
				/// </summary>
				[Jalnora.Common.EnumerationValue("NEVER")]
                No = 4,
				[Jalnora.Common.EnumerationValue("REMOTING")]
                UsingNetRemoting = 5,
				[Jalnora.Common.EnumerationValue("SUN_RMI")]
                UsingSunSRmi = 6,
				[Jalnora.Common.EnumerationValue("VBROKER")]
                UsingVisiBroker = 7
            }
            /// <summary>
            /// Function-key layout as in FirstRecordKey_Enum. The integers again follow the tokens,
            /// so F3 through F9 occupy 18 to 24.
            /// </summary>
            public enum NextRecordKey_Enum
            {
				[Jalnora.Common.EnumerationValue("0")]
                Disabled = 0,
				[Jalnora.Common.EnumerationValue("1")]
                F1 = 1,
				[Jalnora.Common.EnumerationValue("10")]
                F10 = 2,
				[Jalnora.Common.EnumerationValue("11")]
                F11 = 3,
				[Jalnora.Common.EnumerationValue("12")]
                F12 = 4,
				[Jalnora.Common.EnumerationValue("13")]
                F13ShiftF1 = 5,
				[Jalnora.Common.EnumerationValue("14")]
                F14ShiftF2 = 6,
				[Jalnora.Common.EnumerationValue("15")]
                F15ShiftF3 = 7,
				[Jalnora.Common.EnumerationValue("16")]
                F16ShiftF4 = 8,
				[Jalnora.Common.EnumerationValue("17")]
                F17ShiftF5 = 9,
				[Jalnora.Common.EnumerationValue("18")]
                F18ShiftF6 = 10,
				[Jalnora.Common.EnumerationValue("19")]
                F19ShiftF7 = 11,
				[Jalnora.Common.EnumerationValue("2")]
                F2 = 12,
				[Jalnora.Common.EnumerationValue("20")]
                F20ShiftF8 = 13,
				[Jalnora.Common.EnumerationValue("21")]
                F21ShiftF9 = 14,
				[Jalnora.Common.EnumerationValue("22")]
                F22ShiftF10 = 15,
				[Jalnora.Common.EnumerationValue("23")]
                F23ShiftF11 = 16,
				[Jalnora.Common.EnumerationValue("24")]
                F24ShiftF12 = 17,
				[Jalnora.Common.EnumerationValue("3")]
                F3 = 18,
				[Jalnora.Common.EnumerationValue("4")]
                F4 = 19,
				[Jalnora.Common.EnumerationValue("5")]
                F5 = 20,
				[Jalnora.Common.EnumerationValue("6")]
                F6 = 21,
				[Jalnora.Common.EnumerationValue("7")]
                F7 = 22,
				[Jalnora.Common.EnumerationValue("8")]
                F8 = 23,
				[Jalnora.Common.EnumerationValue("9")]
                F9 = 24,
				[Jalnora.Common.EnumerationValue("N")]
                None = 25,
				[Jalnora.Common.EnumerationValue("UMPV")]
                UseEnvironmentPropertyValue = 26
            }
            /// <summary>
            /// Function-key layout as above. Disabled ("0") is the value an unset field of this
            /// type holds.
            /// </summary>
            public enum PreviousRecordKey_Enum
            {
				[Jalnora.Common.EnumerationValue("0")]
                Disabled = 0,
				[Jalnora.Common.EnumerationValue("1")]
                F1 = 1,
				[Jalnora.Common.EnumerationValue("10")]
                F10 = 2,
				[Jalnora.Common.EnumerationValue("11")]
                F11 = 3,
				[Jalnora.Common.EnumerationValue("12")]
                F12 = 4,
				[Jalnora.Common.EnumerationValue("13")]
                F13ShiftF1 = 5,
				[Jalnora.Common.EnumerationValue("14")]
                F14ShiftF2 = 6,
				[Jalnora.Common.EnumerationValue("15")]
                F15ShiftF3 = 7,
				[Jalnora.Common.EnumerationValue("16")]
                F16ShiftF4 = 8,
				[Jalnora.Common.EnumerationValue("17")]
                F17ShiftF5 = 9,
				[Jalnora.Common.EnumerationValue("18")]
                F18ShiftF6 = 10,
				[Jalnora.Common.EnumerationValue("19")]
                F19ShiftF7 = 11,
				[Jalnora.Common.EnumerationValue("2")]
                F2 = 12,
				[Jalnora.Common.EnumerationValue("20")]
                F20ShiftF8 = 13,
				[Jalnora.Common.EnumerationValue("21")]
                F21ShiftF9 = 14,
				[Jalnora.Common.EnumerationValue("22")]
                F22ShiftF10 = 15,
				[Jalnora.Common.EnumerationValue("23")]
                F23ShiftF11 = 16,
				[Jalnora.Common.EnumerationValue("24")]
                F24ShiftF12 = 17,
				[Jalnora.Common.EnumerationValue("3")]
                F3 = 18,
				[Jalnora.Common.EnumerationValue("4")]
                F4 = 19,
				[Jalnora.Common.EnumerationValue("5")]
                F5 = 20,
				[Jalnora.Common.EnumerationValue("6")]
                F6 = 21,
				[Jalnora.Common.EnumerationValue("7")]
                F7 = 22,
				[Jalnora.Common.EnumerationValue("8")]
                F8 = 23,
				[Jalnora.Common.EnumerationValue("9")]
                F9 = 24,
				[Jalnora.Common.EnumerationValue("N")]
                None = 25,
				[Jalnora.Common.EnumerationValue("UMPV")]
                UseEnvironmentPropertyValue = 26
            }
            /// <summary>
            /// Last copy of the function-key layout, identical to the other eight sets member by
            /// member.
            /// </summary>
            public enum PromptKey_Enum
            {
				[Jalnora.Common.EnumerationValue("0")]
                Disabled = 0,
				[Jalnora.Common.EnumerationValue("1")]
                F1 = 1,
				[Jalnora.Common.EnumerationValue("10")]
                F10 = 2,
				[Jalnora.Common.EnumerationValue("11")]
                F11 = 3,
				[Jalnora.Common.EnumerationValue("12")]
                F12 = 4,
				[Jalnora.Common.EnumerationValue("13")]
                F13ShiftF1 = 5,
				[Jalnora.Common.EnumerationValue("14")]
                F14ShiftF2 = 6,
				[Jalnora.Common.EnumerationValue("15")]
                F15ShiftF3 = 7,
				[Jalnora.Common.EnumerationValue("16")]
                F16ShiftF4 = 8,
				[Jalnora.Common.EnumerationValue("17")]
                F17ShiftF5 = 9,
				[Jalnora.Common.EnumerationValue("18")]
                F18ShiftF6 = 10,
				[Jalnora.Common.EnumerationValue("19")]
                F19ShiftF7 = 11,
				[Jalnora.Common.EnumerationValue("2")]
                F2 = 12,
				[Jalnora.Common.EnumerationValue("20")]
                F20ShiftF8 = 13,
				[Jalnora.Common.EnumerationValue("21")]
                F21ShiftF9 = 14,
				[Jalnora.Common.EnumerationValue("22")]
                F22ShiftF10 = 15,
				[Jalnora.Common.EnumerationValue("23")]
                F23ShiftF11 = 16,
				[Jalnora.Common.EnumerationValue("24")]
                F24ShiftF12 = 17,
				[Jalnora.Common.EnumerationValue("3")]
                F3 = 18,
				[Jalnora.Common.EnumerationValue("4")]
                F4 = 19,
				[Jalnora.Common.EnumerationValue("5")]
                F5 = 20,
				[Jalnora.Common.EnumerationValue("6")]
                F6 = 21,
				[Jalnora.Common.EnumerationValue("7")]
                F7 = 22,
				[Jalnora.Common.EnumerationValue("8")]
                F8 = 23,
				[Jalnora.Common.EnumerationValue("9")]
                F9 = 24,
				[Jalnora.Common.EnumerationValue("N")]
                None = 25,
				/// <summary>
				/// UseEnvironmentPropertyValue is 26, last because "UMPV" sorts after "N" and after
				/// every digit token. Any new token sorting before it would shift it to a higher
				/// integer.
				/// </summary>
				[Jalnora.Common.EnumerationValue("UMPV")]
                UseEnvironmentPropertyValue = 26
            }
        }
    }
}
