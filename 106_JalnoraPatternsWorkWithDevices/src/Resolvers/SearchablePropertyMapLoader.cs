/*
 * Returns a new table that turns each searchable property's search name into its internal property
 * name. Each key is a display name from SearchablePropertiesLoader, lower-cased with spaces
 * replaced by underscores. For example, "Ads Position" becomes "ads_position", which maps to
 * "adsPosition". Both tables list the same 39 properties in the same order.
 */
using System.Collections.Generic;

namespace Jalnora.Patterns.WorkWithDevices.Resolvers
{
    public class SearchablePropertyMapLoader
    {
        /// <summary>
        /// The collection initializer calls Add for each pair, so a repeated key would throw
        /// ArgumentException when the method runs. Keys use the default case-sensitive comparer, so
        /// lookups must use the lower-cased form.
        /// </summary>
        protected internal Dictionary<string, string> GetMapping()
        {
            // Values are returned exactly as written, with mixed casing, for example adsPosition,
            // AndroidBaseStyle, iOSuseSandboxServer and STD_FUNC_OBJECT.
            return new Dictionary<string, string> 
            {
                // Las propiedades de cada plataforma están incluidas

                {"ads_position", "adsPosition"},
                {"android_base_style", "AndroidBaseStyle"},
                {"enable_ads", "AppEnableAds"},
                {"allows_arbitrary_loads", "ATSAllowsArbitraryLoads"},
                {"allows_arbitrary_loads_in_media", "ATSAllowsArbitraryLoadsInMedia"},
                {"allows_arbitrary_loads_in_web_content", "ATSAllowsArbitraryLoadsInWebContent"},
                {"allows_local_networking", "ATSAllowsLocalNetworking"},
                {"check_for_new_data", "CacheCheckForNewData"},
                {"enable_data_caching", "CacheEnabled"},
                {"default_layout_orientation", "DefaultLayoutOrientation"},                 // iOS y WinPhone y Android, pero con diferentes valores para cada plataforma
                {"enable_analytics", "EnableAnalytics"},
                {"enable_integrated_security", "EnableIntegratedSecurity"},
                {"enablelogging", "EnableLogging"},
                {"enable_notifications", "EnableNotifications"},
                {"enable_test_mode", "EnableTestMode"},
                {"generateobject", "GenerateObject"},
                {"connectivity_support", "idConnectivitySupport"},
                {"auto-register_anonymous_user", "IntegratedSecurityAnonymous"},
                {"integrated_security_level", "IntegratedSecurityLevel"},
                {"show_logout_button", "IntegratedSecurityShowLogoutButton"},
                {"devices", "iosDevices"},
                {"ios_device_registration_mode", "iOSNotificationsRegistrationMode"},
                {"ios_silent_notifications_allowed", "iOSSilentNotifAllowed"},
                {"ios_use_sandbox_server", "iOSuseSandboxServer"},
                {"main_program", "IsMain"},
                {"isprompt", "IsPrompt"},
                {"is_user_prompt", "IsUserPrompt"},
                {"default_log_level", "LogLevelDefault"},
                {"http_connections_log_level", "LogLevelHttpConnections"},
                {"offline_data_base_access_log_level", "LogLevelOfflineDataBaseAccess"},
                {"offline_synchronization_log_level", "LogLevelOfflineSync"},
                {"show_ads", "showAds"},
                {"show_application_bars", "showApplicationBars"},
                {"show_title_on_square_tile", "ShowTitleSquare150"},
                {"show_title_on_wide_tile", "ShowTitleWide310"},
                {"standard_functions", "STD_FUNC_OBJECT"},
                {"base_style", "Win8BaseStyle"},
                {"extended_splash", "Win8ExtendedSplash"},
                {"windows_phone_base_style", "WinPhoneBaseStyle"}
            };
        }
    }
}
