/*
 * Holds the text keys and allowed text values for several property groups of Properties, plus
 * enums whose members carry those same values through the EnumerationValue attribute from
 * Jalnora.Common. SINGLEIMAGE, SMARTDEVICE, SYNC and TabClassThemeStyle each list their
 * property-key constants first, then per-property _Values classes with the raw value strings, then
 * _Enum types mirroring some of those value sets. Nothing here runs or keeps state: a caller names
 * a property with a key constant and names its value with a _Values constant or an _Enum member,
 * so the text must stay identical across these forms. Because every string is const, C# inlines it
 * into each calling assembly, and changing one means recompiling those callers.
 */
using Jalnora.Common;
namespace CaldaTro.Common
{
	public partial class Properties
	{
		public partial class SectionClassThemeStyle
		{
			/// <summary>
			/// Null is declared first, so it gets the integer 0 and is what default(Overflow_Enum)
			/// returns. The other members follow the alphabetical order of their strings. The
			/// strings match TabClassThemeStyle.Overflow_Values one for one, so a value added to
			/// one list needs the same text in the other.
			/// </summary>
			public enum Overflow_Enum
			{
				[EnumerationValue("")]	Null,
				[EnumerationValue("auto")]	Auto,
				[EnumerationValue("hidden")]	Hidden,
				[EnumerationValue("scroll")]	Scroll,
				[EnumerationValue("visible")]	Visible
			}
			/// <summary>
			/// Member integers follow declaration order: Null=0, Absolute=1, Fixed=2, Inherit=3,
			/// Relative=4, Static=5. Inserting a new value in the middle of the list shifts every
			/// later number, which matters wherever these enums are stored or compared as integers.
			/// </summary>
			public enum Position_Enum
			{
				[EnumerationValue("")]	Null,
				[EnumerationValue("absolute")]	Absolute,
				[EnumerationValue("fixed")]	Fixed,
				[EnumerationValue("inherit")]	Inherit,
				[EnumerationValue("relative")]	Relative,
				[EnumerationValue("static")]	Static
			}
			/// <summary>
			/// The strings mirror TabClassThemeStyle.TextAlign_Values. With alphabetical order,
			/// Center=1 and Right=4, so the integers carry no meaning about layout.
			/// </summary>
			public enum TextAlign_Enum
			{
				[EnumerationValue("")]	Null,
				[EnumerationValue("center")]	Center,
				[EnumerationValue("justify")]	Justify,
				[EnumerationValue("left")]	Left,
				[EnumerationValue("right")]	Right
			}
			/// <summary>
			/// Enum.ToString() returns the C# member name, such as LineThrough, and not the
			/// attribute text "line-through". Converting to the CSS-style text has to go through
			/// the attribute or the matching TabClassThemeStyle.TextDecoration_Values constant.
			/// </summary>
			public enum TextDecoration_Enum
			{
				[EnumerationValue("")]	Null,
				[EnumerationValue("blink")]	Blink,
				[EnumerationValue("line-through")]	LineThrough,
				[EnumerationValue("none")]	None,
				[EnumerationValue("overline")]	Overline,
				[EnumerationValue("underline")]	Underline
			}
			/// <summary>
			/// Only two real values besides Null: Clip=1 and Ellipsis=2.
			/// </summary>
			public enum TextOverflow_Enum
			{
				[EnumerationValue("")]	Null,
				[EnumerationValue("clip")]	Clip,
				[EnumerationValue("ellipsis")]	Ellipsis
			}
			/// <summary>
			/// Because the list is alphabetical, None lands between Lowercase and Uppercase, giving
			/// Null=0, Capitalize=1, Lowercase=2, None=3, Uppercase=4. Null and None are therefore
			/// different values with different text.
			/// </summary>
			public enum TextTransform_Enum
			{
				[EnumerationValue("")]	Null,
				[EnumerationValue("capitalize")]	Capitalize,
				[EnumerationValue("lowercase")]	Lowercase,
				[EnumerationValue("none")]	None,
				[EnumerationValue("uppercase")]	Uppercase
			}
			/// <summary>
			/// Nine members, ending with Top=8. The hyphenated strings "text-bottom" and "text-top"
			/// appear as TextBottom and TextTop in C#.
			/// </summary>
			public enum VerticalAlign_Enum
			{
				[EnumerationValue("")]	Null,
				[EnumerationValue("baseline")]	Baseline,
				[EnumerationValue("bottom")]	Bottom,
				[EnumerationValue("middle")]	Middle,
				[EnumerationValue("sub")]	Sub,
				[EnumerationValue("super")]	Super,
				[EnumerationValue("text-bottom")]	TextBottom,
				[EnumerationValue("text-top")]	TextTop,
				[EnumerationValue("top")]	Top
			}
			/// <summary>
			/// "hidden" and "visible" also appear in Overflow_Enum, so the text alone does not show
			/// which property a stored value belongs to.
			/// </summary>
			public enum Visibility_Enum
			{
				[EnumerationValue("")]	Null,
				[EnumerationValue("collapse")]	Collapse,
				[EnumerationValue("hidden")]	Hidden,
				[EnumerationValue("inherit")]	Inherit,
				[EnumerationValue("visible")]	Visible
			}
			/// <summary>
			/// "nowrap" is written without a hyphen, unlike most multi-word values in these lists,
			/// so it cannot be rebuilt by hyphenating the member name.
			/// </summary>
			public enum WhiteSpace_Enum
			{
				[EnumerationValue("")]	Null,
				[EnumerationValue("normal")]	Normal,
				[EnumerationValue("nowrap")]	Nowrap,
				[EnumerationValue("pre")]	Pre
			}
		}
		/// <summary>
		/// Key names for a single image's properties. Several C# names differ from the key text:
		/// Source is "ImageOriginalFullPath", IsExternal is "IsExternalImage", Language is
		/// "LanguageReference" and Theme is "ThemeReference". Anything that matches keys by text
		/// needs the right-hand string, not the member name.
		/// </summary>
		public class SINGLEIMAGE
		{
			public const string Density = "Density";
			public const string Description = "Description";
			public const string FillAreaBottom = "FillAreaBottom";
			public const string FillAreaLeft = "FillAreaLeft";
			public const string FillAreaRight = "FillAreaRight";
			public const string FillAreaTop = "FillAreaTop";
			/// <summary>
			/// FillArea and ScalableArea are keys of their own, next to their four side-specific
			/// keys. Nothing in this file builds the side keys by appending to them.
			/// </summary>
			public const string FillArea = "FillArea";
			public const string Source = "ImageOriginalFullPath";
			public const string IsExternal = "IsExternalImage";
			public const string Language = "LanguageReference";
			public const string Name = "Name";
			public const string RenderingMode = "RenderingMode";
			public const string ScalableAreaBottom = "ScalableAreaBottom";
			public const string ScalableAreaLeft = "ScalableAreaLeft";
			public const string ScalableAreaRight = "ScalableAreaRight";
			public const string ScalableAreaTop = "ScalableAreaTop";
			public const string ScalableArea = "ScalableArea";
			public const string ScalableImage = "ScalableImage";
			public const string Theme = "ThemeReference";
			/// <summary>
			/// These are density suffix strings, kept in ordinal string order rather than numeric
			/// order. "_1.4x" and "_1.5x" come before "_1x" because '.' sorts below 'x', and
			/// "_2.4x" likewise comes before "_2x".
			/// </summary>
			public class Density_Values
			{
				public const string Unknown = "";
				public const string V_75LdpiAndroid = "_0.75x";
				public const string V_140Windows = "_1.4x";
				public const string V_150HdpiAndroid = "_1.5x";
				public const string V_100MdpiAndroid1xIosWindows = "_1x";
				public const string V_240Windows = "_2.4x";
				public const string V_200XhdpiAndroid2xIos = "_2x";
				public const string V_300XxhdpiAndroid3xIos = "_3x";
				public const string V_400XxxhdpiAndroid = "_4x";
			}
			/// <summary>
			/// Three lowercase values with no blank entry, unlike the theme-style value lists.
			/// </summary>
			public class RenderingMode_Values
			{
				public const string Automatic = "automatic";
				public const string Original = "original";
				public const string Template = "template";
			}
			/// <summary>
			/// Declared in the same order as Density_Values, so the integers follow string sort and
			/// not scale. V_140Windows is 2 and V_100MdpiAndroid1xIosWindows is 4, so comparing two
			/// members with &lt; does not tell which density is larger.
			/// </summary>
			public enum Density_Enum
			{
				/// <summary>
				/// Unknown comes first, so it is the enum's zero and default value.
				/// </summary>
				[EnumerationValue("")]	Unknown,
				[EnumerationValue("_0.75x")]	V_75LdpiAndroid,
				[EnumerationValue("_1.4x")]	V_140Windows,
				[EnumerationValue("_1.5x")]	V_150HdpiAndroid,
				[EnumerationValue("_1x")]	V_100MdpiAndroid1xIosWindows,
				[EnumerationValue("_2.4x")]	V_240Windows,
				[EnumerationValue("_2x")]	V_200XhdpiAndroid2xIos,
				[EnumerationValue("_3x")]	V_300XxhdpiAndroid3xIos,
				[EnumerationValue("_4x")]	V_400XxxhdpiAndroid
			}
			/// <summary>
			/// There is no Null member here, so default(RenderingMode_Enum) is Automatic (0). By
			/// contrast, the zero value of each theme-style enum is Null.
			/// </summary>
			public enum RenderingMode_Enum
			{
				[EnumerationValue("automatic")]	Automatic,
				[EnumerationValue("original")]	Original,
				[EnumerationValue("template")]	Template
			}
		}
		/// <summary>
		/// Key names for smart-device generation settings. The key texts follow several
		/// conventions: upper case with underscores ("ANDROID_SDK_DIR"), an "id" prefix
		/// ("idKeyAlias") and mixed case ("DynamicURL"). The C# names often differ from them too;
		/// for example, IosSimulator is "EXEC_IOS_SIM". Copy each text exactly rather than deriving
		/// it from the name.
		/// </summary>
		public class SMARTDEVICE
		{
			/// <summary>
			/// The five Generate* keys share their text with MainPlatform_Values. GenerateIos and
			/// MainPlatform_Values.Ios are both "IOS", and GenerateWindowsPhone and
			/// MainPlatform_Values.WindowsPhone are both "WinPhone". The same string therefore
			/// works as a key in this class and as a value in that list.
			/// </summary>
			public const string GenerateAndroid = "ANDROID";
			public const string AndroidSdkDirectory = "ANDROID_SDK_DIR";
			public const string AndroidCopyApkToCloud = "AndroidCopyAPKToCloud";
			public const string ApacheAntDirectory = "ANT_DIR";
			public const string BlackBerrySimulator = "BBSimulator";
			public const string GenerateBlackBerry = "BLACKBERRY";
			public const string BlackBerrySdkDirectory = "BLACKBERRY_SDK_DIR";
			public const string BlackBerryBisBConnectionString = "BlackBerryBSIBConnectionString";
			/// <summary>
			/// Like every constant in this class, this holds only the name of a setting, not any
			/// setting's content.
			/// </summary>
			public const string BlackBerrySignatureToolPassword = "BlackBerryKeyPassword";
			public const string BlackBerryOsVersion = "BlackBerryOSVersion";
			public const string DynamicServicesUrl = "DynamicURL";
			public const string ExecutionDevice = "EXEC_DEVICE";
			public const string IosSimulator = "EXEC_IOS_SIM";
			public const string ExecutionType = "EXEC_TYPE";
			public const string AndroidCompilerFlags = "idAndroid_COMPILER_FLAGS";
			public const string AndroidMapsApi = "idAndroidMapsApi";
			public const string AndroidMapsApiKey = "idAndroidMapsApiKey";
			public const string InAppPublicKey = "idINAPPPUBLICKEY";
			public const string KeyAlias = "idKeyAlias";
			/// <summary>
			/// Paired by name with MainPlatform_Values and MainPlatform_Enum.
			/// </summary>
			public const string MainPlatform = "idMainMobilePlatform";
			public const string PrivacyPolicy = "idPrivacyPolicy";
			public const string EnableCrashReporting = "idSDCrashReportingEnabled";
			public const string CrashReportsFormKey = "idSDCrashReportingFormKey";
			public const string IncludeLogDataInCrashReports = "idSDCrashReportingIncludeLogData";
			public const string InAppBillingSeed = "INAPPBILLINGSEED";
			public const string SendDeviceInformationOnRequests = "InformationOnRequests";
			public const string GenerateIos = "IOS";
			public const string IsWebGenerator = "IS_WEB_GEN";
			public const string JdkDirectory = "JDK_DIR";
			public const string KeyPassword = "KEY_PASSWORD";
			public const string KeyStoreFile = "KEYSTORE_FILE";
			public const string StorePassword = "KEYSTORE_PASSWORD";
			public const string MacHost = "MAC_HOST";
			public const string MacPassword = "MAC_PASS";
			public const string MacUser = "MAC_USER";
			public const string MainDbms = "MAIN_DBMS";
			public const string MainGenerator = "MAIN_GEN";
			public const string ServicesUrl = "ServicesURL";
			public const string BlackBerrySimulatorDirectory = "SimulatorDirectory";
			/// <summary>
			/// The key text "smart_cache_controller_generation" differs from the C# name. Its
			/// values are the "idEnableSmartCache" and "idDisableSmartCache" texts of
			/// SmartDevicesCacheManagement_Values, not "true" or "false".
			/// </summary>
			public const string SmartDevicesCacheManagement = "smart_cache_controller_generation";
			public const string GenerateWindows8 = "WIN8";
			public const string GenerateWindowsPhone = "WinPhone";
			/// <summary>
			/// The values are dotted version strings. In C#, V_461 and V_500 drop the dots.
			/// </summary>
			public class BlackBerryOsVersion_Values
			{
				public const string V_461 = "4.6.1";
				public const string V_500 = "5.0.0";
			}
			/// <summary>
			/// Short codes whose text does not match the C# names, such as IosDeviceMac being
			/// "ConnMac". Use the constants rather than retyping the codes.
			/// </summary>
			public class ExecutionType_Values
			{
				public const string IosDeviceMac = "ConnMac";
				public const string KnowledgeBaseNavigatorDevice = "KBN";
				public const string SimulatorMac = "SimMac";
			}
			/// <summary>
			/// Four values with no blank entry. Each C# name differs from its "MAPS_" text.
			/// </summary>
			public class AndroidMapsApi_Values
			{
				public const string BaiduMapsApi = "MAPS_BAIDU";
				public const string AutoNaviMapsApi = "MAPS_GAODE";
				public const string GoogleMapsApiV1Deprecated = "MAPS_GOOGLE_V1";
				public const string GoogleMapsApiV2 = "MAPS_GOOGLE_V2";
			}
			public class MainPlatform_Values
			{
				public const string Android = "ANDROID";
				public const string BlackBerry = "BLACKBERRY";
				public const string Ios = "IOS";
				public const string Windows8 = "WIN8";
				public const string WindowsPhone = "WinPhone";
			}
			/// <summary>
			/// An on/off choice is stored as one of these two strings, not as a boolean.
			/// </summary>
			public class SmartDevicesCacheManagement_Values
			{
				public const string Off = "idDisableSmartCache";
				public const string On = "idEnableSmartCache";
			}
			/// <summary>
			/// There is no empty member, so the first member, BaiduMapsApi, is 0 and is the
			/// default.
			/// </summary>
			public enum AndroidMapsApi_Enum
			{
				[EnumerationValue("MAPS_BAIDU")]	BaiduMapsApi,
				[EnumerationValue("MAPS_GAODE")]	AutoNaviMapsApi,
				[EnumerationValue("MAPS_GOOGLE_V1")]	GoogleMapsApiV1Deprecated,
				[EnumerationValue("MAPS_GOOGLE_V2")]	GoogleMapsApiV2
			}
			/// <summary>
			/// Here declaration order matches version order: V_461=0 and V_500=1.
			/// </summary>
			public enum BlackBerryOsVersion_Enum
			{
				[EnumerationValue("4.6.1")]	V_461,
				[EnumerationValue("5.0.0")]	V_500
			}
			/// <summary>
			/// With no empty member, default(ExecutionType_Enum) is IosDeviceMac (0).
			/// </summary>
			public enum ExecutionType_Enum
			{
				[EnumerationValue("ConnMac")]	IosDeviceMac,
				[EnumerationValue("KBN")]	KnowledgeBaseNavigatorDevice,
				[EnumerationValue("SimMac")]	SimulatorMac
			}
			/// <summary>
			/// The numbering runs Android=0, BlackBerry=1, Ios=2, Windows8=3, WindowsPhone=4. The
			/// texts "WIN8" and "WinPhone" do not follow the member names.
			/// </summary>
			public enum MainPlatform_Enum
			{
				[EnumerationValue("ANDROID")]	Android,
				[EnumerationValue("BLACKBERRY")]	BlackBerry,
				[EnumerationValue("IOS")]	Ios,
				[EnumerationValue("WIN8")]	Windows8,
				[EnumerationValue("WinPhone")]	WindowsPhone
			}
			/// <summary>
			/// Off=0 and On=1, so casting to int gives 0 for off and 1 for on.
			/// </summary>
			public enum SmartDevicesCacheManagement_Enum
			{
				[EnumerationValue("idDisableSmartCache")]	Off,
				[EnumerationValue("idEnableSmartCache")]	On
			}
		}
		/// <summary>
		/// Key names for synchronization settings. Description and Name have the same text as
		/// SINGLEIMAGE.Description and SINGLEIMAGE.Name, so a key's text does not show which group
		/// it belongs to.
		/// </summary>
		public class SYNC
		{
			public const string Description = "Description";
			public const string DataReceiveCriteria = "idDataSyncCriteria";
			public const string DataReceiveGranularity = "idDataSyncGranularity";
			public const string EventReplicator = "idEventReplicator";
			/// <summary>
			/// MinimumTimeBetweenReceives has the "id" prefix ("idMinTimeBetweenSync") while
			/// MinimumTimeBetweenSends ("MinTimeBetweenSends") does not. The two keys cannot be
			/// derived from each other.
			/// </summary>
			public const string MinimumTimeBetweenReceives = "idMinTimeBetweenSync";
			public const string IntegratedSecurityLevel = "IntegratedSecurityLevel";
			public const string SecurityClientEncriptionKey = "IntegratedSecurityObjClientEncriptionKey";
			public const string SecurityClientId = "IntegratedSecurityObjClientID";
			public const string SecurityClientSecret = "IntegratedSecurityObjClientSecret";
			public const string PermissionPrefix = "IntegratedSecurityPermissionPrefix";
			/// <summary>
			/// The key for SendChanges is "LocalChangesProcessing", and its values come from
			/// SendChanges_Values.
			/// </summary>
			public const string SendChanges = "LocalChangesProcessing";
			public const string MinimumTimeBetweenSends = "MinTimeBetweenSends";
			public const string Name = "Name";
			public const string Signatures = "Signatures";
			/// <summary>
			/// Never has the same text as SendChanges_Values.Never. Manual differs between the two
			/// lists: here it is "idManual", and in SendChanges_Values it is "UserDefined".
			/// </summary>
			public class DataReceiveCriteria_Values
			{
				public const string AfterElapsedTime = "ElapsedTime";
				public const string Manual = "idManual";
				public const string Never = "Never";
				public const string OnApplicationLaunch = "OnAppLaunch";
			}
			public class DataReceiveGranularity_Values
			{
				public const string ByRow = "idByRow";
				public const string ByTable = "idByTable";
			}
			/// <summary>
			/// The C# names describe what is checked, while the texts name a level. Authorization
			/// is "SecurityHigh" and Authentication is "SecurityLow".
			/// </summary>
			public class IntegratedSecurityLevel_Values
			{
				public const string Authorization = "SecurityHigh";
				public const string Authentication = "SecurityLow";
				public const string None = "SecurityNone";
			}
			public class SendChanges_Values
			{
				public const string Never = "Never";
				public const string Manual = "UserDefined";
				public const string WhenConnected = "WhenConnected";
			}
			/// <summary>
			/// Members follow the order of the _Values class: AfterElapsedTime=0, Manual=1,
			/// Never=2, OnApplicationLaunch=3. The default is therefore AfterElapsedTime.
			/// </summary>
			public enum DataReceiveCriteria_Enum
			{
				[EnumerationValue("ElapsedTime")]	AfterElapsedTime,
				[EnumerationValue("idManual")]	Manual,
				[EnumerationValue("Never")]	Never,
				[EnumerationValue("OnAppLaunch")]	OnApplicationLaunch
			}
			public enum DataReceiveGranularity_Enum
			{
				[EnumerationValue("idByRow")]	ByRow,
				[EnumerationValue("idByTable")]	ByTable
			}
			/// <summary>
			/// Authorization=0, Authentication=1, None=2. So default(IntegratedSecurityLevel_Enum)
			/// is Authorization, not None.
			/// </summary>
			public enum IntegratedSecurityLevel_Enum
			{
				[EnumerationValue("SecurityHigh")]	Authorization,
				[EnumerationValue("SecurityLow")]	Authentication,
				[EnumerationValue("SecurityNone")]	None
			}
			/// <summary>
			/// Manual is 1 in C#, but its attribute text is "UserDefined".
			/// </summary>
			public enum SendChanges_Enum
			{
				[EnumerationValue("Never")]	Never,
				[EnumerationValue("UserDefined")]	Manual,
				[EnumerationValue("WhenConnected")]	WhenConnected
			}
		}
		public partial class TabClassThemeStyle
		{
			/// <summary>
			/// Key names for a tab class's theme style. The CSS-like keys use underscores where CSS
			/// property names use hyphens, so BorderBottomColor is "border_bottom_color". The
			/// values in the _Values classes below keep CSS hyphens, as in "border-box".
			/// MozBoxSizing's key also starts with an underscore: "_moz_box_sizing".
			/// </summary>
			public const string MozBoxSizing = "_moz_box_sizing";
			public const string BackgroundAttachment = "background_attachment";
			public const string BackgroundColor = "background_color";
			public const string BackgroundImage = "background_image";
			public const string BackgroundPosition = "background_position";
			public const string BackgroundRepeat = "background_repeat";
			public const string Blur = "blur";
			public const string BorderBottom = "border_bottom";
			public const string BorderBottomColor = "border_bottom_color";
			/// <summary>
			/// The corner keys drop "Border" from the C# name but keep it in the text.
			/// BottomLeftRadius is "border_bottom_left_radius", and TopLeftRadius and
			/// TopRightRadius below follow the same pattern.
			/// </summary>
			public const string BottomLeftRadius = "border_bottom_left_radius";
			public const string BottomRightRadius = "border_bottom_right_radius";
			public const string BorderColor = "border_color";
			public const string BorderLeft = "border_left";
			public const string BorderLeftColor = "border_left_color";
			public const string BorderRadius = "border_radius";
			public const string BorderRight = "border_right";
			public const string BorderRightColor = "border_right_color";
			public const string BorderStyle = "border_style";
			public const string BorderTop = "border_top";
			public const string BorderTopColor = "border_top_color";
			public const string TopLeftRadius = "border_top_left_radius";
			public const string TopRightRadius = "border_top_right_radius";
			public const string BorderWidth = "border_width";
			public const string Bottom = "bottom";
			public const string BoxShadow = "box_shadow";
			public const string BoxSizing = "box_sizing";
			public const string Boxblur = "boxblur";
			/// <summary>
			/// Color is the box-shadow colour ("boxshadow_color"), the text colour is Forecolor
			/// ("color"), and ShadowColor is "shadow_color". Choose among them by the text rather
			/// than by the C# name.
			/// </summary>
			public const string Color = "boxshadow_color";
			public const string Inset = "boxshadow_inset";
			public const string Spread = "boxspread";
			public const string Clear = "clear";
			public const string Forecolor = "color";
			public const string Cursor = "cursor";
			/// <summary>
			/// The text is camelCase, "customCssProperties", unlike the underscore style of the
			/// CSS-like keys around it.
			/// </summary>
			public const string CustomProperties = "customCssProperties";
			public const string Display = "display";
			public const string Float = "float";
			public const string Font = "font";
			public const string FontFamily = "font_family";
			public const string FontSize = "font_size";
			public const string FontStyle = "font_style";
			public const string FontVariant = "font_variant";
			public const string FontWeight = "font_weight";
			/// <summary>
			/// Horizontal ("h_boxshadow") and HorizontalShadow ("h_shadow") are separate keys. The
			/// same holds for Vertical ("v_boxshadow") and VerticalShadow ("v_shadow").
			/// </summary>
			public const string Horizontal = "h_boxshadow";
			public const string HorizontalShadow = "h_shadow";
			public const string Height = "height";
			public const string ImeMode = "ime_mode";
			public const string Left = "left";
			public const string LetterSpacing = "letter_spacing";
			public const string ListStyleImage = "list_style_image";
			public const string ListStylePosition = "list_style_position";
			public const string ListStyleType = "list_style_type";
			public const string Margin = "margin";
			public const string MarginBottom = "margin_bottom";
			public const string MarginLeft = "margin_left";
			public const string MarginRight = "margin_right";
			public const string MarginTop = "margin_top";
			public const string MaxHeight = "max_height";
			public const string MaxWidth = "max_width";
			public const string MinHeight = "min_height";
			public const string MinWidth = "min_width";
			public const string Overflow = "overflow";
			public const string Padding = "padding";
			public const string PaddingBottom = "padding_bottom";
			public const string PaddingLeft = "padding_left";
			public const string PaddingRight = "padding_right";
			public const string PaddingTop = "padding_top";
			public const string Position = "position";
			/// <summary>
			/// This is a mixed-case key in an otherwise lowercase run. Its case must be kept
			/// exactly as written.
			/// </summary>
			public const string ResponsiveRuleId = "ResponsiveRuleId";
			public const string Right = "right";
			public const string ShadowColor = "shadow_color";
			public const string TextAlign = "text_align";
			public const string TextDecoration = "text_decoration";
			public const string TextIndent = "text_indent";
			public const string TextOverflow = "text_overflow";
			public const string TextShadow = "text_shadow";
			public const string TextTransform = "text_transform";
			/// <summary>
			/// These four keys carry a "ThemeStyle" prefix in their text but not in their C# names.
			/// TabClassThemeStyle.Name is "ThemeStyleName", while SYNC.Name is plain "Name".
			/// </summary>
			public const string CanRename = "ThemeStyleCanRename";
			public const string Description = "ThemeStyleDescription";
			public const string ExternalClass = "ThemeStyleExternalClass";
			public const string Name = "ThemeStyleName";
			public const string Top = "top";
			public const string Vertical = "v_boxshadow";
			public const string VerticalShadow = "v_shadow";
			public const string VerticalAlign = "vertical_align";
			public const string Visibility = "visibility";
			public const string WhiteSpace = "white_space";
			public const string Width = "width";
			public const string WordSpacing = "word_spacing";
			public const string ZIndex = "z_index";
			/// <summary>
			/// This list includes PaddingBox but not Inherit, while BoxSizing_Values has Inherit
			/// but not PaddingBox. The two lists are not interchangeable even though both share
			/// "border-box" and "content-box".
			/// </summary>
			public class MozBoxSizing_Values
			{
				public const string Null = "";
				public const string BorderBox = "border-box";
				public const string ContentBox = "content-box";
				public const string PaddingBox = "padding-box";
			}
			public class BackgroundAttachment_Values
			{
				public const string Null = "";
				public const string Fixed = "fixed";
				public const string Scroll = "scroll";
			}
			public class BackgroundRepeat_Values
			{
				public const string Null = "";
				public const string NoRepeat = "no-repeat";
				public const string Repeat = "repeat";
				public const string RepeatX = "repeat-x";
				public const string RepeatY = "repeat-y";
			}
			public class BorderStyle_Values
			{
				public const string Null = "";
				public const string Dashed = "dashed";
				public const string Dotted = "dotted";
				public const string Double = "double";
				public const string Groove = "groove";
				public const string Inset = "inset";
				public const string None = "none";
				public const string Outset = "outset";
				public const string Ridge = "ridge";
				public const string Solid = "solid";
			}
			public class BoxSizing_Values
			{
				public const string Null = "";
				public const string BorderBox = "border-box";
				public const string ContentBox = "content-box";
				public const string Inherit = "inherit";
			}
			/// <summary>
			/// A two-state flag written as text: either Null or "inset".
			/// </summary>
			public class Inset_Values
			{
				public const string Null = "";
				public const string Inset = "inset";
			}
			public class Clear_Values
			{
				public const string Null = "";
				public const string Both = "both";
				public const string Left = "left";
				public const string None = "none";
				public const string Right = "right";
			}
			/// <summary>
			/// Both "hand" and "pointer" are listed as separate values. Entries such as "n-resize",
			/// "ne-resize" and "nesw-resize" are distinct strings, kept in alphabetical order.
			/// </summary>
			public class Cursor_Values
			{
				public const string Null = "";
				public const string Alias = "alias";
				public const string AllScroll = "all-scroll";
				public const string Auto = "auto";
				public const string Cell = "cell";
				public const string ColResize = "col-resize";
				public const string ContextMenu = "context-menu";
				public const string Copy = "copy";
				public const string Crosshair = "crosshair";
				public const string Default = "default";
				public const string EResize = "e-resize";
				public const string EwResize = "ew-resize";
				public const string Hand = "hand";
				public const string Help = "help";
				public const string Move = "move";
				public const string NeResize = "ne-resize";
				public const string NeswResize = "nesw-resize";
				public const string NoDrop = "no-drop";
				public const string None = "none";
				public const string NotAllowed = "not-allowed";
				public const string NResize = "n-resize";
				public const string NsResize = "ns-resize";
				public const string NwResize = "nw-resize";
				public const string NwseResize = "nwse-resize";
				public const string Pointer = "pointer";
				public const string Progress = "progress";
				public const string RowResize = "row-resize";
				public const string SeResize = "se-resize";
				public const string SResize = "s-resize";
				public const string SwResize = "sw-resize";
				public const string Text = "text";
				public const string VerticalText = "vertical-text";
				public const string Wait = "wait";
				public const string WResize = "w-resize";
			}
			/// <summary>
			/// Besides Null, this list holds seventeen values, eight of them in the "table-*"
			/// family. Both "none" and "inherit" are ordinary values here, distinct from Null.
			/// </summary>
			public class Display_Values
			{
				public const string Null = "";
				public const string Block = "block";
				public const string Inherit = "inherit";
				public const string Inline = "inline";
				public const string InlineBlock = "inline-block";
				public const string InlineTable = "inline-table";
				public const string ListItem = "list-item";
				public const string None = "none";
				public const string RunIn = "run-in";
				public const string Table = "table";
				public const string TableCaption = "table-caption";
				public const string TableCell = "table-cell";
				public const string TableColumn = "table-column";
				public const string TableColumnGroup = "table-column-group";
				public const string TableFooterGroup = "table-footer-group";
				public const string TableHeaderGroup = "table-header-group";
				public const string TableRow = "table-row";
				public const string TableRowGroup = "table-row-group";
			}
			public class Float_Values
			{
				public const string Null = "";
				public const string Left = "left";
				public const string None = "none";
				public const string Right = "right";
			}
			public class FontStyle_Values
			{
				public const string Null = "";
				public const string Italic = "italic";
				public const string Normal = "normal";
				public const string Oblique = "oblique";
			}
			public class FontVariant_Values
			{
				public const string Null = "";
				public const string Normal = "normal";
				public const string SmallCaps = "small-caps";
			}
			/// <summary>
			/// Numeric weights are kept as strings, "100" through "900", under the names V_100 to
			/// V_900, followed by the keyword values. A weight of 700 is stored as "700", which is
			/// different text from "bold".
			/// </summary>
			public class FontWeight_Values
			{
				public const string Null = "";
				public const string V_100 = "100";
				public const string V_200 = "200";
				public const string V_300 = "300";
				public const string V_400 = "400";
				public const string V_500 = "500";
				public const string V_600 = "600";
				public const string V_700 = "700";
				public const string V_800 = "800";
				public const string V_900 = "900";
				public const string Bold = "bold";
				public const string Bolder = "bolder";
				public const string Lighter = "lighter";
				public const string Normal = "normal";
			}
			public class ImeMode_Values
			{
				public const string Null = "";
				public const string Active = "active";
				public const string Auto = "auto";
				public const string Disabled = "disabled";
				public const string Inactive = "inactive";
			}
			public class ListStylePosition_Values
			{
				public const string Null = "";
				public const string Inside = "inside";
				public const string Outside = "outside";
			}
			public class ListStyleType_Values
			{
				public const string Null = "";
				public const string Circle = "circle";
				public const string Decimal = "decimal";
				public const string Disc = "disc";
				public const string LowerAlpha = "lower-alpha";
				public const string LowerRoman = "lower-roman";
				public const string None = "none";
				public const string Square = "square";
				public const string UpperRoman = "upper-roman";
			}
			/// <summary>
			/// The same strings, in the same order, as SectionClassThemeStyle.Overflow_Enum.
			/// </summary>
			public class Overflow_Values
			{
				public const string Null = "";
				public const string Auto = "auto";
				public const string Hidden = "hidden";
				public const string Scroll = "scroll";
				public const string Visible = "visible";
			}
			public class Position_Values
			{
				public const string Null = "";
				public const string Absolute = "absolute";
				public const string Fixed = "fixed";
				public const string Inherit = "inherit";
				public const string Relative = "relative";
				public const string Static = "static";
			}
			public class TextAlign_Values
			{
				public const string Null = "";
				public const string Center = "center";
				public const string Justify = "justify";
				public const string Left = "left";
				public const string Right = "right";
			}
			public class TextDecoration_Values
			{
				public const string Null = "";
				public const string Blink = "blink";
				public const string LineThrough = "line-through";
				public const string None = "none";
				public const string Overline = "overline";
				public const string Underline = "underline";
			}
			public class TextOverflow_Values
			{
				public const string Null = "";
				public const string Clip = "clip";
				public const string Ellipsis = "ellipsis";
			}
			public class TextTransform_Values
			{
				public const string Null = "";
				public const string Capitalize = "capitalize";
				public const string Lowercase = "lowercase";
				public const string None = "none";
				public const string Uppercase = "uppercase";
			}
			public class VerticalAlign_Values
			{
				public const string Null = "";
				public const string Baseline = "baseline";
				public const string Bottom = "bottom";
				public const string Middle = "middle";
				public const string Sub = "sub";
				public const string Super = "super";
				public const string TextBottom = "text-bottom";
				public const string TextTop = "text-top";
				public const string Top = "top";
			}
			public class Visibility_Values
			{
				public const string Null = "";
				public const string Collapse = "collapse";
				public const string Hidden = "hidden";
				public const string Inherit = "inherit";
				public const string Visible = "visible";
			}
			public class WhiteSpace_Values
			{
				public const string Null = "";
				public const string Normal = "normal";
				public const string Nowrap = "nowrap";
				public const string Pre = "pre";
			}
			/// <summary>
			/// Mirrors BackgroundAttachment_Values with Null=0, Fixed=1 and Scroll=2.
			/// </summary>
			public enum BackgroundAttachment_Enum
			{
				[EnumerationValue("")]	Null,
				[EnumerationValue("fixed")]	Fixed,
				[EnumerationValue("scroll")]	Scroll
			}
			public enum BackgroundRepeat_Enum
			{
				[EnumerationValue("")]	Null,
				[EnumerationValue("no-repeat")]	NoRepeat,
				[EnumerationValue("repeat")]	Repeat,
				[EnumerationValue("repeat-x")]	RepeatX,
				[EnumerationValue("repeat-y")]	RepeatY
			}
			/// <summary>
			/// Ten members, ending with Solid=9. None ("none") is a real border style and is
			/// different from Null.
			/// </summary>
			public enum BorderStyle_Enum
			{
				[EnumerationValue("")]	Null,
				[EnumerationValue("dashed")]	Dashed,
				[EnumerationValue("dotted")]	Dotted,
				[EnumerationValue("double")]	Double,
				[EnumerationValue("groove")]	Groove,
				[EnumerationValue("inset")]	Inset,
				[EnumerationValue("none")]	None,
				[EnumerationValue("outset")]	Outset,
				[EnumerationValue("ridge")]	Ridge,
				[EnumerationValue("solid")]	Solid
			}
			/// <summary>
			/// Matches BoxSizing_Values, including Inherit=3. It does not carry
			/// MozBoxSizing_Values' "padding-box".
			/// </summary>
			public enum BoxSizing_Enum
			{
				[EnumerationValue("")]	Null,
				[EnumerationValue("border-box")]	BorderBox,
				[EnumerationValue("content-box")]	ContentBox,
				[EnumerationValue("inherit")]	Inherit
			}
		}
	}
}
