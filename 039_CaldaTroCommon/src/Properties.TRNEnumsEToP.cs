/*
 * Declares, inside the nested TRN class of Properties, the closed sets of choices for a series of
 * settings, with each member pinned to a string code by an EnumerationValue attribute. No member
 * sets an explicit integer, so the compiler numbers members 0, 1, 2 and so on in declaration
 * order. In every enum here, members are listed in the ordinal sort order of their codes rather
 * than by meaning. Ten enums for function-key settings repeat one identical list of 27 members,
 * and the rest are small Yes/No or mode choices, many of them ending or including a
 * UseEnvironmentPropertyValue member with the code "UMPV".
 */
using Jalnora.Common;

namespace CaldaTro.Common
{
    public partial class Properties
    {
         #region Class TRN
        public partial class TRN
        {
            /// <summary>
            /// Function key choice for the exit action. Because members follow the string order of
            /// their codes, a member's implicit integer is not its key number: Disabled is 0, F1 is
            /// 1, F10 is 2, and F2 only comes at 12, after F19. Anything that converts these values
            /// through integers must not assume that the F-number equals the value, because the key
            /// number is carried only by the string code.
            /// </summary>
            public enum ExitKey_Enum
            {
                /// <summary>
                /// Code "0" is the first member, so it is also the zero value, and a field of this
                /// type left at its default reads as Disabled.
                /// </summary>
                [EnumerationValue("0")]
                Disabled,
                /// <summary>
                /// F1 with code "1" is, besides Disabled, the only key member whose integer equals
                /// the number in its code.
                /// </summary>
                [EnumerationValue("1")]
                F1,
                [EnumerationValue("10")]
                F10,
                [EnumerationValue("11")]
                F11,
                [EnumerationValue("12")]
                F12,
                /// <summary>
                /// Codes "13" to "24" go with members whose names pair them with a shifted F1 to
                /// F12, while the code keeps only the plain number, e.g. F13ShiftF1 holds "13".
                /// </summary>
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
                /// <summary>
                /// The code "2" sorts after "19", so F2 sits here at integer 12. F3 to F9 appear
                /// only after F24ShiftF12, at integers 18 to 24.
                /// </summary>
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
                /// <summary>
                /// Code "N" is a separate member from Disabled with code "0". They are distinct
                /// values with distinct codes, so a test for one does not match the other.
                /// </summary>
                [EnumerationValue("N")]
                None,
                /// <summary>
                /// Code "UMPV" is the last member, at integer 26. Its name says the setting is
                /// taken from an environment-level property rather than fixed here.
                /// </summary>
                [EnumerationValue("UMPV")]
                UseEnvironmentPropertyValue,
            }

            /// <summary>
            /// Three-way switch whose zero value is No, so an unset field of this type means No
            /// rather than UseEnvironmentPropertyValue. The codes use mixed case: "No", "UMPV",
            /// "Yes".
            /// </summary>
            public enum FastFirstRows_Enum
            {
                [EnumerationValue("No")]
                No,
                [EnumerationValue("UMPV")]
                UseEnvironmentPropertyValue,
                [EnumerationValue("Yes")]
                Yes,
            }

            /// <summary>
            /// Offers only Monday and Sunday plus the environment fallback. Monday, as member 0, is
            /// the default value of the type.
            /// </summary>
            public enum FirstDayOfWeek_Enum
            {
                [EnumerationValue("Monday")]
                Monday,
                [EnumerationValue("Sunday")]
                Sunday,
                [EnumerationValue("UMPV")]
                UseEnvironmentPropertyValue,
            }

            /// <summary>
            /// Has the same 27 members, codes and order as the exit-key list, but is a type of its
            /// own, so values cannot be assigned between the two without a cast. Such a cast goes
            /// through the integer and lands on the same-named member only while both lists keep an
            /// identical order.
            /// </summary>
            public enum FirstRecordKey_Enum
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
                UseEnvironmentPropertyValue,
            }

            /// <summary>
            /// Offers no environment fallback member. Its codes are upper case, and two of the
            /// three member names differ from their codes: "CMP" maps to YesAutomaticBorder and
            /// "YES" to YesUserDefinedBorder, so a check against YesUserDefinedBorder alone does
            /// not cover the "CMP" value.
            /// </summary>
            public enum GenerateAsAPopupWindow_Enum
            {
                /// <summary>
                /// As the first member, YesAutomaticBorder is the zero value of the type, so a
                /// defaulted field reads as this member and not as No.
                /// </summary>
                [EnumerationValue("CMP")]
                YesAutomaticBorder,
                [EnumerationValue("NO")]
                No,
                [EnumerationValue("YES")]
                YesUserDefinedBorder,
            }

            /// <summary>
            /// Yes/No switch with the environment fallback. "UMPV" sorts between "No" and "Yes", so
            /// the integers are No=0, UseEnvironmentPropertyValue=1, Yes=2.
            /// </summary>
            public enum GenerateForUpdateClause_Enum
            {
                [EnumerationValue("No")]
                No,
                [EnumerationValue("UMPV")]
                UseEnvironmentPropertyValue,
                [EnumerationValue("Yes")]
                Yes,
            }

            /// <summary>
            /// Uses the same three codes and order as the other generation switches, giving No=0,
            /// UseEnvironmentPropertyValue=1, Yes=2. An ordering test such as value &gt; No also
            /// matches the fallback member, so compare members by equality.
            /// </summary>
            public enum GenerateIleRpgForIseries_Enum
            {
                [EnumerationValue("No")]
                No,
                [EnumerationValue("UMPV")]
                UseEnvironmentPropertyValue,
                [EnumerationValue("Yes")]
                Yes,
            }

            /// <summary>
            /// Yes/No switch with the environment fallback, laid out like the other generation
            /// switches with the mixed-case codes "No", "UMPV", "Yes".
            /// </summary>
            public enum GenerateNullForNullvalue_Enum
            {
                [EnumerationValue("No")]
                No,
                [EnumerationValue("UMPV")]
                UseEnvironmentPropertyValue,
                [EnumerationValue("Yes")]
                Yes,
            }

            /// <summary>
            /// Uses the same key list as the other nine key enums. Nothing in these declarations
            /// links the ten key settings or keeps their choices distinct, so one key can be
            /// selected for several actions.
            /// </summary>
            public enum HelpKey_Enum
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
                UseEnvironmentPropertyValue,
            }

            /// <summary>
            /// Switch with the environment fallback. No, as member 0, is the default value, so
            /// leaving the field unset is not the same as choosing UseEnvironmentPropertyValue.
            /// </summary>
            public enum InitializeNotReferencedAttributes_Enum
            {
                [EnumerationValue("No")]
                No,
                [EnumerationValue("UMPV")]
                UseEnvironmentPropertyValue,
                [EnumerationValue("Yes")]
                Yes,
            }

            /// <summary>
            /// Another copy of the key list. Here F24ShiftF12, with code "24", is integer 17, while
            /// F9, with code "9", is integer 24, so integer 24 and code "24" name different
            /// members.
            /// </summary>
            public enum InsertKey_Enum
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
                UseEnvironmentPropertyValue,
            }

            /// <summary>
            /// Member names and codes do not match word for word: "SecurityHigh" is Authorization,
            /// "SecurityLow" is Authentication and "SecurityNone" is None. No environment fallback
            /// is offered, and Authorization, as member 0, is the default value of the type.
            /// </summary>
            public enum IntegratedSecurityLevel_Enum
            {
                [EnumerationValue("SecurityHigh")]
                Authorization,
                [EnumerationValue("SecurityLow")]
                Authentication,
                /// <summary>
                /// This None member carries "SecurityNone", not the "N" used by the None member of
                /// the key enums.
                /// </summary>
                [EnumerationValue("SecurityNone")]
                None,
            }

            /// <summary>
            /// Key list again, ordered by code as 0, 1, 10 to 19, 2, 20 to 24, 3 to 9, N, UMPV.
            /// F19ShiftF7 is integer 11, directly before F2 at 12.
            /// </summary>
            public enum LastRecordKey_Enum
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
                UseEnvironmentPropertyValue,
            }

            /// <summary>
            /// Plain two-value switch with upper-case codes and no fallback. No is member 0 and so
            /// the default.
            /// </summary>
            public enum MaximizeButton_Enum
            {
                [EnumerationValue("NO")]
                No,
                [EnumerationValue("YES")]
                Yes,
            }

            /// <summary>
            /// Key list of 27 members at integers 0 to 26. A value outside that range can still be
            /// produced by a cast, and such a value has no EnumerationValue code.
            /// </summary>
            public enum MenuKey_Enum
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
                UseEnvironmentPropertyValue,
            }

            /// <summary>
            /// Mirrors the maximize-button enum in codes and order. As a separate type, its values
            /// need a cast to cross between the two.
            /// </summary>
            public enum MinimizeButton_Enum
            {
                [EnumerationValue("NO")]
                No,
                [EnumerationValue("YES")]
                Yes,
            }

            /// <summary>
            /// Three modes with no fallback. The code "PARM" belongs to YesIfParametersSpecified
            /// and sorts between "NO" and "YES", giving No=0, YesIfParametersSpecified=1, Yes=2.
            /// </summary>
            public enum ModalDialog_Enum
            {
                [EnumerationValue("NO")]
                No,
                [EnumerationValue("PARM")]
                YesIfParametersSpecified,
                [EnumerationValue("YES")]
                Yes,
            }

            /// <summary>
            /// Key list. Inserting a member anywhere but the end shifts the integer of every later
            /// member and breaks integer casts between this enum and the other key enums.
            /// </summary>
            public enum MoreKeysKey_Enum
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
                UseEnvironmentPropertyValue,
            }

            /// <summary>
            /// Key list in which each key member's code is its key number in decimal without
            /// leading zeros, e.g. "5" for F5. Only Disabled ("0"), None ("N") and
            /// UseEnvironmentPropertyValue ("UMPV") differ.
            /// </summary>
            public enum NextRecordKey_Enum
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
                UseEnvironmentPropertyValue,
            }

            /// <summary>
            /// Two choices only, with no fallback. Ignore is member 0 and so the value an unset
            /// field holds.
            /// </summary>
            public enum OnSessionTimeout_Enum
            {
                [EnumerationValue("Ignore")]
                Ignore,
                [EnumerationValue("Warn")]
                Warn,
            }

            /// <summary>
            /// Yes/No with mixed-case codes like the generation switches but without the "UMPV"
            /// member, so here Yes is integer 1 rather than 2.
            /// </summary>
            public enum OptimizeForMultiTierExecution_Enum
            {
                [EnumerationValue("No")]
                No,
                [EnumerationValue("Yes")]
                Yes,
            }

            /// <summary>
            /// Key list with the same layout as the next-record enum. F13ShiftF1 through F19ShiftF7
            /// fill integers 5 to 11.
            /// </summary>
            public enum PreviousRecordKey_Enum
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
                UseEnvironmentPropertyValue,
            }

            /// <summary>
            /// The last of the ten key lists. F20ShiftF8 to F24ShiftF12 hold integers 13 to 17 and
            /// codes "20" to "24".
            /// </summary>
            public enum PromptKey_Enum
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
                UseEnvironmentPropertyValue,
            }

            /// <summary>
            /// UseEnvironmentPropertyValue is third here, because "Unsecure" sorts after "UMPV"
            /// (upper-case M comes before lower-case n). The order is therefore DoNotSpecify=0,
            /// SecureHttps=1, UseEnvironmentPropertyValue=2, UnsecureHttp=3.
            /// </summary>
            public enum ProtocolSpecification_Enum
            {
                /// <summary>
                /// The code "None" belongs to DoNotSpecify, not to a member named None. As member
                /// 0, DoNotSpecify is also the default value of the type.
                /// </summary>
                [EnumerationValue("None")]
                DoNotSpecify,
                [EnumerationValue("Secure")]
                SecureHttps,
                [EnumerationValue("UMPV")]
                UseEnvironmentPropertyValue,
                /// <summary>
                /// UnsecureHttp, with code "Unsecure", is the last member, at integer 3.
                /// </summary>
                [EnumerationValue("Unsecure")]
                UnsecureHttp,
            }
        }
        #endregion

    }

}
