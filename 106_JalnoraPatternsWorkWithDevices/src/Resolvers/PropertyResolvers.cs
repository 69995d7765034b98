/*
 * Supplies per-property behaviour for a pattern's settings. Each sealed class here pairs with one
 * property and, through the interfaces it implements, may give a default value, decide visibility
 * from other properties in the bag, and offer a fixed list of allowed values. The classes keep no
 * instance state; value lists and dependency arrays are static and shared by all instances.
 * Visibility checks read sibling properties through TypedCompare from ResolverBase, and
 * GetDependencies names those same properties. Name and value lookups go to the base-class helpers
 * GetValue and GetName over the class's own table.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;

using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;

namespace Jalnora.Patterns.WorkWithDevices.Resolvers
{
    #region Logging resolvers
    
    /// <summary>
    /// Logging level for the default category: defaults to "Off" and is shown only when neither
    /// EnableLogging nor IsMain compares equal to false.
    /// </summary>
    internal sealed class PATTERNLogLevelDefaultResolver : ResolverBase, IDefaultResolver, IVisibleResolver, IValuesResolver
    {
        /// <summary>
        /// Five levels, each entry using the same string twice; the default "Off" set below matches
        /// the first entry.
        /// </summary>
        private static ValuesItem[] m_values = new ValuesItem[] { new ValuesItem("Off", "Off"), new ValuesItem("Error", "Error"), new ValuesItem("Warning", "Warning"), new ValuesItem("Info", "Info"), new ValuesItem("Debug", "Debug") };
        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            value = "Off";
            // Returning true reports that a default was written to the out parameter.
            return true;
        }
        public bool IsVisible(IPropertyBag propertyBag)
        {
            // A result of 0 from either compare hides the property, so both EnableLogging and
            // IsMain must differ from false for it to show; e.g. EnableLogging true with IsMain
            // false gives 0 on the second check and hides it.
            if (this.TypedCompare(propertyBag, "EnableLogging", false) == 0) return false;
            if (this.TypedCompare(propertyBag, "IsMain", false) == 0) return false;
            return true;
        }  
        /// <summary>
        /// Returns the same static array for every bag, so the choices never depend on other
        /// property values.
        /// </summary>
        public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag) { return m_values; }
        public object GetValueFromName(string name) { return GetValue(m_values, name); }
        public string GetNameFromValue(object value) { return GetName(m_values, value); }
        public bool GetNonExclusiveValuesSupported() { return false; }
        /// <summary>
        /// Matches the two properties IsVisible reads, keeping the dependency list and the
        /// visibility rule in step.
        /// </summary>
        private static string[] m_dependencies= new string[] { "EnableLogging","IsMain" }; 
        public string[] GetDependencies() { return m_dependencies; }
    }

    /// <summary>
    /// Same level table and visibility rule as the default-category resolver, but without
    /// IDefaultResolver, so no default is supplied for this property.
    /// </summary>
    internal sealed class PATTERNLogLevelOfflineSyncResolver : ResolverBase, IVisibleResolver, IValuesResolver
    {
        private static ValuesItem[] m_values = new ValuesItem[] { new ValuesItem("Off", "Off"), new ValuesItem("Error", "Error"), new ValuesItem("Warning", "Warning"), new ValuesItem("Info", "Info"), new ValuesItem("Debug", "Debug") };
        public bool IsVisible(IPropertyBag propertyBag)
        {
            if (this.TypedCompare(propertyBag, "EnableLogging", false) == 0) return false;
            if (this.TypedCompare(propertyBag, "IsMain", false) == 0) return false;
            return true;
        }
        public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag) { return m_values; }
        public object GetValueFromName(string name) { return GetValue(m_values, name); }
        public string GetNameFromValue(object value) { return GetName(m_values, value); }
        public bool GetNonExclusiveValuesSupported() { return false; }
        private static string[] m_dependencies = new string[] { "EnableLogging", "IsMain" };
        public string[] GetDependencies() { return m_dependencies; }
    }

    /// <summary>
    /// Repeats the offline-sync resolver's table and visibility rule for its own property, again
    /// with no default.
    /// </summary>
    internal sealed class PATTERNLogLevelHttpConnectionsResolver : ResolverBase, IVisibleResolver, IValuesResolver
    {
        private static ValuesItem[] m_values = new ValuesItem[] { new ValuesItem("Off", "Off"), new ValuesItem("Error", "Error"), new ValuesItem("Warning", "Warning"), new ValuesItem("Info", "Info"), new ValuesItem("Debug", "Debug") };
        public bool IsVisible(IPropertyBag propertyBag)
        {
            if (this.TypedCompare(propertyBag, "EnableLogging", false) == 0) return false;
            if (this.TypedCompare(propertyBag, "IsMain", false) == 0) return false;
            return true;
        }
        public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag) { return m_values; }
        public object GetValueFromName(string name) { return GetValue(m_values, name); }
        public string GetNameFromValue(object value) { return GetName(m_values, value); }
        public bool GetNonExclusiveValuesSupported() { return false; }
        private static string[] m_dependencies = new string[] { "EnableLogging", "IsMain" };
        public string[] GetDependencies() { return m_dependencies; }
    }

    /// <summary>
    /// A further copy of the same level table and EnableLogging/IsMain rule; a change to the level
    /// list has to be made in each of the four logging resolvers.
    /// </summary>
    internal sealed class PATTERNLogLevelOfflineDataBaseAccessResolver : ResolverBase, IVisibleResolver, IValuesResolver
    {
        private static ValuesItem[] m_values = new ValuesItem[] { new ValuesItem("Off", "Off"), new ValuesItem("Error", "Error"), new ValuesItem("Warning", "Warning"), new ValuesItem("Info", "Info"), new ValuesItem("Debug", "Debug") };
        public bool IsVisible(IPropertyBag propertyBag)
        {
            if (this.TypedCompare(propertyBag, "EnableLogging", false) == 0) return false;
            if (this.TypedCompare(propertyBag, "IsMain", false) == 0) return false;
            return true;
        }
        public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag) { return m_values; }
        public object GetValueFromName(string name) { return GetValue(m_values, name); }
        public string GetNameFromValue(object value) { return GetName(m_values, value); }
        public bool GetNonExclusiveValuesSupported() { return false; }
        private static string[] m_dependencies = new string[] { "EnableLogging", "IsMain" };
        public string[] GetDependencies() { return m_dependencies; }
    }

    #endregion
       #region Generation resolvers
    /// <summary>
    /// Supplies true as the default and nothing else; null from GetDependencies means no other
    /// property is consulted.
    /// </summary>
    internal sealed class PATTERNGenerateObjectResolver : ResolverBase, IDefaultResolver
    {
        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            value = true;
            return true;
        }
        public string[] GetDependencies() { return null; }
    }
    /// <summary>
    /// Implements no resolver interface beyond its base, so it adds no default, visibility rule or
    /// value list.
    /// </summary>
    internal sealed class PATTERNSPC_WARNINGS_DISABLEDResolver : ResolverBase
    {
        public string[] GetDependencies() { return null; }
    }
    #endregion

    #region AppBar
    /// <summary>
    /// Defaults to true while IsVisible returns false for every bag.
    /// </summary>
    internal sealed class PATTERNshowApplicationBarsResolver : ResolverBase, IDefaultResolver, IVisibleResolver
    {
        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            value = true;
            return true;
        }

        public bool IsVisible(IPropertyBag propertyBag)
        {
            return false;
        }

        public string[] GetDependencies() { return null; }
    }

    internal sealed class PATTERNapplicationBarsClassResolver : ResolverBase, IVisibleResolver
    {
        /// <summary>
        /// Names showApplicationBars, the property read by the compare below, even though the
        /// result does not depend on it.
        /// </summary>
        private static string[] m_dependencies = new string[] { "showApplicationBars" };
        public bool IsVisible(IPropertyBag propertyBag)
        {
            // The trailing && false makes the result false for any bag; TypedCompare still runs,
            // but its outcome cannot make the property visible.
            return TypedCompare(propertyBag, "showApplicationBars", false) == 0 && false;
        }

        public string[] GetDependencies() { return m_dependencies; }
    }
    #endregion AppBar

    #region AD_Resolvers
    /// <summary>
    /// Defaults to true; the ads position resolver reads this property to decide its own
    /// visibility.
    /// </summary>
    internal sealed class PATTERNshowAdsResolver : ResolverBase, IDefaultResolver
    {
        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            value = true;
            return true;
        }

        public string[] GetDependencies() { return null; }
    }

    internal sealed class PATTERNadsPositionResolver : ResolverBase, IDefaultResolver, IVisibleResolver, IValuesResolver
    {
        /// <summary>
        /// Two positions; the default "Bottom" matches the second entry.
        /// </summary>
        private static ValuesItem[] m_values = new ValuesItem[] { new ValuesItem("Top", "Top"), new ValuesItem("Bottom", "Bottom") };
        private static string[] m_dependencies = new string[] { "showAds" };
        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            value = "Bottom";
            return true;
        }

        public bool IsVisible(IPropertyBag propertyBag)
        {
            // Hidden when showAds compares equal to false, so with showAds at its default of true
            // the position choice is shown.
            if (this.TypedCompare(propertyBag, "showAds", false) == 0) return false;

            return true;
        }

        public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag) { return m_values; }
        public object GetValueFromName(string name) { return GetValue(m_values, name); }
        public string GetNameFromValue(object value) { return GetName(m_values, value); }
        public bool GetNonExclusiveValuesSupported() { return false; }
        public string[] GetDependencies() { return m_dependencies; }
          
     }
    #endregion
    #region DataSelectors
    /// <summary>
    /// This and the next two data-selector resolvers carry no behaviour of their own and report no
    /// dependencies.
    /// </summary>
    internal sealed class PATTERNdataSelectorResolver : ResolverBase
    {
        public string[] GetDependencies() { return null; }
    }

    internal sealed class PATTERNdataSelectorParametersResolver : ResolverBase
    {
        public string[] GetDependencies() { return null; }
    }

    internal sealed class PATTERNautoRefreshTimeResolver : ResolverBase
    {
        public string[] GetDependencies() { return null; }
    }
    #endregion DataSelectors

    #region Caching

    /// <summary>
    /// Defaults to true, which satisfies the CacheEnabled check that both cache-check resolvers
    /// make before showing.
    /// </summary>
    internal sealed class PATTERNCacheEnabledResolver : ResolverBase, IDefaultResolver
    {
        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            value = true;
            return true;
        }

        public string[] GetDependencies() { return null; }
    }

    internal sealed class PATTERNCacheCheckForNewDataResolver : ResolverBase, IDefaultResolver, IVisibleResolver, IValuesResolver
    {
        /// <summary>
        /// The first string of each entry is the form the code stores and compares: the default
        /// below and the lapse resolver's visibility check both use it, while the second string
        /// differs from it.
        /// </summary>
        private static ValuesItem[] m_values = new ValuesItem[] { new ValuesItem("CacheCheckForNewDataEveryTime", "Every time"), new ValuesItem("CacheCheckForNewDataAfterLapse", "After elapsed time") };
        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            value = "CacheCheckForNewDataEveryTime";
            return true;
        }

        public bool IsVisible(IPropertyBag propertyBag)
        {
            // Unlike the logging checks, this compares against true and hides on any nonzero
            // result, so the choice shows only when CacheEnabled equals true.
            if (this.TypedCompare(propertyBag, "CacheEnabled", true) != 0) return false;
            return true;
        }

        public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag) { return m_values; }
        public object GetValueFromName(string name) { return GetValue(m_values, name); }
        public string GetNameFromValue(object value) { return GetName(m_values, value); }
        public bool GetNonExclusiveValuesSupported() { return false; }
        private static string[] m_dependencies = new string[] { "CacheEnabled" };
        public string[] GetDependencies() { return m_dependencies; }
    }

    internal sealed class PATTERNCacheCheckForNewDataLapseResolver : ResolverBase, IDefaultResolver, IVisibleResolver
    {
        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            // Default of 5 for the lapse; no unit is fixed in this code.
            value = 5;
            return true;
        }

        public bool IsVisible(IPropertyBag propertyBag)
        {
            if (this.TypedCompare(propertyBag, "CacheEnabled", true) != 0) return false;
            // Both conditions must hold: with CacheEnabled true and the default
            // CacheCheckForNewDataEveryTime, this compare is nonzero and the lapse stays hidden
            // until CacheCheckForNewDataAfterLapse is picked.
            if (this.TypedCompare(propertyBag, "CacheCheckForNewData", "CacheCheckForNewDataAfterLapse") != 0) return false;
            return true;
        }

        /// <summary>
        /// Both properties read by IsVisible, in the order they are checked.
        /// </summary>
        private static string[] m_dependencies = new string[] { "CacheEnabled", "CacheCheckForNewData" };
        public string[] GetDependencies() { return m_dependencies; }
    }
    #endregion Caching

    #region Integrated Security

    /// <summary>
    /// Hidden for every bag, with no default supplied.
    /// </summary>
    internal sealed class PATTERNEnableIntegratedSecurityResolver : ResolverBase, IVisibleResolver
    {
        public bool IsVisible(IPropertyBag propertyBag)
        {
            return false;
        }

        public string[] GetDependencies() { return null; }
    }

    internal sealed class PATTERNIntegratedSecurityLevelResolver : ResolverBase, IValuesResolver
    {
        /// <summary>
        /// Three levels whose first and second strings differ; with no IDefaultResolver here, no
        /// default is offered.
        /// </summary>
        private static ValuesItem[] m_values = new ValuesItem[] { new ValuesItem("SecurityNone", "None"), new ValuesItem("SecurityLow", "Authentication"), new ValuesItem("SecurityHigh", "Authorization") };
        public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag) { return m_values; }
        public object GetValueFromName(string name) { return GetValue(m_values, name); }
        public string GetNameFromValue(object value) { return GetName(m_values, value); }
        public bool GetNonExclusiveValuesSupported() { return false; }

        public string[] GetDependencies() { return null; }
    }

    internal sealed class PATTERNIntegratedSecurityShowLogoutButtonResolver : ResolverBase, IDefaultResolver
    {
        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            value = true;
            return true;
        }

        public string[] GetDependencies() { return null; }
    }

    internal sealed class PATTERNIntegratedSecurityPermissionPrefixResolver : ResolverBase
    {
        public string[] GetDependencies() { return null; }
    }

    /// <summary>
    /// Defaults to false, unlike the neighbouring boolean defaults, which give true.
    /// </summary>
    internal sealed class PATTERNIntegratedSecurityAnonymousResolver : ResolverBase, IDefaultResolver
    {
        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            value = false;
            return true;
        }

        public string[] GetDependencies() { return null; }
    }

    /// <summary>
    /// Shown unless IsMain compares equal to false; the client secret resolver below uses the
    /// identical rule and dependency.
    /// </summary>
    internal sealed class PATTERNIntegratedSecurityObjClientIDResolver : ResolverBase, IVisibleResolver
    {
        private static string[] m_dependencies = new string[] { "IsMain" };
        public bool IsVisible(IPropertyBag propertyBag)
        {
            if (this.TypedCompare(propertyBag, "IsMain", false) == 0) return false;
            return true;
        }

        public string[] GetDependencies() { return m_dependencies; }
    }
    internal sealed class PATTERNIntegratedSecurityObjClientSecretResolver : ResolverBase, IVisibleResolver
    {
        private static string[] m_dependencies = new string[] { "IsMain" };
        public bool IsVisible(IPropertyBag propertyBag)
        {
            if (this.TypedCompare(propertyBag, "IsMain", false) == 0) return false;
            return true;
        }

        public string[] GetDependencies() { return m_dependencies; }
    }
    /// <summary>
    /// Hidden for every bag and lists no dependencies, unlike the client ID and secret, which
    /// follow IsMain.
    /// </summary>
    internal sealed class PATTERNIntegratedSecurityObjClientEncriptionKeyResolver : ResolverBase, IVisibleResolver
    {
        public bool IsVisible(IPropertyBag propertyBag)
        {
            return false;
        }

        public string[] GetDependencies() { return null; }
    }

    #endregion Integrated Security
    #region Standard Functions Object resolver
    /// <summary>
    /// Offers three choices and defaults to the first entry's string, "UMPV"; it implements no
    /// IVisibleResolver, so this class never hides the property.
    /// </summary>
    internal sealed class PATTERNSTD_FUNC_OBJECTResolver : ResolverBase, IDefaultResolver, IValuesResolver
    {
        private static ValuesItem[] m_values = new ValuesItem[] {   new ValuesItem("UMPV", "Use Environment property value"),
                                                                    new ValuesItem("Yes", "Only standard functions"),
                                                                    new ValuesItem("No", "Allow non-standard functions") };

        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            value = "UMPV";

            return true;
        }

        public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag) { return m_values; }
        public object GetValueFromName(string name) { return GetValue(m_values, name); }
        public string GetNameFromValue(object value) { return GetName(m_values, value); }
        /// <summary>
        /// Returns false, as every value resolver in this file does.
        /// </summary>
        public bool GetNonExclusiveValuesSupported() { return false; }
        
        public string[] GetDependencies() { return null; }
    }
    #endregion
}
