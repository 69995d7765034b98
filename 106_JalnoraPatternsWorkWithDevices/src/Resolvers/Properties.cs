/*
 * Holds string keys, and the allowed string values for some of them, for a set of named
 * properties, grouped under one nested class whose name the outer class also exposes as a
 * constant. Each constant stands in for a literal string, so the C# name is only an alias and the
 * string is what matters; many aliases differ from their strings, such as GooglePlayUrl holding
 * "AndroidVersionUri". A property with a fixed set of values gets two matching definitions: a
 * _Values class with the strings as constants, and an _Enum that carries the same strings through
 * EnumerationValue attributes. Nothing here has state or behaviour beyond compile-time constants.
 */
namespace Jalnora.Patterns.WorkWithDevices.Resolvers {
		/// <summary>
		/// Every member is a const, which the compiler copies into each caller at build time, so
		/// changing a value here does not reach other assemblies until they are rebuilt.
		/// </summary>
		public class Properties {
			/// <summary>
			/// Holds the same text as the nested class name PATTERN, but as a literal rather than
			/// nameof, so renaming the class leaves this string unchanged.
			/// </summary>
			public const string PATTERNClassName = "PATTERN";

			/// <summary>
			/// The key constants come first, then the _Values classes, then the _Enum types. The
			/// keys roughly follow the order of their string values, not their C# names, which is
			/// why related names such as the iPad image keys are spread across the list.
			/// </summary>
			public class PATTERN {
				/// <summary>
				/// The C# name says unit id while the key text says publisher id. Only the string
				/// is seen by anything comparing keys, so renaming the constant is harmless but
				/// editing the string gives a different key.
				/// </summary>
				public const string AdMobUnitId = "AdMobPublisherId";

				/// <summary>
				/// Several keys start in lower case, like this one, and others do not; any change
				/// to spelling or case gives a different string. This key's allowed values are in
				/// AdsPosition_Values and AdsPosition_Enum below.
				/// </summary>
				public const string AdsPosition = "adsPosition";

				public const string AndroidApplicationIcon = "AndroidAppIcon";

				public const string AndroidPortraitLaunchImage = "AndroidAppWelcomeImage";

				public const string AndroidLandscapeLaunchImage = "AndroidAppWelcomeImageLandscape";

				public const string AndroidBaseStyle = "AndroidBaseStyle";

				public const string AndroidPackageName = "AndroidPackageName";

				public const string AndroidSenderApiKey = "androidSenderAPIKey";

				public const string AndroidSenderId = "androidSenderId";

				/// <summary>
				/// The alias hides its key: GooglePlayUrl is "AndroidVersionUri", and likewise
				/// AppStoreUrl and BlackBerryMarketUrl further down hold the iOSVersionUri and
				/// BlackBerryVersionUri keys.
				/// </summary>
				public const string GooglePlayUrl = "AndroidVersionUri";

				public const string AndroidYoutubeApiKey = "AndroidYoutubeAPIKey";

				/// <summary>
				/// The landscape and portrait iPad background keys share the base string
				/// AppBackgroundImage, with _portrait and _portrait_2x suffixes, while the retina
				/// landscape variant uses the unrelated key idBACKIMAGE_2x.
				/// </summary>
				public const string IpadLandscapeBackgroundImage = "AppBackgroundImage";

				public const string IpadPortraitBackgroundImage = "AppBackgroundImage_portrait";

				public const string IpadRetinaPortraitBackgroundImage = "AppBackgroundImage_portrait_2x";

				/// <summary>
				/// EnableAds ("AppEnableAds") and ShowAds ("showAds") are separate keys with
				/// different casing, and the ad position key is a third; nothing in these constants
				/// links them.
				/// </summary>
				public const string EnableAds = "AppEnableAds";

				public const string IphoneApplicationIcon = "AppIcon";

				public const string IpadApplicationIcon = "AppIcon_IPad";

				public const string IpadRetinaApplicationIcon = "AppIcon_IPad3";

				public const string IphoneRetinaApplicationIcon = "AppIcon_IPhone4";

				public const string ItunesApplicationIcon = "AppIcon_ITunes";

				public const string ItunesRetinaApplicationIcon = "AppIcon_ITunes_2x";

				public const string SearchResultsApplicationIcon = "AppIcon_SearchResults";

				public const string SearchResultsRetinaApplicationIcon = "AppIcon_SearchResults_2x";

				public const string SettingsApplicationIcon = "AppIcon_Settings";

				public const string SettingsRetinaApplicationIcon = "AppIcon_Settings_2x";

				public const string ApplicationBarsClass = "applicationBarsClass";

				public const string ApplicationTitle = "AppTitle";

				public const string IphoneLaunchImage = "AppWelcomeImage";

				public const string IpadLandscapeLaunchImage = "AppWelcomeImage_IPad_Landscape";

				public const string IpadPortraitLaunchImage = "AppWelcomeImage_IPad_Portrait";

				public const string IpadRetinaLandscapeLaunchImage = "AppWelcomeImage_IPad3_Landscape";

				public const string IpadRetinaPortraitLaunchImage = "AppWelcomeImage_IPad3_Portrait";

				public const string IphoneRetinaLaunchImage = "AppWelcomeImageIphone4";

				public const string Iphone5RetinaLaunchImage = "AppWelcomeImageIphone5";

				/// <summary>
				/// The four Allows keys and ExceptionDomains all carry an ATS prefix in their
				/// strings, which the C# names drop.
				/// </summary>
				public const string AllowsArbitraryLoads = "ATSAllowsArbitraryLoads";

				public const string AllowsArbitraryLoadsInMedia = "ATSAllowsArbitraryLoadsInMedia";

				public const string AllowsArbitraryLoadsInWebContent = "ATSAllowsArbitraryLoadsInWebContent";

				public const string AllowsLocalNetworking = "ATSAllowsLocalNetworking";

				public const string ExceptionDomains = "ATSExceptionDomains";

				/// <summary>
				/// Lapse is the alias for autoRefreshTime and is a different key from
				/// CheckForNewDataAfterMinutesElapsed, whose string is CacheCheckForNewDataLapse.
				/// </summary>
				public const string Lapse = "autoRefreshTime";

				public const string BlackBerryApplicationIcon = "BlackBerryAppIcon";

				public const string BlackBerryLaunchImage = "BlackBerryAppWelcomeImage";

				public const string BlackBerryPackageName = "BlackBerryPackageName";

				public const string BlackBerryMarketUrl = "BlackBerryVersionUri";

				/// <summary>
				/// Its allowed strings live in CheckForNewData_Values and CheckForNewData_Enum;
				/// they share the CacheCheckForNewData prefix with this key but are distinct
				/// strings from both keys here.
				/// </summary>
				public const string CheckForNewData = "CacheCheckForNewData";

				public const string CheckForNewDataAfterMinutesElapsed = "CacheCheckForNewDataLapse";

				public const string EnableDataCaching = "CacheEnabled";

				public const string Caption = "caption";

				public const string DataSelector = "dataSelector";

				public const string DataSelectorParameters = "dataSelectorParameters";

				public const string DefaultLayoutOrientation = "DefaultLayoutOrientation";

				public const string EnableAnalytics = "EnableAnalytics";

				public const string EnableIntegratedSecurity = "EnableIntegratedSecurity";

				public const string EnableLogging = "EnableLogging";

				public const string EnableNotifications = "EnableNotifications";

				public const string EnableTestMode = "EnableTestMode";

				public const string FacebookAppId = "FbAppId";

				public const string FacebookAppUrlSuffix = "FbAppSF";

				public const string GenerateObject = "GenerateObject";

				public const string AnalyticsDispatchPeriod = "GoogleAnalyticsDispatchPeriod";

				public const string TrackerId = "GoogleAnalyticsTrackerId";

				public const string AndroidVersionCode = "idAPPAndroidVersionCode";

				public const string AndroidVersionName = "idAPPAndroidVersionName";

				public const string BlackBerryVersionCode = "idAPPVersionCode";

				public const string BlackBerryVersionName = "idAPPVersionName";

				/// <summary>
				/// Belongs with the iPad background keys near AppBackgroundImage despite its
				/// different spelling, so a search by prefix misses it.
				/// </summary>
				public const string IpadRetinaLandscapeBackgroundImage = "idBACKIMAGE_2x";

				public const string BingMapsKey = "idBingMapsKey";

				/// <summary>
				/// Allowed values are in ConnectivitySupport_Values and carry the same id prefix,
				/// for example Inherit is "idInherit".
				/// </summary>
				public const string ConnectivitySupport = "idConnectivitySupport";

				public const string GenexusIdeConnectionString = "IDE_ConnectionString";

				public const string IosVersionCode = "idiosAPPVersionCode";

				public const string IosVersionName = "idiosAPPVersionName";

				/// <summary>
				/// The short names Large, Medium, Tiny and Small map to Win8 keys whose wording
				/// differs from the names: Medium is idWin8Logo and Tiny is idWin8SmallLogo, so the
				/// pairing has to be read from the string.
				/// </summary>
				public const string Large = "idWin8LargeTile";

				public const string Medium = "idWin8Logo";

				public const string Tiny = "idWin8SmallLogo";

				public const string Small = "idWin8SmallTile";

				public const string SplashScreen = "idWin8Splash";

				public const string BackgroundColor = "idWin8SplashBackground";

				public const string StoreLogo = "idWin8StoreLogo";

				public const string Wide = "idWin8WideLogo";

				/// <summary>
				/// VersionCode and DisplayName use an idWindows8 prefix while the tile keys just
				/// above use idWin8, so one shared prefix cannot be assumed when searching.
				/// </summary>
				public const string VersionCode = "idWindows8APPVersionCode";

				public const string DisplayName = "idWindows8DisplayName";

				public const string BadgeLogo = "idWinPhondeBadgeLogo";

				public const string WindowsPhoneVersionCode = "idWinPhoneAPPVersionCode";

				public const string WindowsPhoneSplashScreen = "idWinPhoneSplash";

				public const string WindowsPhoneSplashColor = "idWinPhoneSplashBackground";

				public const string Square150 = "idWinPhoneSquare150";

				public const string Square44 = "idWinPhoneSquare44";

				public const string Square71 = "idWinPhoneSquare71";

				public const string WindowsPhoneStoreLogo = "idWinPhoneStoreLogo";

				public const string Wide310x150 = "idWinPhoneWide";

				public const string AutoRegisterAnonymousUser = "IntegratedSecurityAnonymous";

				/// <summary>
				/// Paired with IntegratedSecurityLevel_Values and IntegratedSecurityLevel_Enum,
				/// whose strings are SecurityHigh, SecurityLow and SecurityNone.
				/// </summary>
				public const string IntegratedSecurityLevel = "IntegratedSecurityLevel";

				/// <summary>
				/// This and the next two constants are the names of keys, not the client values
				/// themselves.
				/// </summary>
				public const string SecurityClientEncriptionKey = "IntegratedSecurityObjClientEncriptionKey";

				public const string SecurityClientId = "IntegratedSecurityObjClientID";

				public const string SecurityClientSecret = "IntegratedSecurityObjClientSecret";

				public const string PermissionPrefix = "IntegratedSecurityPermissionPrefix";

				public const string ShowLogoutButton = "IntegratedSecurityShowLogoutButton";

				public const string IosApplicationIcon = "iOSAppIcon";

				/// <summary>
				/// The usage description keys share an iOS prefix and UsageDescription suffix,
				/// except the two location keys, whose strings end in Usage only.
				/// </summary>
				public const string AppleMusicUsageDescription = "iOSAppleMusicUsageDescription";

				public const string ApplicationQueriesSchemes = "iOSAppQueriesSchemes";

				public const string EmptyTargetBackgroundImage = "iOSBackImage";

				public const string BluetoothPeripheralUsageDescription = "iOSBluetoothPeripheralUsageDescription";

				public const string IosBundleIdentifier = "iOSBundleIdentifier";

				public const string CalendarsUsageDescription = "iOSCalendarsUsageDescription";

				public const string CameraUsageDescription = "iOSCameraUsageDescription";

				/// <summary>
				/// Like every key here, these hold the names of the certificate and password
				/// entries, not their contents.
				/// </summary>
				public const string IosPkcs12Certificate = "iOScertificate";

				public const string IosPkcs12Password = "iOScertificatePassword";

				public const string ContactsUsageDescription = "iOSContactsUsageDescription";

				public const string DevelopmentTeamId = "iOSDevelopmentTeam";

				/// <summary>
				/// Devices is the alias for iosDevices; its allowed values are in Devices_Values
				/// and Devices_Enum.
				/// </summary>
				public const string Devices = "iosDevices";

				public const string HealthShareUsageDescription = "iOSHealthShareUsageDescription";

				public const string HealthUpdateUsageDescription = "iOSHealthUpdateUsageDescription";

				public const string HomeKitUsageDescription = "iOSHomeKitUsageDescription";

				public const string IosLaunchImage = "iOSLaunchImage";

				public const string LocationAlwaysUsageDescription = "iOSLocationAlwaysUsage";

				public const string LocationWhenInUseUsageDescription = "iOSLocationWhenInUseUsage";

				public const string MicrophoneUsageDescription = "iOSMicrophoneUsageDescription";

				public const string MotionUsageDescription = "iOSMotionUsageDescription";

				/// <summary>
				/// Allowed values are "auto" and "manual", given in
				/// IosDeviceRegistrationMode_Values.
				/// </summary>
				public const string IosDeviceRegistrationMode = "iOSNotificationsRegistrationMode";

				public const string PhotoLibraryUsageDescription = "iOSPhotoLibraryUsageDescription";

				public const string RemindersUsageDescription = "iOSRemindersUsageDescription";

				public const string IosSilentNotificationsAllowed = "iOSSilentNotifAllowed";

				public const string SiriUsageDescription = "iOSSiriUsageDescription";

				public const string SpeechRecognitionUsageDescription = "iOSSpeechRecognitionUsageDescription";

				public const string IosUseSandBoxServer = "iOSuseSandboxServer";

				public const string AppStoreUrl = "iOSVersionUri";

				/// <summary>
				/// MainProgram aliases IsMain, while IsPrompt and IsUserPrompt next to it keep
				/// names equal to their keys.
				/// </summary>
				public const string MainProgram = "IsMain";

				public const string IsPrompt = "IsPrompt";

				public const string IsUserPrompt = "IsUserPrompt";

				/// <summary>
				/// The unit comes only from the C# name; the key string LoggingMaxSize carries
				/// none.
				/// </summary>
				public const string LogMaximumSizeInKbytes = "LoggingMaxSize";

				/// <summary>
				/// This key and the three log level keys after it each have their own _Values class
				/// and _Enum, all holding the same five strings.
				/// </summary>
				public const string DefaultLogLevel = "LogLevelDefault";

				public const string HttpConnectionsLogLevel = "LogLevelHttpConnections";

				public const string OfflineDataBaseAccessLogLevel = "LogLevelOfflineDataBaseAccess";

				public const string OfflineSynchronizationLogLevel = "LogLevelOfflineSync";

				public const string RegistrationHandler = "notificationRegistrationHandler";

				public const string AssociatedTable = "PMPTAssocTable";

				public const string SearchResultObject = "searchResult";

				public const string SettingsObject = "settingsCharm";

				public const string Share = "share";

				public const string ShowAds = "showAds";

				public const string ShowApplicationBars = "showApplicationBars";

				public const string ShowTitleOnSquareTile = "ShowTitleSquare150";

				public const string ShowTitleOnWideTile = "ShowTitleWide310";

				public const string Signatures = "Signatures";

				public const string DisabledWarnings = "SPC_WARNINGS_DISABLED";

				/// <summary>
				/// Its values are the strings in StandardFunctions_Values: Yes, No and UMPV.
				/// </summary>
				public const string StandardFunctions = "STD_FUNC_OBJECT";

				/// <summary>
				/// OfflineDatabase aliases Synchronizer and SourceDp aliases tileObject; since the
				/// names and keys share no wording, trace these by string.
				/// </summary>
				public const string OfflineDatabase = "Synchronizer";

				public const string SourceDp = "tileObject";

				public const string TwitterConsumerKey = "TwitterAppKey";

				public const string TwitterConsumerSecret = "TwitterAppSecret";

				public const string ApplicationId = "Win8AdApplicationId";

				public const string AdUnitId = "Win8AdUnitId";

				public const string BaseStyle = "Win8BaseStyle";

				public const string ExtendedSplash = "Win8ExtendedSplash";

				public const string WindowsPhoneApplicationId = "WinPhoneAdApplicationId";

				public const string WindowsPhoneAdUnitId = "WinPhoneAdUnitId";

				public const string WindowsPhoneBaseStyle = "WinPhoneBaseStyle";

				public const string CortanaIntegration = "WinPhoneCortana";

				public const string WnsClientSecret = "WNSClientSecret";

				public const string WnsPackageSecurityIdentifier = "WNSPackageSecurityIdentifier";

				/// <summary>
				/// Each _Values class lists the accepted strings for the key whose name forms its
				/// prefix, as plain constants for code that compares or writes text; each has a
				/// matching _Enum below with the same strings.
				/// </summary>
				public class AdsPosition_Values {
					public const string Bottom = "Bottom";

					public const string Top = "Top";
				}

				public class AndroidBaseStyle_Values {
					public const string Dark = "AndroidBaseStyleDark";

					public const string Default = "AndroidBaseStyleDefault";

					public const string Light = "AndroidBaseStyleLight";

					public const string LightWithDarkActionBar = "AndroidBaseStyleLightWithDarkActionBar";
				}

				/// <summary>
				/// AfterElapsedTime is "CacheCheckForNewDataAfterLapse" and EveryTime is
				/// "CacheCheckForNewDataEveryTime".
				/// </summary>
				public class CheckForNewData_Values {
					public const string AfterElapsedTime = "CacheCheckForNewDataAfterLapse";

					public const string EveryTime = "CacheCheckForNewDataEveryTime";
				}

				public class DefaultLayoutOrientation_Values {
					public const string Default = "Default";

					public const string Landscape = "Landscape";

					public const string Portrait = "Portrait";
				}

				public class ConnectivitySupport_Values {
					public const string Inherit = "idInherit";

					public const string Offline = "idOffline";

					public const string Online = "idOnline";
				}

				/// <summary>
				/// The member names describe the level while the strings say High, Low and None:
				/// Authorization is SecurityHigh and Authentication is SecurityLow, so swapping
				/// these strings swaps their meaning.
				/// </summary>
				public class IntegratedSecurityLevel_Values {
					public const string Authorization = "SecurityHigh";

					public const string Authentication = "SecurityLow";

					public const string None = "SecurityNone";
				}

				public class Devices_Values {
					public const string Ipad = "idiPad";

					public const string Iphone = "idiPhone";

					public const string Universal = "idUniversal";
				}

				public class IosDeviceRegistrationMode_Values {
					public const string Automatic = "auto";

					public const string Manual = "manual";
				}

				/// <summary>
				/// This class and the three after it hold identical strings but are separate types,
				/// so each log key has its own set and editing one set leaves the others unchanged.
				/// </summary>
				public class DefaultLogLevel_Values {
					public const string Debug = "Debug";

					public const string Error = "Error";

					public const string Info = "Info";

					public const string Off = "Off";

					public const string Warning = "Warning";
				}

				public class HttpConnectionsLogLevel_Values {
					public const string Debug = "Debug";

					public const string Error = "Error";

					public const string Info = "Info";

					public const string Off = "Off";

					public const string Warning = "Warning";
				}

				public class OfflineDataBaseAccessLogLevel_Values {
					public const string Debug = "Debug";

					public const string Error = "Error";

					public const string Info = "Info";

					public const string Off = "Off";

					public const string Warning = "Warning";
				}

				public class OfflineSynchronizationLogLevel_Values {
					public const string Debug = "Debug";

					public const string Error = "Error";

					public const string Info = "Info";

					public const string Off = "Off";

					public const string Warning = "Warning";
				}

				/// <summary>
				/// The strings are No, UMPV and Yes, not the member names: OnlyStandardFunctions is
				/// Yes and AllowNonStandardFunctions is No.
				/// </summary>
				public class StandardFunctions_Values {
					public const string AllowNonStandardFunctions = "No";

					public const string UseEnvironmentPropertyValue = "UMPV";

					public const string OnlyStandardFunctions = "Yes";
				}

				public class BaseStyle_Values {
					public const string Dark = "Win8BaseStyleDark";

					public const string Light = "Win8BaseStyleLight";
				}

				public class WindowsPhoneBaseStyle_Values {
					public const string Dark = "WinPhoneBaseStyleDark";

					public const string Light = "WinPhoneBaseStyleLight";
				}

				/// <summary>
				/// Each _Enum mirrors the _Values class with the same prefix, attaching the string
				/// through the EnumerationValue attribute. Members have no explicit numbers, so
				/// they take 0, 1, 2 in declaration order: here Bottom is 0 and Top is 1.
				/// Reordering or inserting members changes those numbers for any code that stores
				/// or compares them.
				/// </summary>
				public enum AdsPosition_Enum {
					[Jalnora.Common.EnumerationValue("Bottom")]
					Bottom,

					[Jalnora.Common.EnumerationValue("Top")]
					Top
				}

				/// <summary>
				/// ToString on these members returns the member name, such as Dark, not
				/// AndroidBaseStyleDark; the string value is available only through the attribute.
				/// </summary>
				public enum AndroidBaseStyle_Enum {
					[Jalnora.Common.EnumerationValue("AndroidBaseStyleDark")]
					Dark,

					[Jalnora.Common.EnumerationValue("AndroidBaseStyleDefault")]
					Default,

					[Jalnora.Common.EnumerationValue("AndroidBaseStyleLight")]
					Light,

					[Jalnora.Common.EnumerationValue("AndroidBaseStyleLightWithDarkActionBar")]
					LightWithDarkActionBar
				}

				public enum BaseStyle_Enum {
					[Jalnora.Common.EnumerationValue("Win8BaseStyleDark")]
					Dark,

					[Jalnora.Common.EnumerationValue("Win8BaseStyleLight")]
					Light
				}

				public enum CheckForNewData_Enum {
					[Jalnora.Common.EnumerationValue("CacheCheckForNewDataAfterLapse")]
					AfterElapsedTime,

					[Jalnora.Common.EnumerationValue("CacheCheckForNewDataEveryTime")]
					EveryTime
				}

				public enum ConnectivitySupport_Enum {
					[Jalnora.Common.EnumerationValue("idInherit")]
					Inherit,

					[Jalnora.Common.EnumerationValue("idOffline")]
					Offline,

					[Jalnora.Common.EnumerationValue("idOnline")]
					Online
				}

				public enum DefaultLayoutOrientation_Enum {
					[Jalnora.Common.EnumerationValue("Default")]
					Default,

					[Jalnora.Common.EnumerationValue("Landscape")]
					Landscape,

					[Jalnora.Common.EnumerationValue("Portrait")]
					Portrait
				}

				public enum DefaultLogLevel_Enum {
					[Jalnora.Common.EnumerationValue("Debug")]
					Debug,

					[Jalnora.Common.EnumerationValue("Error")]
					Error,

					[Jalnora.Common.EnumerationValue("Info")]
					Info,

					[Jalnora.Common.EnumerationValue("Off")]
					Off,

					[Jalnora.Common.EnumerationValue("Warning")]
					Warning
				}

				public enum Devices_Enum {
					[Jalnora.Common.EnumerationValue("idiPad")]
					Ipad,

					[Jalnora.Common.EnumerationValue("idiPhone")]
					Iphone,

					[Jalnora.Common.EnumerationValue("idUniversal")]
					Universal
				}

				public enum HttpConnectionsLogLevel_Enum {
					[Jalnora.Common.EnumerationValue("Debug")]
					Debug,

					[Jalnora.Common.EnumerationValue("Error")]
					Error,

					[Jalnora.Common.EnumerationValue("Info")]
					Info,

					[Jalnora.Common.EnumerationValue("Off")]
					Off,

					[Jalnora.Common.EnumerationValue("Warning")]
					Warning
				}

				/// <summary>
				/// Declaration order gives Authorization 0, Authentication 1 and None 2, so the
				/// numbers run from SecurityHigh down to SecurityNone, and ToString on
				/// Authorization yields "Authorization", not "SecurityHigh".
				/// </summary>
				public enum IntegratedSecurityLevel_Enum {
					[Jalnora.Common.EnumerationValue("SecurityHigh")]
					Authorization,

					[Jalnora.Common.EnumerationValue("SecurityLow")]
					Authentication,

					[Jalnora.Common.EnumerationValue("SecurityNone")]
					None
				}

				/// <summary>
				/// The attribute strings are lower case and shorter than the member names, so a
				/// case-sensitive match of "auto" against Automatic fails and the attribute must be
				/// used.
				/// </summary>
				public enum IosDeviceRegistrationMode_Enum {
					[Jalnora.Common.EnumerationValue("auto")]
					Automatic,

					[Jalnora.Common.EnumerationValue("manual")]
					Manual
				}

				public enum OfflineDataBaseAccessLogLevel_Enum {
					[Jalnora.Common.EnumerationValue("Debug")]
					Debug,

					[Jalnora.Common.EnumerationValue("Error")]
					Error,

					[Jalnora.Common.EnumerationValue("Info")]
					Info,

					[Jalnora.Common.EnumerationValue("Off")]
					Off,

					[Jalnora.Common.EnumerationValue("Warning")]
					Warning
				}

				public enum OfflineSynchronizationLogLevel_Enum {
					[Jalnora.Common.EnumerationValue("Debug")]
					Debug,

					[Jalnora.Common.EnumerationValue("Error")]
					Error,

					[Jalnora.Common.EnumerationValue("Info")]
					Info,

					[Jalnora.Common.EnumerationValue("Off")]
					Off,

					[Jalnora.Common.EnumerationValue("Warning")]
					Warning
				}

				/// <summary>
				/// The attribute strings Yes, No and UMPV bear no resemblance to the member names,
				/// so converting by name instead of by attribute gives the wrong text.
				/// </summary>
				public enum StandardFunctions_Enum {
					[Jalnora.Common.EnumerationValue("No")]
					AllowNonStandardFunctions,

					[Jalnora.Common.EnumerationValue("UMPV")]
					UseEnvironmentPropertyValue,

					[Jalnora.Common.EnumerationValue("Yes")]
					OnlyStandardFunctions
				}

				/// <summary>
				/// Dark is 0 and Light is 1 here as in BaseStyle_Enum, but the strings differ,
				/// WinPhoneBaseStyleDark versus Win8BaseStyleDark, so casting one enum to the other
				/// keeps the number and changes the string.
				/// </summary>
				public enum WindowsPhoneBaseStyle_Enum {
					[Jalnora.Common.EnumerationValue("WinPhoneBaseStyleDark")]
					Dark,

					[Jalnora.Common.EnumerationValue("WinPhoneBaseStyleLight")]
					Light
				}
			}
		}
	}
