namespace CaldaTro.Common {
    public partial class Properties {
        
        public class JS {
            
            public const string HelpKeyword = "HelpKeyword";
            
        }
        
        public partial class JAVA {
            
            public enum MenuKey_Enum {
                
                [Jalnora.Common.EnumerationValueAttribute("0")]
                Disabled,
                
                [Jalnora.Common.EnumerationValueAttribute("1")]
                F1,
                
                [Jalnora.Common.EnumerationValueAttribute("10")]
                F10,
                
                [Jalnora.Common.EnumerationValueAttribute("11")]
                F11,
                
                [Jalnora.Common.EnumerationValueAttribute("12")]
                F12,
                
                [Jalnora.Common.EnumerationValueAttribute("13")]
                F13ShiftF1,
                
                [Jalnora.Common.EnumerationValueAttribute("14")]
                F14ShiftF2,
                
                [Jalnora.Common.EnumerationValueAttribute("15")]
                F15ShiftF3,
                
                [Jalnora.Common.EnumerationValueAttribute("16")]
                F16ShiftF4,
                
                [Jalnora.Common.EnumerationValueAttribute("17")]
                F17ShiftF5,
                
                [Jalnora.Common.EnumerationValueAttribute("18")]
                F18ShiftF6,
                
                [Jalnora.Common.EnumerationValueAttribute("19")]
                F19ShiftF7,
                
                [Jalnora.Common.EnumerationValueAttribute("2")]
                F2,
                
                [Jalnora.Common.EnumerationValueAttribute("20")]
                F20ShiftF8,
                
                [Jalnora.Common.EnumerationValueAttribute("21")]
                F21ShiftF9,
                
                [Jalnora.Common.EnumerationValueAttribute("22")]
                F22ShiftF10,
                
                [Jalnora.Common.EnumerationValueAttribute("23")]
                F23ShiftF11,
                
                [Jalnora.Common.EnumerationValueAttribute("24")]
                F24ShiftF12,
                
                [Jalnora.Common.EnumerationValueAttribute("3")]
                F3,
                
                [Jalnora.Common.EnumerationValueAttribute("4")]
                F4,
                
                [Jalnora.Common.EnumerationValueAttribute("5")]
                F5,
                
                [Jalnora.Common.EnumerationValueAttribute("6")]
                F6,
                
                [Jalnora.Common.EnumerationValueAttribute("7")]
                F7,
                
                [Jalnora.Common.EnumerationValueAttribute("8")]
                F8,
                
                [Jalnora.Common.EnumerationValueAttribute("9")]
                F9,
                
                [Jalnora.Common.EnumerationValueAttribute("N")]
                None,
                
                [Jalnora.Common.EnumerationValueAttribute("UMPV")]
                UseEnvironmentPropertyValue,
            }
            
            public enum Modal_Enum {
                
                [Jalnora.Common.EnumerationValueAttribute("No")]
                No,
                
                [Jalnora.Common.EnumerationValueAttribute("Yes")]
                Yes,
            }
            
            public enum MoreKeysKey_Enum {
                
                [Jalnora.Common.EnumerationValueAttribute("0")]
                Disabled,
                
                [Jalnora.Common.EnumerationValueAttribute("1")]
                F1,
                
                [Jalnora.Common.EnumerationValueAttribute("10")]
                F10,
                
                [Jalnora.Common.EnumerationValueAttribute("11")]
                F11,
                
                [Jalnora.Common.EnumerationValueAttribute("12")]
                F12,
                
                [Jalnora.Common.EnumerationValueAttribute("13")]
                F13ShiftF1,
                
                [Jalnora.Common.EnumerationValueAttribute("14")]
                F14ShiftF2,
                
                [Jalnora.Common.EnumerationValueAttribute("15")]
                F15ShiftF3,
                
                [Jalnora.Common.EnumerationValueAttribute("16")]
                F16ShiftF4,
                
                [Jalnora.Common.EnumerationValueAttribute("17")]
                F17ShiftF5,
                
                [Jalnora.Common.EnumerationValueAttribute("18")]
                F18ShiftF6,
                
                [Jalnora.Common.EnumerationValueAttribute("19")]
                F19ShiftF7,
                
                [Jalnora.Common.EnumerationValueAttribute("2")]
                F2,
                
                [Jalnora.Common.EnumerationValueAttribute("20")]
                F20ShiftF8,
                
                [Jalnora.Common.EnumerationValueAttribute("21")]
                F21ShiftF9,
                
                [Jalnora.Common.EnumerationValueAttribute("22")]
                F22ShiftF10,
                
                [Jalnora.Common.EnumerationValueAttribute("23")]
                F23ShiftF11,
                
                [Jalnora.Common.EnumerationValueAttribute("24")]
                F24ShiftF12,
                
                [Jalnora.Common.EnumerationValueAttribute("3")]
                F3,
                
                [Jalnora.Common.EnumerationValueAttribute("4")]
                F4,
                
                [Jalnora.Common.EnumerationValueAttribute("5")]
                F5,
                
                [Jalnora.Common.EnumerationValueAttribute("6")]
                F6,
                
                [Jalnora.Common.EnumerationValueAttribute("7")]
                F7,
                
                [Jalnora.Common.EnumerationValueAttribute("8")]
                F8,
                
                [Jalnora.Common.EnumerationValueAttribute("9")]
                F9,
                
                [Jalnora.Common.EnumerationValueAttribute("N")]
                None,
                
                [Jalnora.Common.EnumerationValueAttribute("UMPV")]
                UseEnvironmentPropertyValue,
            }
            
            public enum MultiTierExecution_Enum {
                
                [Jalnora.Common.EnumerationValueAttribute("CORBA")]
                UsingCorba,
                
                [Jalnora.Common.EnumerationValueAttribute("DCOM")]
                UsingDcom,
                
                [Jalnora.Common.EnumerationValueAttribute("HTTP_STATEFUL")]
                UsingStatefulHttp,
                
                [Jalnora.Common.EnumerationValueAttribute("HTTP_STATELESS")]
                UsingStatelessHttp,
                
                [Jalnora.Common.EnumerationValueAttribute("NEVER")]
                No,
                
                [Jalnora.Common.EnumerationValueAttribute("REMOTING")]
                UsingNetRemoting,
                
                [Jalnora.Common.EnumerationValueAttribute("SUN_RMI")]
                UsingSunSRmi,
                
                [Jalnora.Common.EnumerationValueAttribute("VBROKER")]
                UsingVisiBroker,
            }
            
            public enum NextRecordKey_Enum {
                
                [Jalnora.Common.EnumerationValueAttribute("0")]
                Disabled,
                
                [Jalnora.Common.EnumerationValueAttribute("1")]
                F1,
                
                [Jalnora.Common.EnumerationValueAttribute("10")]
                F10,
                
                [Jalnora.Common.EnumerationValueAttribute("11")]
                F11,
                
                [Jalnora.Common.EnumerationValueAttribute("12")]
                F12,
                
                [Jalnora.Common.EnumerationValueAttribute("13")]
                F13ShiftF1,
                
                [Jalnora.Common.EnumerationValueAttribute("14")]
                F14ShiftF2,
                
                [Jalnora.Common.EnumerationValueAttribute("15")]
                F15ShiftF3,
                
                [Jalnora.Common.EnumerationValueAttribute("16")]
                F16ShiftF4,
                
                [Jalnora.Common.EnumerationValueAttribute("17")]
                F17ShiftF5,
                
                [Jalnora.Common.EnumerationValueAttribute("18")]
                F18ShiftF6,
                
                [Jalnora.Common.EnumerationValueAttribute("19")]
                F19ShiftF7,
                
                [Jalnora.Common.EnumerationValueAttribute("2")]
                F2,
                
                [Jalnora.Common.EnumerationValueAttribute("20")]
                F20ShiftF8,
                
                [Jalnora.Common.EnumerationValueAttribute("21")]
                F21ShiftF9,
                
                [Jalnora.Common.EnumerationValueAttribute("22")]
                F22ShiftF10,
                
                [Jalnora.Common.EnumerationValueAttribute("23")]
                F23ShiftF11,
                
                [Jalnora.Common.EnumerationValueAttribute("24")]
                F24ShiftF12,
                
                [Jalnora.Common.EnumerationValueAttribute("3")]
                F3,
                
                [Jalnora.Common.EnumerationValueAttribute("4")]
                F4,
                
                [Jalnora.Common.EnumerationValueAttribute("5")]
                F5,
                
                [Jalnora.Common.EnumerationValueAttribute("6")]
                F6,
                
                [Jalnora.Common.EnumerationValueAttribute("7")]
                F7,
                
                [Jalnora.Common.EnumerationValueAttribute("8")]
                F8,
                
                [Jalnora.Common.EnumerationValueAttribute("9")]
                F9,
                
                [Jalnora.Common.EnumerationValueAttribute("N")]
                None,
                
                [Jalnora.Common.EnumerationValueAttribute("UMPV")]
                UseEnvironmentPropertyValue,
            }
            
            public enum Platform_Enum {
                
                [Jalnora.Common.EnumerationValueAttribute("idPlatform_SunSDK")]
                SunSdk,
            }
            
            public enum PreviousRecordKey_Enum {
                
                [Jalnora.Common.EnumerationValueAttribute("0")]
                Disabled,
                
                [Jalnora.Common.EnumerationValueAttribute("1")]
                F1,
                
                [Jalnora.Common.EnumerationValueAttribute("10")]
                F10,
                
                [Jalnora.Common.EnumerationValueAttribute("11")]
                F11,
                
                [Jalnora.Common.EnumerationValueAttribute("12")]
                F12,
                
                [Jalnora.Common.EnumerationValueAttribute("13")]
                F13ShiftF1,
                
                [Jalnora.Common.EnumerationValueAttribute("14")]
                F14ShiftF2,
                
                [Jalnora.Common.EnumerationValueAttribute("15")]
                F15ShiftF3,
                
                [Jalnora.Common.EnumerationValueAttribute("16")]
                F16ShiftF4,
                
                [Jalnora.Common.EnumerationValueAttribute("17")]
                F17ShiftF5,
                
                [Jalnora.Common.EnumerationValueAttribute("18")]
                F18ShiftF6,
                
                [Jalnora.Common.EnumerationValueAttribute("19")]
                F19ShiftF7,
                
                [Jalnora.Common.EnumerationValueAttribute("2")]
                F2,
                
                [Jalnora.Common.EnumerationValueAttribute("20")]
                F20ShiftF8,
                
                [Jalnora.Common.EnumerationValueAttribute("21")]
                F21ShiftF9,
                
                [Jalnora.Common.EnumerationValueAttribute("22")]
                F22ShiftF10,
                
                [Jalnora.Common.EnumerationValueAttribute("23")]
                F23ShiftF11,
                
                [Jalnora.Common.EnumerationValueAttribute("24")]
                F24ShiftF12,
                
                [Jalnora.Common.EnumerationValueAttribute("3")]
                F3,
                
                [Jalnora.Common.EnumerationValueAttribute("4")]
                F4,
                
                [Jalnora.Common.EnumerationValueAttribute("5")]
                F5,
                
                [Jalnora.Common.EnumerationValueAttribute("6")]
                F6,
                
                [Jalnora.Common.EnumerationValueAttribute("7")]
                F7,
                
                [Jalnora.Common.EnumerationValueAttribute("8")]
                F8,
                
                [Jalnora.Common.EnumerationValueAttribute("9")]
                F9,
                
                [Jalnora.Common.EnumerationValueAttribute("N")]
                None,
                
                [Jalnora.Common.EnumerationValueAttribute("UMPV")]
                UseEnvironmentPropertyValue,
            }
            
            public enum PromptKey_Enum {
                
                [Jalnora.Common.EnumerationValueAttribute("0")]
                Disabled,
                
                [Jalnora.Common.EnumerationValueAttribute("1")]
                F1,
                
                [Jalnora.Common.EnumerationValueAttribute("10")]
                F10,
                
                [Jalnora.Common.EnumerationValueAttribute("11")]
                F11,
                
                [Jalnora.Common.EnumerationValueAttribute("12")]
                F12,
                
                [Jalnora.Common.EnumerationValueAttribute("13")]
                F13ShiftF1,
                
                [Jalnora.Common.EnumerationValueAttribute("14")]
                F14ShiftF2,
                
                [Jalnora.Common.EnumerationValueAttribute("15")]
                F15ShiftF3,
                
                [Jalnora.Common.EnumerationValueAttribute("16")]
                F16ShiftF4,
                
                [Jalnora.Common.EnumerationValueAttribute("17")]
                F17ShiftF5,
                
                [Jalnora.Common.EnumerationValueAttribute("18")]
                F18ShiftF6,
                
                [Jalnora.Common.EnumerationValueAttribute("19")]
                F19ShiftF7,
                
                [Jalnora.Common.EnumerationValueAttribute("2")]
                F2,
                
                [Jalnora.Common.EnumerationValueAttribute("20")]
                F20ShiftF8,
                
                [Jalnora.Common.EnumerationValueAttribute("21")]
                F21ShiftF9,
                
                [Jalnora.Common.EnumerationValueAttribute("22")]
                F22ShiftF10,
                
                [Jalnora.Common.EnumerationValueAttribute("23")]
                F23ShiftF11,
                
                [Jalnora.Common.EnumerationValueAttribute("24")]
                F24ShiftF12,
                
                [Jalnora.Common.EnumerationValueAttribute("3")]
                F3,
                
                [Jalnora.Common.EnumerationValueAttribute("4")]
                F4,
                
                [Jalnora.Common.EnumerationValueAttribute("5")]
                F5,
                
                [Jalnora.Common.EnumerationValueAttribute("6")]
                F6,
                
                [Jalnora.Common.EnumerationValueAttribute("7")]
                F7,
                
                [Jalnora.Common.EnumerationValueAttribute("8")]
                F8,
                
                [Jalnora.Common.EnumerationValueAttribute("9")]
                F9,
                
                [Jalnora.Common.EnumerationValueAttribute("N")]
                None,
                
                [Jalnora.Common.EnumerationValueAttribute("UMPV")]
                UseEnvironmentPropertyValue,
            }
            
            public enum RefreshKey_Enum {
                
                [Jalnora.Common.EnumerationValueAttribute("0")]
                Disabled,
                
                [Jalnora.Common.EnumerationValueAttribute("1")]
                F1,
                
                [Jalnora.Common.EnumerationValueAttribute("10")]
                F10,
                
                [Jalnora.Common.EnumerationValueAttribute("11")]
                F11,
                
                [Jalnora.Common.EnumerationValueAttribute("12")]
                F12,
                
                [Jalnora.Common.EnumerationValueAttribute("13")]
                F13ShiftF1,
                
                [Jalnora.Common.EnumerationValueAttribute("14")]
                F14ShiftF2,
                
                [Jalnora.Common.EnumerationValueAttribute("15")]
                F15ShiftF3,
                
                [Jalnora.Common.EnumerationValueAttribute("16")]
                F16ShiftF4,
                
                [Jalnora.Common.EnumerationValueAttribute("17")]
                F17ShiftF5,
                
                [Jalnora.Common.EnumerationValueAttribute("18")]
                F18ShiftF6,
                
                [Jalnora.Common.EnumerationValueAttribute("19")]
                F19ShiftF7,
                
                [Jalnora.Common.EnumerationValueAttribute("2")]
                F2,
                
                [Jalnora.Common.EnumerationValueAttribute("20")]
                F20ShiftF8,
                
                [Jalnora.Common.EnumerationValueAttribute("21")]
                F21ShiftF9,
                
                [Jalnora.Common.EnumerationValueAttribute("22")]
                F22ShiftF10,
                
                [Jalnora.Common.EnumerationValueAttribute("23")]
                F23ShiftF11,
                
                [Jalnora.Common.EnumerationValueAttribute("24")]
                F24ShiftF12,
                
                [Jalnora.Common.EnumerationValueAttribute("3")]
                F3,
                
                [Jalnora.Common.EnumerationValueAttribute("4")]
                F4,
                
                [Jalnora.Common.EnumerationValueAttribute("5")]
                F5,
                
                [Jalnora.Common.EnumerationValueAttribute("6")]
                F6,
                
                [Jalnora.Common.EnumerationValueAttribute("7")]
                F7,
                
                [Jalnora.Common.EnumerationValueAttribute("8")]
                F8,
                
                [Jalnora.Common.EnumerationValueAttribute("9")]
                F9,
                
                [Jalnora.Common.EnumerationValueAttribute("N")]
                None,
                
                [Jalnora.Common.EnumerationValueAttribute("UMPV")]
                UseEnvironmentPropertyValue,
            }
            
            public enum ReorganizeServerTables_Enum {
                
                [Jalnora.Common.EnumerationValueAttribute("No")]
                No,
                
                [Jalnora.Common.EnumerationValueAttribute("Published")]
                YesPublishedDatabase,
                
                [Jalnora.Common.EnumerationValueAttribute("Subscribed")]
                YesSubscribedDatabase,
                
                [Jalnora.Common.EnumerationValueAttribute("Yes")]
                Yes,
            }
            
            public enum RetrieveKey_Enum {
                
                [Jalnora.Common.EnumerationValueAttribute("0")]
                Disabled,
                
                [Jalnora.Common.EnumerationValueAttribute("1")]
                F1,
                
                [Jalnora.Common.EnumerationValueAttribute("10")]
                F10,
                
                [Jalnora.Common.EnumerationValueAttribute("11")]
                F11,
                
                [Jalnora.Common.EnumerationValueAttribute("12")]
                F12,
                
                [Jalnora.Common.EnumerationValueAttribute("13")]
                F13ShiftF1,
                
                [Jalnora.Common.EnumerationValueAttribute("14")]
                F14ShiftF2,
                
                [Jalnora.Common.EnumerationValueAttribute("15")]
                F15ShiftF3,
                
                [Jalnora.Common.EnumerationValueAttribute("16")]
                F16ShiftF4,
                
                [Jalnora.Common.EnumerationValueAttribute("17")]
                F17ShiftF5,
                
                [Jalnora.Common.EnumerationValueAttribute("18")]
                F18ShiftF6,
                
                [Jalnora.Common.EnumerationValueAttribute("19")]
                F19ShiftF7,
                
                [Jalnora.Common.EnumerationValueAttribute("2")]
                F2,
                
                [Jalnora.Common.EnumerationValueAttribute("20")]
                F20ShiftF8,
                
                [Jalnora.Common.EnumerationValueAttribute("21")]
                F21ShiftF9,
                
                [Jalnora.Common.EnumerationValueAttribute("22")]
                F22ShiftF10,
                
                [Jalnora.Common.EnumerationValueAttribute("23")]
                F23ShiftF11,
                
                [Jalnora.Common.EnumerationValueAttribute("24")]
                F24ShiftF12,
                
                [Jalnora.Common.EnumerationValueAttribute("3")]
                F3,
                
                [Jalnora.Common.EnumerationValueAttribute("4")]
                F4,
                
                [Jalnora.Common.EnumerationValueAttribute("5")]
                F5,
                
                [Jalnora.Common.EnumerationValueAttribute("6")]
                F6,
                
                [Jalnora.Common.EnumerationValueAttribute("7")]
                F7,
                
                [Jalnora.Common.EnumerationValueAttribute("8")]
                F8,
                
                [Jalnora.Common.EnumerationValueAttribute("9")]
                F9,
                
                [Jalnora.Common.EnumerationValueAttribute("N")]
                None,
                
                [Jalnora.Common.EnumerationValueAttribute("UMPV")]
                UseEnvironmentPropertyValue,
            }
            
            public enum SearchEngine_Enum {
                
                [Jalnora.Common.EnumerationValueAttribute("SEARCH_ENGINE_LUCENE")]
                Lucene,
            }
            
            public enum Searchable_Enum {
                
                [Jalnora.Common.EnumerationValueAttribute("0")]
                False,
                
                [Jalnora.Common.EnumerationValueAttribute("1")]
                True,
                
                [Jalnora.Common.EnumerationValueAttribute("UMPV")]
                UseEnvironmentPropertyValue,
            }
            
            public enum SelectKey_Enum {
                
                [Jalnora.Common.EnumerationValueAttribute("0")]
                Disabled,
                
                [Jalnora.Common.EnumerationValueAttribute("1")]
                F1,
                
                [Jalnora.Common.EnumerationValueAttribute("10")]
                F10,
                
                [Jalnora.Common.EnumerationValueAttribute("11")]
                F11,
                
                [Jalnora.Common.EnumerationValueAttribute("12")]
                F12,
                
                [Jalnora.Common.EnumerationValueAttribute("13")]
                F13ShiftF1,
                
                [Jalnora.Common.EnumerationValueAttribute("14")]
                F14ShiftF2,
                
                [Jalnora.Common.EnumerationValueAttribute("15")]
                F15ShiftF3,
                
                [Jalnora.Common.EnumerationValueAttribute("16")]
                F16ShiftF4,
                
                [Jalnora.Common.EnumerationValueAttribute("17")]
                F17ShiftF5,
                
                [Jalnora.Common.EnumerationValueAttribute("18")]
                F18ShiftF6,
                
                [Jalnora.Common.EnumerationValueAttribute("19")]
                F19ShiftF7,
                
                [Jalnora.Common.EnumerationValueAttribute("2")]
                F2,
                
                [Jalnora.Common.EnumerationValueAttribute("20")]
                F20ShiftF8,
                
                [Jalnora.Common.EnumerationValueAttribute("21")]
                F21ShiftF9,
                
                [Jalnora.Common.EnumerationValueAttribute("22")]
                F22ShiftF10,
                
                [Jalnora.Common.EnumerationValueAttribute("23")]
                F23ShiftF11,
                
                [Jalnora.Common.EnumerationValueAttribute("24")]
                F24ShiftF12,
                
                [Jalnora.Common.EnumerationValueAttribute("3")]
                F3,
                
                [Jalnora.Common.EnumerationValueAttribute("4")]
                F4,
                
                [Jalnora.Common.EnumerationValueAttribute("5")]
                F5,
                
                [Jalnora.Common.EnumerationValueAttribute("6")]
                F6,
                
                [Jalnora.Common.EnumerationValueAttribute("7")]
                F7,
                
                [Jalnora.Common.EnumerationValueAttribute("8")]
                F8,
                
                [Jalnora.Common.EnumerationValueAttribute("9")]
                F9,
                
                [Jalnora.Common.EnumerationValueAttribute("N")]
                None,
                
                [Jalnora.Common.EnumerationValueAttribute("UMPV")]
                UseEnvironmentPropertyValue,
            }
            
            public enum ShowForm_Enum {
                
                [Jalnora.Common.EnumerationValueAttribute("AFTER")]
                AfterStartEvent,
                
                [Jalnora.Common.EnumerationValueAttribute("BEFORE")]
                BeforeStartEvent,
                
                [Jalnora.Common.EnumerationValueAttribute("UMPV")]
                UseEnvironmentPropertyValue,
            }
            
            public enum ShowInTaskbarSdi_Enum {
                
                [Jalnora.Common.EnumerationValueAttribute("NO")]
                No,
                
                [Jalnora.Common.EnumerationValueAttribute("YES")]
                Yes,
            }
            
            public enum ShowPrinterDialogOnReports_Enum {
                
                [Jalnora.Common.EnumerationValueAttribute("No")]
                No,
                
                [Jalnora.Common.EnumerationValueAttribute("Yes")]
                Yes,
            }
            
            public enum ShowStatusBar_Enum {
                
                [Jalnora.Common.EnumerationValueAttribute("always")]
                Always,
                
                [Jalnora.Common.EnumerationValueAttribute("never")]
                Never,
                
                [Jalnora.Common.EnumerationValueAttribute("when_needed")]
                DependingOnObjectType,
            }
            
            public enum ShowWeekNumbers_Enum {
                
                [Jalnora.Common.EnumerationValueAttribute("No")]
                No,
                
                [Jalnora.Common.EnumerationValueAttribute("UMPV")]
                UseEnvironmentPropertyValue,
                
                [Jalnora.Common.EnumerationValueAttribute("Yes")]
                Yes,
            }
            
            public enum StandardFunctions_Enum {
                
                [Jalnora.Common.EnumerationValueAttribute("No")]
                AllowsNonStandardFunctionsWhenSpecifying,
                
                [Jalnora.Common.EnumerationValueAttribute("Yes")]
                ErrorOnNonStandardFunctionsWhenSpecifying,
            }
            
            public enum TextReportOutput_Enum {
                
                [Jalnora.Common.EnumerationValueAttribute("TEXT_RPT_OUTPUT_RV")]
                ReportViewer,
                
                [Jalnora.Common.EnumerationValueAttribute("TEXT_RPT_OUTPUT_TXT")]
                Text,
            }
            
            public enum TransactionalIntegrity_Enum {
                
                [Jalnora.Common.EnumerationValueAttribute("GX")]
                AllFilesExceptDataViews,
                
                [Jalnora.Common.EnumerationValueAttribute("No")]
                NoFiles,
                
                [Jalnora.Common.EnumerationValueAttribute("Yes")]
                AllFiles,
            }
            
            public enum UpdateKey_Enum {
                
                [Jalnora.Common.EnumerationValueAttribute("0")]
                Disabled,
                
                [Jalnora.Common.EnumerationValueAttribute("1")]
                F1,
                
                [Jalnora.Common.EnumerationValueAttribute("10")]
                F10,
                
                [Jalnora.Common.EnumerationValueAttribute("11")]
                F11,
                
                [Jalnora.Common.EnumerationValueAttribute("12")]
                F12,
                
                [Jalnora.Common.EnumerationValueAttribute("13")]
                F13ShiftF1,
                
                [Jalnora.Common.EnumerationValueAttribute("14")]
                F14ShiftF2,
                
                [Jalnora.Common.EnumerationValueAttribute("15")]
                F15ShiftF3,
                
                [Jalnora.Common.EnumerationValueAttribute("16")]
                F16ShiftF4,
                
                [Jalnora.Common.EnumerationValueAttribute("17")]
                F17ShiftF5,
                
                [Jalnora.Common.EnumerationValueAttribute("18")]
                F18ShiftF6,
                
                [Jalnora.Common.EnumerationValueAttribute("19")]
                F19ShiftF7,
                
                [Jalnora.Common.EnumerationValueAttribute("2")]
                F2,
                
                [Jalnora.Common.EnumerationValueAttribute("20")]
                F20ShiftF8,
                
                [Jalnora.Common.EnumerationValueAttribute("21")]
                F21ShiftF9,
                
                [Jalnora.Common.EnumerationValueAttribute("22")]
                F22ShiftF10,
                
                [Jalnora.Common.EnumerationValueAttribute("23")]
                F23ShiftF11,
                
                [Jalnora.Common.EnumerationValueAttribute("24")]
                F24ShiftF12,
                
                [Jalnora.Common.EnumerationValueAttribute("3")]
                F3,
                
                [Jalnora.Common.EnumerationValueAttribute("4")]
                F4,
                
                [Jalnora.Common.EnumerationValueAttribute("5")]
                F5,
                
                [Jalnora.Common.EnumerationValueAttribute("6")]
                F6,
                
                [Jalnora.Common.EnumerationValueAttribute("7")]
                F7,
                
                [Jalnora.Common.EnumerationValueAttribute("8")]
                F8,
                
                [Jalnora.Common.EnumerationValueAttribute("9")]
                F9,
                
                [Jalnora.Common.EnumerationValueAttribute("N")]
                None,
                
                [Jalnora.Common.EnumerationValueAttribute("UMPV")]
                UseEnvironmentPropertyValue,
            }
            
            public enum UseAnnotationsForServletDefinition_Enum {
                
                [Jalnora.Common.EnumerationValueAttribute("No")]
                No,
                
                [Jalnora.Common.EnumerationValueAttribute("Yes")]
                Yes,
            }
            
            public enum UseClientLoginAsUseridServer_Enum {
                
                [Jalnora.Common.EnumerationValueAttribute("NO")]
                No,
                
                [Jalnora.Common.EnumerationValueAttribute("YES")]
                Yes,
            }
            
            public enum UseDecimalArithmetic_Enum {
                
                [Jalnora.Common.EnumerationValueAttribute("N")]
                No,
                
                [Jalnora.Common.EnumerationValueAttribute("Y")]
                Yes,
            }
            
            public enum UseNativeSoap_Enum {
                
                [Jalnora.Common.EnumerationValueAttribute("No")]
                No,
                
                [Jalnora.Common.EnumerationValueAttribute("Yes")]
                Yes,
            }
            
            public enum UserIdReturnValue_Enum {
                
                [Jalnora.Common.EnumerationValueAttribute("LDAP")]
                LdapUser,
                
                [Jalnora.Common.EnumerationValueAttribute("LDAP_SERVER")]
                LdapUserForUserIdServerOnly,
                
                [Jalnora.Common.EnumerationValueAttribute("OS")]
                OperatingSystemUser,
            }
        }
    }
}
