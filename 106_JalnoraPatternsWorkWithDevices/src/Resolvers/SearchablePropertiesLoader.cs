/*
 * Builds a table that maps each searchable property's display name to the values it may take, all
 * as strings. Boolean properties list "True" and then "False". Each call creates a new dictionary
 * and new lists, so a caller can change the result without affecting later calls. The same names
 * appear, lower-cased with spaces turned into underscores, as the keys of the
 * SearchablePropertyMapLoader table.
 */
using System;
using System.Collections.Generic;

namespace Jalnora.Patterns.WorkWithDevices.Resolvers
{ 
    /// <summary>
    /// This class should provide the possible values for each searchable property.
    /// </summary>
    public class SearchablePropertiesLoader
    {
        /// <summary>
        /// Each property is entered with Add and then filled through the indexer. Add throws
        /// ArgumentException if a name is entered twice. The indexer throws KeyNotFoundException if
        /// a value is added under a name whose Add is missing or spelled differently. Each name
        /// must therefore be typed identically in every line that uses it.
        /// </summary>
        protected internal Dictionary<string, List<string>> GetSearchableProperties()
        {
            Dictionary<string, List<string>> searchableProps = new Dictionary<string, List<string>>();

            // Possible values for each searchable property should be set here

            searchableProps.Add("Ads Position", new List<string>());
            // Values keep insertion order. Ads Position ends with two entries, Bottom and Top, and
            // a new choice is one more Add under the exact name.
            searchableProps["Ads Position"].Add("Bottom");
            searchableProps["Ads Position"].Add("Top");
            searchableProps.Add("Android Base Style", new List<string>());
            searchableProps["Android Base Style"].Add("Dark");
            searchableProps["Android Base Style"].Add("Default");
            searchableProps["Android Base Style"].Add("Light");
            // Values may contain spaces, as this fourth Android Base Style choice shows. They are
            // stored whole, not split into words.
            searchableProps["Android Base Style"].Add("Light with Dark Action Bar");
            searchableProps.Add("Enable Ads", new List<string>());
            // These are the texts "True" and "False", not bool values, so callers receive them as
            // strings.
            searchableProps["Enable Ads"].Add("True");
            searchableProps["Enable Ads"].Add("False");
            searchableProps.Add("Allows Arbitrary Loads", new List<string>());
            searchableProps["Allows Arbitrary Loads"].Add("True");
            searchableProps["Allows Arbitrary Loads"].Add("False");
            searchableProps.Add("Allows Arbitrary Loads In Media", new List<string>());
            searchableProps["Allows Arbitrary Loads In Media"].Add("True");
            searchableProps["Allows Arbitrary Loads In Media"].Add("False");
            searchableProps.Add("Allows Arbitrary Loads In Web Content", new List<string>());
            searchableProps["Allows Arbitrary Loads In Web Content"].Add("True");
            searchableProps["Allows Arbitrary Loads In Web Content"].Add("False");
            searchableProps.Add("Allows Local Networking", new List<string>());
            searchableProps["Allows Local Networking"].Add("True");
            searchableProps["Allows Local Networking"].Add("False");
            searchableProps.Add("Check For New Data", new List<string>());
            // Check For New Data takes two descriptive phrases instead of a boolean pair.
            searchableProps["Check For New Data"].Add("After elapsed time");
            searchableProps["Check For New Data"].Add("Every time");
            searchableProps.Add("Enable Data Caching", new List<string>());
            searchableProps["Enable Data Caching"].Add("True");
            searchableProps["Enable Data Caching"].Add("False");
            // Default Layout Orientation has a single list of three choices here, whatever
            // platform the property belongs to.
            searchableProps.Add("Default Layout Orientation", new List<string>());
            searchableProps["Default Layout Orientation"].Add("Default");
            searchableProps["Default Layout Orientation"].Add("Landscape");
            searchableProps["Default Layout Orientation"].Add("Portrait");
            searchableProps.Add("Enable Analytics", new List<string>());
            searchableProps["Enable Analytics"].Add("True");
            searchableProps["Enable Analytics"].Add("False");
            searchableProps.Add("Enable Integrated Security", new List<string>());
            searchableProps["Enable Integrated Security"].Add("True");
            searchableProps["Enable Integrated Security"].Add("False");
            // EnableLogging has no spaces, unlike its neighbours, and appears in the map as
            // enablelogging. GenerateObject below follows the same form.
            searchableProps.Add("EnableLogging", new List<string>());
            searchableProps["EnableLogging"].Add("True");
            searchableProps["EnableLogging"].Add("False");
            searchableProps.Add("Enable Notifications", new List<string>());
            searchableProps["Enable Notifications"].Add("True");
            searchableProps["Enable Notifications"].Add("False");
            searchableProps.Add("Enable Test Mode", new List<string>());
            searchableProps["Enable Test Mode"].Add("True");
            searchableProps["Enable Test Mode"].Add("False");
            searchableProps.Add("GenerateObject", new List<string>());
            searchableProps["GenerateObject"].Add("True");
            searchableProps["GenerateObject"].Add("False");
            searchableProps.Add("Connectivity Support", new List<string>());
            // Connectivity Support offers Inherit as well as Offline and Online.
            searchableProps["Connectivity Support"].Add("Inherit");
            searchableProps["Connectivity Support"].Add("Offline");
            searchableProps["Connectivity Support"].Add("Online");
            // The hyphen is part of the key and survives in the mapped search name
            // auto-register_anonymous_user.
            searchableProps.Add("Auto-register Anonymous User", new List<string>());
            searchableProps["Auto-register Anonymous User"].Add("True");
            searchableProps["Auto-register Anonymous User"].Add("False");
            searchableProps.Add("Integrated Security Level", new List<string>());
            // This list is not alphabetical. The insertion order is Authorization, Authentication,
            // None.
            searchableProps["Integrated Security Level"].Add("Authorization");
            searchableProps["Integrated Security Level"].Add("Authentication");
            searchableProps["Integrated Security Level"].Add("None");
            searchableProps.Add("Show Logout Button", new List<string>());
            searchableProps["Show Logout Button"].Add("True");
            searchableProps["Show Logout Button"].Add("False");
            searchableProps.Add("Devices", new List<string>());
            // Devices lists iPad, iPhone and Universal.
            searchableProps["Devices"].Add("iPad");
            searchableProps["Devices"].Add("iPhone");
            searchableProps["Devices"].Add("Universal");
            searchableProps.Add("iOS Device Registration Mode", new List<string>());
            searchableProps["iOS Device Registration Mode"].Add("Automatic");
            searchableProps["iOS Device Registration Mode"].Add("Manual");
            searchableProps.Add("iOS Silent Notifications allowed", new List<string>());
            searchableProps["iOS Silent Notifications allowed"].Add("True");
            searchableProps["iOS Silent Notifications allowed"].Add("False");
            searchableProps.Add("iOS use SandBox Server", new List<string>());
            searchableProps["iOS use SandBox Server"].Add("True");
            searchableProps["iOS use SandBox Server"].Add("False");
            // Main program is mapped to the internal name IsMain, so its display name does not
            // resemble its mapped name.
            searchableProps.Add("Main program", new List<string>());
            searchableProps["Main program"].Add("True");
            searchableProps["Main program"].Add("False");
            searchableProps.Add("IsPrompt", new List<string>());
            searchableProps["IsPrompt"].Add("True");
            searchableProps["IsPrompt"].Add("False");
            searchableProps.Add("Is User Prompt", new List<string>());
            searchableProps["Is User Prompt"].Add("True");
            searchableProps["Is User Prompt"].Add("False");
            searchableProps.Add("Default Log Level", new List<string>());
            // From here on, the four log-level properties share the same five choices in the same
            // order: Debug, Error, Info, Off, Warning. Each gets its own List, so changing one
            // list leaves the others unchanged.
            searchableProps["Default Log Level"].Add("Debug");
            searchableProps["Default Log Level"].Add("Error");
            searchableProps["Default Log Level"].Add("Info");
            searchableProps["Default Log Level"].Add("Off");
            searchableProps["Default Log Level"].Add("Warning");
            searchableProps.Add("Http Connections Log Level", new List<string>());
            searchableProps["Http Connections Log Level"].Add("Debug");
            searchableProps["Http Connections Log Level"].Add("Error");
            searchableProps["Http Connections Log Level"].Add("Info");
            searchableProps["Http Connections Log Level"].Add("Off");
            searchableProps["Http Connections Log Level"].Add("Warning");
            searchableProps.Add("Offline Data Base Access Log Level", new List<string>());
            searchableProps["Offline Data Base Access Log Level"].Add("Debug");
            searchableProps["Offline Data Base Access Log Level"].Add("Error");
            searchableProps["Offline Data Base Access Log Level"].Add("Info");
            searchableProps["Offline Data Base Access Log Level"].Add("Off");
            searchableProps["Offline Data Base Access Log Level"].Add("Warning");
            searchableProps.Add("Offline Synchronization Log Level", new List<string>());
            searchableProps["Offline Synchronization Log Level"].Add("Debug");
            searchableProps["Offline Synchronization Log Level"].Add("Error");
            searchableProps["Offline Synchronization Log Level"].Add("Info");
            searchableProps["Offline Synchronization Log Level"].Add("Off");
            searchableProps["Offline Synchronization Log Level"].Add("Warning");
            searchableProps.Add("Show Ads", new List<string>());
            // Show Ads is a different key from Enable Ads above, and each has its own True/False
            // list.
            searchableProps["Show Ads"].Add("True");
            searchableProps["Show Ads"].Add("False");
            searchableProps.Add("Show Application Bars", new List<string>());
            searchableProps["Show Application Bars"].Add("True");
            searchableProps["Show Application Bars"].Add("False");
            searchableProps.Add("Show title on Square tile", new List<string>());
            // The two tile properties each offer True and False and are separate keys.
            searchableProps["Show title on Square tile"].Add("True");
            searchableProps["Show title on Square tile"].Add("False");
            searchableProps.Add("Show title on Wide tile", new List<string>());
            searchableProps["Show title on Wide tile"].Add("True");
            searchableProps["Show title on Wide tile"].Add("False");
            searchableProps.Add("Standard Functions", new List<string>());
            // Standard Functions offers three descriptive choices. Its internal name in the map is
            // STD_FUNC_OBJECT.
            searchableProps["Standard Functions"].Add("Allow non-standard functions");
            searchableProps["Standard Functions"].Add("Use Environment property value");
            searchableProps["Standard Functions"].Add("Only standard functions");
            searchableProps.Add("Base Style", new List<string>());
            // Base Style and Windows Phone Base Style each offer Dark and Light only, while
            // Android Base Style has four choices.
            searchableProps["Base Style"].Add("Dark");
            searchableProps["Base Style"].Add("Light");
            searchableProps.Add("Extended Splash", new List<string>());
            searchableProps["Extended Splash"].Add("True");
            searchableProps["Extended Splash"].Add("False");
            searchableProps.Add("Windows Phone Base Style", new List<string>());
            searchableProps["Windows Phone Base Style"].Add("Dark");
            searchableProps["Windows Phone Base Style"].Add("Light");

            // Returns 39 properties, and each has at least two values.
            return searchableProps;
        }
    }
}
