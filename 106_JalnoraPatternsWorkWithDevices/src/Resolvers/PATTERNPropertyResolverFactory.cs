/*
 * Builds, in one constructor, the per-property resolver tables that the inherited
 * ResolverFactoryBase holds for this pattern. Each property name is used as a key in up to six
 * inherited collections: a basic resolver, and optional custom resolvers for visibility, default
 * value, validity and applicability, plus an after-set handler. One context resolver is also
 * assigned at the very end. Many custom entries do not create their own object; they read back one
 * added earlier under another key in the same collection, so a single instance decides for a whole
 * group of properties. Those read-backs only work if the source key was added first, which fixes
 * the relative order of several lines.
 */
using CaldaTro.Common.Resolvers;
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers.Handlers;

namespace Jalnora.Patterns.WorkWithDevices.Resolvers
{
	/// <summary>
	/// Sealed and without members of its own: all it contributes is what its constructor loads into
	/// the collections inherited from ResolverFactoryBase.
	/// </summary>
	public sealed class PATTERNPropertyResolverFactory : ResolverFactoryBase
	{
		/// <summary>
		/// Registration runs once per factory instance, so each new factory creates its own
		/// resolver objects; the sharing described below happens only between keys of the same
		/// factory.
		/// </summary>
		public PATTERNPropertyResolverFactory()
		{
			#region Resolvers

            // Keys that appear only in m_BasicResolvers get no custom visibility, default,
            // validity or applicability entry from this constructor.
            m_BasicResolvers.Add("IsMain", new PATTERNIsMainResolver());

            m_BasicResolvers.Add("Signatures", new PATTERNSignaturesResolver());
			// This IsSDPanelVisibleResolver instance is the one object behind the visibility of
			// twelve keys: IsPrompt, IsUserPrompt, PMPTAssocTable, caption, share and the seven UI
			// preference keys further down. Replacing this line changes all of them, and because
			// the later lines read it back through m_CustomVisibleResolver["IsPrompt"], it must be
			// added before any of them.
			m_CustomVisibleResolver.Add("IsPrompt", new IsSDPanelVisibleResolver());
			m_BasicResolvers.Add("IsPrompt", new PATTERNIsPromptResolver());
			m_BasicResolvers.Add("IsUserPrompt", new PATTERNIsUserPromptResolver());
			// Reads back the instance added for IsPrompt instead of creating a new one, so this
			// lookup depends on the IsPrompt visibility entry already existing.
			m_CustomVisibleResolver.Add("IsUserPrompt", m_CustomVisibleResolver["IsPrompt"]);
			m_BasicResolvers.Add("PMPTAssocTable", new PATTERNPMPTAssocTableResolver());
			m_CustomVisibleResolver.Add("PMPTAssocTable", m_CustomVisibleResolver["IsPrompt"]);
			m_CustomVisibleResolver.Add("caption", m_CustomVisibleResolver["IsPrompt"]);
			// caption combines the shared IsPrompt visibility rule with a default resolver of its
			// own, unlike the other keys in that group.
			m_CustomDefaultResolver.Add("caption", new SDPanelCaptionDefaultResolver());
			m_BasicResolvers.Add("caption", new PATTERNcaptionResolver());
			m_CustomVisibleResolver.Add("share", m_CustomVisibleResolver["IsPrompt"]);
			m_BasicResolvers.Add("share", new PATTERNshareResolver());
			m_BasicResolvers.Add("idConnectivitySupport", new PATTERNidConnectivitySupportResolver());
			// idConnectivitySupport gets a default resolver but no visibility or validity entry.
			m_CustomDefaultResolver.Add("idConnectivitySupport", new ConnectivitySupportDefaultResolver());
			m_BasicResolvers.Add("IDE_ConnectionString", new PATTERNIDE_ConnectionStringResolver());
			// IDE_ConnectionString fills three roles: the basic resolver above, this default, and
			// an IsDebugVisibleResolver on the next line that is created for this key alone and
			// not reused elsewhere.
			m_CustomDefaultResolver.Add("IDE_ConnectionString", new RemoteUIConnectionStringResolver());
			m_CustomVisibleResolver.Add("IDE_ConnectionString",new IsDebugVisibleResolver());
			m_BasicResolvers.Add("AppTitle", new PATTERNAppTitleResolver());
			m_BasicResolvers.Add("DefaultLayoutOrientation", new PATTERNDefaultLayoutOrientationResolver());
            m_BasicResolvers.Add("AppEnableAds", new PATTERNAppEnableAdsResolver());
			m_BasicResolvers.Add("FbAppId", new PATTERNFbAppIdResolver());
			m_BasicResolvers.Add("FbAppSF", new PATTERNFbAppSFResolver());
			m_BasicResolvers.Add("TwitterAppKey", new PATTERNTwitterAppKeyResolver());
			m_BasicResolvers.Add("TwitterAppSecret", new PATTERNTwitterAppSecretResolver());
			m_BasicResolvers.Add("idBingMapsKey", new PATTERNidBingMapsKeyResolver());
			m_BasicResolvers.Add("EnableNotifications", new PATTERNEnableNotificationsResolver());
			m_BasicResolvers.Add("EnableAnalytics", new PATTERNEnableAnalyticsResolver());
			m_BasicResolvers.Add("GoogleAnalyticsTrackerId", new PATTERNGoogleAnalyticsTrackerIdResolver());
			m_BasicResolvers.Add("GoogleAnalyticsDispatchPeriod", new PATTERNGoogleAnalyticsDispatchPeriodResolver());
			
			//Android Resolvers

			m_BasicResolvers.Add("EnableLogging", new PATTERNEnableLoggingResolver());
			m_BasicResolvers.Add("Synchronizer", new PATTERNSynchronizerResolver());
			m_BasicResolvers.Add("idAPPAndroidVersionCode", new PATTERNidAPPAndroidVersionCodeResolver());
			// The VersionCodeValidResolver created here is later read back as the validity rule
			// for idAPPVersionCode, idiosAPPVersionCode, idWindows8APPVersionCode and
			// idWinPhoneAPPVersionCode, so five version-code keys share one check; the matching
			// version-name keys get no validity entry.
			m_CustomValidResolver.Add("idAPPAndroidVersionCode", new VersionCodeValidResolver());
			m_BasicResolvers.Add("idAPPAndroidVersionName", new PATTERNidAPPAndroidVersionNameResolver());
			m_BasicResolvers.Add("AndroidVersionUri", new PATTERNAndroidVersionUriResolver());
			m_BasicResolvers.Add("AndroidPackageName", new PATTERNAndroidPackageNameResolver());
			// Both the default and the validity resolvers for AndroidPackageName are read back for
			// BlackBerryPackageName, so these two lines must stay above that block.
			m_CustomDefaultResolver.Add("AndroidPackageName", new AndroidPackageNameDefaultResolver());
			m_CustomValidResolver.Add("AndroidPackageName", new AndroidPackageNameValidResolver());
			m_BasicResolvers.Add("AndroidAppIcon", new PATTERNAndroidAppIconResolver());
			m_BasicResolvers.Add("AndroidAppWelcomeImage", new PATTERNAndroidAppWelcomeImageResolver());
			m_BasicResolvers.Add("AndroidAppWelcomeImageLandscape", new PATTERNAndroidAppWelcomeImageLandscapeResolver());
			m_BasicResolvers.Add("AdMobPublisherId", new PATTERNAdMobPublisherIdResolver());
			m_BasicResolvers.Add("AndroidBaseStyle", new PATTERNAndroidBaseStyleResolver());
			m_BasicResolvers.Add("AndroidYoutubeAPIKey", new PATTERNAndroidYoutubeAPIKeyResolver());

			//BlackBerry Resolvers

			m_BasicResolvers.Add("EnableTestMode", new PATTERNEnableTestModeResolver());
			m_BasicResolvers.Add("idAPPVersionCode", new PATTERNidAPPVersionCodeResolver());
			// Reuses the Android version-code validator added above; without that earlier entry
			// the indexer lookup fails.
			m_CustomValidResolver.Add("idAPPVersionCode", m_CustomValidResolver["idAPPAndroidVersionCode"]);
			m_BasicResolvers.Add("idAPPVersionName", new PATTERNidAPPVersionNameResolver());
			m_BasicResolvers.Add("BlackBerryVersionUri", new PATTERNBlackBerryVersionUriResolver());
			m_BasicResolvers.Add("BlackBerryPackageName", new PATTERNBlackBerryPackageNameResolver());
			// BlackBerryPackageName takes the same default and validity objects as
			// AndroidPackageName, so a change to either shared resolver affects both package
			// names.
			m_CustomDefaultResolver.Add("BlackBerryPackageName", m_CustomDefaultResolver["AndroidPackageName"]);
			m_CustomValidResolver.Add("BlackBerryPackageName", m_CustomValidResolver["AndroidPackageName"]);
			m_BasicResolvers.Add("BlackBerryAppIcon", new PATTERNBlackBerryAppIconResolver());
			m_BasicResolvers.Add("BlackBerryAppWelcomeImage", new PATTERNBlackBerryAppWelcomeImageResolver());
			
			//iOS Resolvers

			m_BasicResolvers.Add("idiosAPPVersionCode", new PATTERNidiosAPPVersionCodeResolver());
			// Third key sharing the Android version-code validator.
			m_CustomValidResolver.Add("idiosAPPVersionCode", m_CustomValidResolver["idAPPAndroidVersionCode"]);
			m_BasicResolvers.Add("idiosAPPVersionName", new PATTERNidiosAPPVersionNameResolver());
			m_BasicResolvers.Add("iOSVersionUri", new PATTERNiOSVersionUriResolver());
			m_BasicResolvers.Add("iOSBundleIdentifier", new PATTERNiOSBundleIdentifierResolver());
			// iOSBundleIdentifier gets its own validity and default resolvers; their order
			// relative to each other does not matter because they go into different collections.
			m_CustomValidResolver.Add("iOSBundleIdentifier", new BundleIdentifierValidResolver());
			m_CustomDefaultResolver.Add("iOSBundleIdentifier", new BundleIdentifierDefaultResolver());
			// The validity entry precedes the basic one here; order across collections has no
			// effect, only the read-backs need an earlier entry in the same collection.
			m_CustomValidResolver.Add("iOSDevelopmentTeam", new DevelopmentTeamIdValidResolver());
			m_BasicResolvers.Add("iOSDevelopmentTeam", new PATTERNiOSDevelopmentTeamResolver());
			m_BasicResolvers.Add("iosDevices", new PATTERNiosDevicesResolver());
			m_BasicResolvers.Add("iOSAppIcon", new PATTERNiOSAppIconResolver());
			m_BasicResolvers.Add("iOSLaunchImage", new PATTERNiOSLaunchImageResolver());
			//iOS Images and Storyboards
			m_BasicResolvers.Add("iOSBackImage", new PATTERNiOSBackImageResolver());
			m_BasicResolvers.Add("AppIcon", new PATTERNAppIconResolver());
			// The NotShownWhenDefaultVisibleResolver created here becomes the visibility rule for
			// 21 keys: AppIcon, its nine sized variants, the seven AppWelcomeImage variants and
			// the four background image keys. Each of those lines reads it back by the AppIcon
			// key, so this Add must stay first in the group.
			m_CustomVisibleResolver.Add("AppIcon", new NotShownWhenDefaultVisibleResolver());
			m_BasicResolvers.Add("AppIcon_IPhone4", new PATTERNAppIcon_IPhone4Resolver());
			// Shares the AppIcon visibility object; every image key from here down to
			// AppBackgroundImage_portrait_2x repeats this pattern.
			m_CustomVisibleResolver.Add("AppIcon_IPhone4", m_CustomVisibleResolver["AppIcon"]);
			m_BasicResolvers.Add("AppIcon_IPad", new PATTERNAppIcon_IPadResolver());
			m_CustomVisibleResolver.Add("AppIcon_IPad", m_CustomVisibleResolver["AppIcon"]);
			m_BasicResolvers.Add("AppIcon_IPad3", new PATTERNAppIcon_IPad3Resolver());
			m_CustomVisibleResolver.Add("AppIcon_IPad3", m_CustomVisibleResolver["AppIcon"]);
			m_BasicResolvers.Add("AppIcon_ITunes", new PATTERNAppIcon_ITunesResolver());
			m_CustomVisibleResolver.Add("AppIcon_ITunes", m_CustomVisibleResolver["AppIcon"]);
			m_BasicResolvers.Add("AppIcon_ITunes_2x", new PATTERNAppIcon_ITunes_2xResolver());
			m_CustomVisibleResolver.Add("AppIcon_ITunes_2x", m_CustomVisibleResolver["AppIcon"]);
			m_BasicResolvers.Add("AppIcon_SearchResults", new PATTERNAppIcon_SearchResultsResolver());
			m_CustomVisibleResolver.Add("AppIcon_SearchResults", m_CustomVisibleResolver["AppIcon"]);
			m_BasicResolvers.Add("AppIcon_SearchResults_2x", new PATTERNAppIcon_SearchResults_2xResolver());
			m_CustomVisibleResolver.Add("AppIcon_SearchResults_2x", m_CustomVisibleResolver["AppIcon"]);
			m_BasicResolvers.Add("AppIcon_Settings", new PATTERNAppIcon_SettingsResolver());
			m_CustomVisibleResolver.Add("AppIcon_Settings", m_CustomVisibleResolver["AppIcon"]);
			m_BasicResolvers.Add("AppIcon_Settings_2x", new PATTERNAppIcon_Settings_2xResolver());
			m_CustomVisibleResolver.Add("AppIcon_Settings_2x", m_CustomVisibleResolver["AppIcon"]);
			m_BasicResolvers.Add("AppWelcomeImage", new PATTERNAppWelcomeImageResolver());
			// Welcome images also read back the visibility object stored under AppIcon, not a
			// separate one.
			m_CustomVisibleResolver.Add("AppWelcomeImage", m_CustomVisibleResolver["AppIcon"]);
			m_BasicResolvers.Add("AppWelcomeImageIphone4", new PATTERNAppWelcomeImageIphone4Resolver());
			m_CustomVisibleResolver.Add("AppWelcomeImageIphone4", m_CustomVisibleResolver["AppIcon"]);
			m_BasicResolvers.Add("AppWelcomeImageIphone5", new PATTERNAppWelcomeImageIphone5Resolver());
			m_CustomVisibleResolver.Add("AppWelcomeImageIphone5", m_CustomVisibleResolver["AppIcon"]);
			m_BasicResolvers.Add("AppWelcomeImage_IPad_Landscape", new PATTERNAppWelcomeImage_IPad_LandscapeResolver());
			m_CustomVisibleResolver.Add("AppWelcomeImage_IPad_Landscape", m_CustomVisibleResolver["AppIcon"]);
			m_BasicResolvers.Add("AppWelcomeImage_IPad3_Landscape", new PATTERNAppWelcomeImage_IPad3_LandscapeResolver());
			m_CustomVisibleResolver.Add("AppWelcomeImage_IPad3_Landscape", m_CustomVisibleResolver["AppIcon"]);
			m_BasicResolvers.Add("AppWelcomeImage_IPad_Portrait", new PATTERNAppWelcomeImage_IPad_PortraitResolver());
			m_CustomVisibleResolver.Add("AppWelcomeImage_IPad_Portrait", m_CustomVisibleResolver["AppIcon"]);
			m_BasicResolvers.Add("AppWelcomeImage_IPad3_Portrait", new PATTERNAppWelcomeImage_IPad3_PortraitResolver());
			m_CustomVisibleResolver.Add("AppWelcomeImage_IPad3_Portrait", m_CustomVisibleResolver["AppIcon"]);
			m_BasicResolvers.Add("AppBackgroundImage", new PATTERNAppBackgroundImageResolver());
			// The four background image keys complete the group sharing the AppIcon visibility
			// object.
			m_CustomVisibleResolver.Add("AppBackgroundImage", m_CustomVisibleResolver["AppIcon"]);
			m_BasicResolvers.Add("idBACKIMAGE_2x", new PATTERNidBACKIMAGE_2xResolver());
			m_CustomVisibleResolver.Add("idBACKIMAGE_2x", m_CustomVisibleResolver["AppIcon"]);
			m_BasicResolvers.Add("AppBackgroundImage_portrait", new PATTERNAppBackgroundImage_portraitResolver());
			m_CustomVisibleResolver.Add("AppBackgroundImage_portrait", m_CustomVisibleResolver["AppIcon"]);
			m_BasicResolvers.Add("AppBackgroundImage_portrait_2x", new PATTERNAppBackgroundImage_portrait_2xResolver());
			m_CustomVisibleResolver.Add("AppBackgroundImage_portrait_2x", m_CustomVisibleResolver["AppIcon"]);
			
			//iOS Permissions
			
			m_BasicResolvers.Add("iOSAppQueriesSchemes", new PATTERNiOSAppQueriesSchemesResolver());
			// The iOS permission keys here and the App Transport Security keys below are
			// basic-only: no custom visibility, default, validity or applicability entries are
			// added for them.
			m_BasicResolvers.Add("iOSAppleMusicUsageDescription", new PATTERNiOSAppleMusicUsageDescriptionResolver());
			m_BasicResolvers.Add("iOSBluetoothPeripheralUsageDescription", new PATTERNiOSBluetoothPeripheralUsageDescriptionResolver());
			m_BasicResolvers.Add("iOSCalendarsUsageDescription", new PATTERNiOSCalendarsUsageDescriptionResolver());
			m_BasicResolvers.Add("iOSCameraUsageDescription", new PATTERNiOSCameraUsageDescriptionResolver());
			m_BasicResolvers.Add("iOSContactsUsageDescription", new PATTERNiOSContactsUsageDescriptionResolver());
			m_BasicResolvers.Add("iOSHealthShareUsageDescription", new PATTERNiOSHealthShareUsageDescriptionResolver());
			m_BasicResolvers.Add("iOSHealthUpdateUsageDescription", new PATTERNiOSHealthUpdateUsageDescriptionResolver());
			m_BasicResolvers.Add("iOSHomeKitUsageDescription", new PATTERNiOSHomeKitUsageDescriptionResolver());
			m_BasicResolvers.Add("iOSLocationAlwaysUsage", new PATTERNiOSLocationAlwaysUsageResolver());
			m_BasicResolvers.Add("iOSLocationWhenInUseUsage", new PATTERNiOSLocationWhenInUseUsageResolver());
			m_BasicResolvers.Add("iOSMicrophoneUsageDescription", new PATTERNiOSMicrophoneUsageDescriptionResolver());
			m_BasicResolvers.Add("iOSMotionUsageDescription", new PATTERNiOSMotionUsageDescriptionResolver());
			m_BasicResolvers.Add("iOSPhotoLibraryUsageDescription", new PATTERNiOSPhotoLibraryUsageDescriptionResolver());
			m_BasicResolvers.Add("iOSRemindersUsageDescription", new PATTERNiOSRemindersUsageDescriptionResolver());
			m_BasicResolvers.Add("iOSSiriUsageDescription", new PATTERNiOSSiriUsageDescriptionResolver());
			m_BasicResolvers.Add("iOSSpeechRecognitionUsageDescription", new PATTERNiOSSpeechRecognitionUsageDescriptionResolver());
			
			//App Transport Security
			m_BasicResolvers.Add("ATSAllowsArbitraryLoads", new PATTERNATSAllowsArbitraryLoadsResolver());
			m_BasicResolvers.Add("ATSAllowsArbitraryLoadsInMedia", new PATTERNATSAllowsArbitraryLoadsInMediaResolver());
			m_BasicResolvers.Add("ATSAllowsArbitraryLoadsInWebContent", new PATTERNATSAllowsArbitraryLoadsInWebContentResolver());
			m_BasicResolvers.Add("ATSAllowsLocalNetworking", new PATTERNATSAllowsLocalNetworkingResolver());
			m_BasicResolvers.Add("ATSExceptionDomains", new PATTERNATSExceptionDomainsResolver());
			
			//Windows 8 Resolvers
			m_BasicResolvers.Add("idWindows8APPVersionCode", new PATTERNidWindows8APPVersionCodeResolver());
			// Fourth key sharing the Android version-code validator.
			m_CustomValidResolver.Add("idWindows8APPVersionCode", m_CustomValidResolver["idAPPAndroidVersionCode"]);
			m_BasicResolvers.Add("idWindows8DisplayName", new PATTERNidWindows8DisplayNameResolver());
			// idWindows8DisplayName is the only Windows 8 key given a custom default in this
			// constructor.
			m_CustomDefaultResolver.Add("idWindows8DisplayName", new Win8DisplayNameDefaultResolver());
			m_BasicResolvers.Add("idWin8StoreLogo", new PATTERNidWin8StoreLogoResolver());
			m_BasicResolvers.Add("Win8BaseStyle", new PATTERNWin8BaseStyleResolver());
			m_BasicResolvers.Add("searchResult", new PATTERNsearchResultResolver());
			m_BasicResolvers.Add("settingsCharm", new PATTERNsettingsCharmResolver());
			m_BasicResolvers.Add("tileObject", new PATTERNtileObjectResolver());
			m_BasicResolvers.Add("idWin8Logo", new PATTERNidWin8LogoResolver());
			m_BasicResolvers.Add("idWin8WideLogo", new PATTERNidWin8WideLogoResolver());
			m_BasicResolvers.Add("idWin8SmallTile", new PATTERNidWin8SmallTileResolver());
			m_BasicResolvers.Add("idWin8LargeTile", new PATTERNidWin8LargeTileResolver());
			m_BasicResolvers.Add("idWin8SmallLogo", new PATTERNidWin8SmallLogoResolver());
			m_BasicResolvers.Add("idWin8Splash", new PATTERNidWin8SplashResolver());
			m_BasicResolvers.Add("idWin8SplashBackground", new PATTERNidWin8SplashBackgroundResolver());
			m_BasicResolvers.Add("Win8ExtendedSplash", new PATTERNWin8ExtendedSplashResolver());
			m_BasicResolvers.Add("Win8AdApplicationId", new PATTERNWin8AdApplicationIdResolver());
			m_BasicResolvers.Add("Win8AdUnitId", new PATTERNWin8AdUnitIdResolver());
			
			//WinPhone Resolvers
			m_BasicResolvers.Add("idWinPhoneAPPVersionCode", new PATTERNidWinPhoneAPPVersionCodeResolver());
			// Fifth and last key sharing the Android version-code validator.
			m_CustomValidResolver.Add("idWinPhoneAPPVersionCode", m_CustomValidResolver["idAPPAndroidVersionCode"]);
			m_BasicResolvers.Add("idWinPhoneStoreLogo", new PATTERNidWinPhoneStoreLogoResolver());
			m_BasicResolvers.Add("WinPhoneBaseStyle", new PATTERNWinPhoneBaseStyleResolver());
			m_BasicResolvers.Add("WinPhoneCortana", new PATTERNWinPhoneCortanaResolver());
			m_BasicResolvers.Add("idWinPhoneSquare150", new PATTERNidWinPhoneSquare150Resolver());
			m_BasicResolvers.Add("ShowTitleSquare150", new PATTERNShowTitleSquare150Resolver());
			m_BasicResolvers.Add("idWinPhoneWide", new PATTERNidWinPhoneWideResolver());
			m_BasicResolvers.Add("ShowTitleWide310", new PATTERNShowTitleWide310Resolver());
			m_BasicResolvers.Add("idWinPhoneSquare71", new PATTERNidWinPhoneSquare71Resolver());
			m_BasicResolvers.Add("idWinPhoneSquare44", new PATTERNidWinPhoneSquare44Resolver());
			m_BasicResolvers.Add("idWinPhondeBadgeLogo", new PATTERNidWinPhondeBadgeLogoResolver());
			m_BasicResolvers.Add("idWinPhoneSplash", new PATTERNidWinPhoneSplashResolver());
			m_BasicResolvers.Add("idWinPhoneSplashBackground", new PATTERNidWinPhoneSplashBackgroundResolver());
			m_BasicResolvers.Add("WinPhoneAdApplicationId", new PATTERNWinPhoneAdApplicationIdResolver());
			m_BasicResolvers.Add("WinPhoneAdUnitId", new PATTERNWinPhoneAdUnitIdResolver());
			
			//Notifications
			m_BasicResolvers.Add("notificationRegistrationHandler", new PATTERNnotificationRegistrationHandlerResolver());
			// notificationRegistrationHandler gets both a default and a validity resolver; among
			// the other notification keys only iOScertificate has any custom entry.
			m_CustomDefaultResolver.Add("notificationRegistrationHandler", new SDNotificationRegistrationHandlerDefaultResolver());
			m_CustomValidResolver.Add("notificationRegistrationHandler", new SDNotificationRegistrationHandlerValidResolver());
			m_BasicResolvers.Add("iOScertificate", new PATTERNiOScertificateResolver());
			// Registers SaveFileInKbAfterSetHandler as the after-set handler for iOScertificate;
			// it is one of four keys with such a handler here, the others being the
			// integrated-security client ID, client secret and encryption key.
			m_AfterSetHandlersResolver.Add("iOScertificate", new SaveFileInKbAfterSetHandler());
			m_BasicResolvers.Add("iOScertificatePassword", new PATTERNiOScertificatePasswordResolver());
			m_BasicResolvers.Add("iOSuseSandboxServer", new PATTERNiOSuseSandboxServerResolver());
			m_BasicResolvers.Add("iOSSilentNotifAllowed", new PATTERNiOSSilentNotifAllowedResolver());
			m_BasicResolvers.Add("iOSNotificationsRegistrationMode", new PATTERNiOSNotificationsRegistrationModeResolver());
			m_BasicResolvers.Add("androidSenderId", new PATTERNandroidSenderIdResolver());
			m_BasicResolvers.Add("androidSenderAPIKey", new PATTERNandroidSenderAPIKeyResolver());
			m_BasicResolvers.Add("WNSPackageSecurityIdentifier", new PATTERNWNSPackageSecurityIdentifierResolver());
			m_BasicResolvers.Add("WNSClientSecret", new PATTERNWNSClientSecretResolver());


			//Logging
			m_BasicResolvers.Add("LoggingMaxSize", new PATTERNLoggingMaxSizeResolver());
			m_BasicResolvers.Add("LogLevelDefault", new PATTERNLogLevelDefaultResolver());
			m_BasicResolvers.Add("LogLevelOfflineSync", new PATTERNLogLevelOfflineSyncResolver());
			// The LogLevelDefaultResolver added for LogLevelOfflineSync is read back as the
			// default for LogLevelHttpConnections and LogLevelOfflineDataBaseAccess; the
			// LogLevelDefault key itself gets no custom default here.
			m_CustomDefaultResolver.Add("LogLevelOfflineSync", new LogLevelDefaultResolver());
			m_BasicResolvers.Add("LogLevelHttpConnections", new PATTERNLogLevelHttpConnectionsResolver());
			// Reads back the LogLevelOfflineSync default, so that entry must already exist.
			m_CustomDefaultResolver.Add("LogLevelHttpConnections", m_CustomDefaultResolver["LogLevelOfflineSync"]);
			m_BasicResolvers.Add("LogLevelOfflineDataBaseAccess", new PATTERNLogLevelOfflineDataBaseAccessResolver());
			m_CustomDefaultResolver.Add("LogLevelOfflineDataBaseAccess", m_CustomDefaultResolver["LogLevelOfflineSync"]);
			m_BasicResolvers.Add("GenerateObject", new PATTERNGenerateObjectResolver());
			
			//User defined variables for ObjCGeneration
			m_CustomDefaultResolver.Add("SPC_WARNINGS_DISABLED", new DisabledWarningsDefaultResolver());
			m_BasicResolvers.Add("SPC_WARNINGS_DISABLED", new PATTERNSPC_WARNINGS_DISABLEDResolver());
			
			//UI Preferences
			m_CustomVisibleResolver.Add("showApplicationBars", m_CustomVisibleResolver["IsPrompt"]);
			m_BasicResolvers.Add("showApplicationBars", new PATTERNshowApplicationBarsResolver());
			m_BasicResolvers.Add("applicationBarsClass", new PATTERNapplicationBarsClassResolver());
			// applicationBarsClass is the only UI preference key with a custom default as well as
			// the shared visibility rule.
			m_CustomDefaultResolver.Add("applicationBarsClass", new ApplicationBarsClassDefaultResolver());
			m_CustomVisibleResolver.Add("applicationBarsClass", m_CustomVisibleResolver["IsPrompt"]);
			m_CustomVisibleResolver.Add("showAds", m_CustomVisibleResolver["IsPrompt"]);
			m_BasicResolvers.Add("showAds", new PATTERNshowAdsResolver());
			m_BasicResolvers.Add("adsPosition", new PATTERNadsPositionResolver());
			m_CustomVisibleResolver.Add("adsPosition", m_CustomVisibleResolver["IsPrompt"]);
			m_CustomVisibleResolver.Add("dataSelector", m_CustomVisibleResolver["IsPrompt"]);
			m_BasicResolvers.Add("dataSelector", new PATTERNdataSelectorResolver());
			m_CustomVisibleResolver.Add("dataSelectorParameters", m_CustomVisibleResolver["IsPrompt"]);
			m_BasicResolvers.Add("dataSelectorParameters", new PATTERNdataSelectorParametersResolver());
			m_CustomVisibleResolver.Add("autoRefreshTime", m_CustomVisibleResolver["IsPrompt"]);
			m_BasicResolvers.Add("autoRefreshTime", new PATTERNautoRefreshTimeResolver());
			m_BasicResolvers.Add("CacheEnabled", new PATTERNCacheEnabledResolver());
			m_BasicResolvers.Add("CacheCheckForNewData", new PATTERNCacheCheckForNewDataResolver());
			m_BasicResolvers.Add("CacheCheckForNewDataLapse", new PATTERNCacheCheckForNewDataLapseResolver());
			
			//IntegratedSecurityContainer
			m_CustomDefaultResolver.Add("EnableIntegratedSecurity", new SDEnableIntegratedSecurityDefaultResolver());
			m_BasicResolvers.Add("EnableIntegratedSecurity", new PATTERNEnableIntegratedSecurityResolver());
			
			// IntegratedSecurityLevel is one of the few keys with four entries: visibility,
			// validity, default and basic resolvers, each with its own object.
			m_CustomVisibleResolver.Add("IntegratedSecurityLevel", new IntegratedSecurityVisibleResolver());
			m_CustomValidResolver.Add("IntegratedSecurityLevel", new SDIntegratedSecurityLevelValidResolver());
			m_CustomDefaultResolver.Add("IntegratedSecurityLevel", new SDIntegratedSecurityLevelDefaultResolver());
			m_BasicResolvers.Add("IntegratedSecurityLevel", new PATTERNIntegratedSecurityLevelResolver());
			
			// m_CustomApplicableResolver is used only for integrated-security keys in this
			// constructor, starting here with IntegratedSecurityShowLogoutButton.
			m_CustomApplicableResolver.Add("IntegratedSecurityShowLogoutButton", new ShowLogoutButtonApplyResolver());
			m_BasicResolvers.Add("IntegratedSecurityShowLogoutButton", new PATTERNIntegratedSecurityShowLogoutButtonResolver());
			
			m_CustomDefaultResolver.Add("IntegratedSecurityPermissionPrefix", new IntegratedSecuritySDPermissionPrefixDefaultResolver());
			// The permission prefix key pairs an applicability rule with a default resolver, but
			// gets no validity entry.
			m_CustomApplicableResolver.Add("IntegratedSecurityPermissionPrefix", new IntegratedSecurityPermissionPrefixApplyResolver());
			m_BasicResolvers.Add("IntegratedSecurityPermissionPrefix", new PATTERNIntegratedSecurityPermissionPrefixResolver());
			
			m_CustomApplicableResolver.Add("IntegratedSecurityAnonymous", new IntegratedSecurityAnonymousApplyResolver());
			m_BasicResolvers.Add("IntegratedSecurityAnonymous", new PATTERNIntegratedSecurityAnonymousResolver());
			
			m_BasicResolvers.Add("IntegratedSecurityObjClientID", new PATTERNIntegratedSecurityObjClientIDResolver());
			// The IntegratedSecurityApplicationClientApplyResolver created for the client ID is
			// read back below for the client secret, so both keys share one applicability rule.
			m_CustomApplicableResolver.Add("IntegratedSecurityObjClientID", new IntegratedSecurityApplicationClientApplyResolver());
			m_CustomDefaultResolver.Add("IntegratedSecurityObjClientID", new IntegratedSecurityClientIdDefaultResolver());
			m_CustomValidResolver.Add("IntegratedSecurityObjClientID", new IntegratedSecurityClientIdValidResolver());
			// The client ID is given all five entries: basic, applicability, default, validity and
			// an after-set handler.
			m_AfterSetHandlersResolver.Add("IntegratedSecurityObjClientID", new IntegratedSecurityClientIdAfterSetHandler());
			
			m_BasicResolvers.Add("IntegratedSecurityObjClientSecret", new PATTERNIntegratedSecurityObjClientSecretResolver());
			// Depends on the client ID applicability entry added above; reordering these blocks
			// would break this lookup.
			m_CustomApplicableResolver.Add("IntegratedSecurityObjClientSecret", m_CustomApplicableResolver["IntegratedSecurityObjClientID"]);
			m_CustomDefaultResolver.Add("IntegratedSecurityObjClientSecret", new IntegratedSecurityClientSecretDefaultResolver());
			m_CustomValidResolver.Add("IntegratedSecurityObjClientSecret", new IntegratedSecurityClientSecretValidResolver());
			// The client secret mirrors the client ID, each with its own default, validity and
			// after-set objects; only the applicability rule is shared.
			m_AfterSetHandlersResolver.Add("IntegratedSecurityObjClientSecret", new IntegratedSecurityClientSecretAfterSetHandler());
			
			// The encryption key has a default and an after-set handler but no applicability or
			// validity entry, unlike the client ID and secret.
			m_CustomDefaultResolver.Add("IntegratedSecurityObjClientEncriptionKey", new IntegratedSecurityClientEncryptionKeyDefaultResolver());
			m_AfterSetHandlersResolver.Add("IntegratedSecurityObjClientEncriptionKey", new IntegratedSecurityClientEncryptionKeyAfterSetHandler());
			m_BasicResolvers.Add("IntegratedSecurityObjClientEncriptionKey", new PATTERNIntegratedSecurityObjClientEncriptionKeyResolver());
			
			//ObjectContainer
			m_CustomDefaultResolver.Add("STD_FUNC_OBJECT", new StandardFunctionsForObjectsDefaultResolver());
			// STD_FUNC_OBJECT gets its own default and validity resolvers alongside the basic one.
			m_CustomValidResolver.Add("STD_FUNC_OBJECT", new StandardFunctionsForObjectsValidResolver());
			m_BasicResolvers.Add("STD_FUNC_OBJECT", new PATTERNSTD_FUNC_OBJECTResolver());
			// m_ContextResolver holds a single resolver rather than a per-key table; it is
			// assigned after all keyed entries, using the plain ContextResolverBase.
			m_ContextResolver = new ContextResolverBase();
			#endregion

		}
	}
}
