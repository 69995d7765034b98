/*
 * Holds the product identity for the whole process in the static Info instance: name, version
 * text, type, app-data folder name and settings. The static constructor seeds Info from the
 * executing assembly and marks it as a default. The first public SetProductInfo call replaces it
 * and marks it as set, and every call after that is ignored. VersionNumber reorders a version
 * string into a four-part dotted number.
 */
using System;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Drawing;
using System.Globalization;

namespace Jalnora.Common
{
    public class ProductVersionHelper
    {        
        /// <summary>
        /// Default marks values taken from the assembly, which a public SetProductInfo may still
        /// replace; Set marks values given by a caller, which are never replaced.
        /// </summary>
        enum LoadedStatus
        {
            Default,
            Set
        }
        /// <summary>
        /// Matches three runs of digits, each pair split by any single character, then optional
        /// spaces and an optional U followed by an upgrade number. For example, "10.3.12 U4" gives
        /// version 10, evolution 3, build 12 and upgrade 4.
        /// </summary>
        static readonly Regex s_FullVersionRegEx = new Regex(@"(?<version>[0-9]+).(?<evolution>[0-9]+).(?<build>[0-9]+)[ ]*(U(?<upgrade>[0-9]+))?");

        const string GXserver = "Elderen Server";
        static ProductVersionHelper()
        {
            Assembly assembly = Assembly.GetExecutingAssembly();

            string productName = string.Empty;
            string version = string.Empty;

            object[] attributes = assembly.GetCustomAttributes(typeof(AssemblyProductAttribute), false);
            if (attributes != null && attributes.Length > 0)
            {
                AssemblyProductAttribute assemblyProductAttribute = (AssemblyProductAttribute)attributes[0];
                productName = assemblyProductAttribute.Product;
            }
            version = assembly.GetName().Version.ToString();

            // Passes Default so that a later public call can still override these values. The
            // version name and app-data name are empty, the product type is null, and the settings
            // fall back to a new Settings.
            ProductVersionHelper.SetProductInfo(productName, string.Empty, version, string.Empty, null, LoadedStatus.Default, null);
        }

        string m_FullVersionName;

        private LoadedStatus Status { get; set; }
        public static ProductVersionHelper Info { get; private set; }
        public System.Drawing.Icon ProductIcon { get; set; }

        /// <summary>
        /// Defaults the product type to "FULL" and passes no settings, which become a new Settings.
        /// </summary>
        public static void SetProductInfo(string productName, string versionName, string version, string applicationDataDirectoryName)
        {
            ProductVersionHelper.SetProductInfo(productName, versionName, version, applicationDataDirectoryName, "FULL");
        }

        public static void SetProductInfo(string productName, string versionName, string version, string applicationDataDirectoryName, string productType)
        {
            ProductVersionHelper.SetProductInfo(productName, versionName, version, applicationDataDirectoryName, productType, null);
        }

        public static void SetProductInfo(string productName, string versionName, string version, string applicationDataDirectoryName, string productType, Settings settings)
        {
            ProductVersionHelper.SetProductInfo(productName, versionName, version, applicationDataDirectoryName, productType, LoadedStatus.Set, settings);
        }
        
        public static bool IsGXserver
        {
        	get {
        		// Matches when the product name contains the server name constant, using a
        		// case-sensitive comparison.
        		return Info.ProductName.Contains(GXserver);
        	}
        }
        
        private static void SetProductInfo(string productName, string versionName, string version, string applicationDataDirectoryName, string productType, LoadedStatus status, Settings settings)
        {
            // A new instance is built rather than the old one being updated, so ProductIcon,
            // ConfigFileName and the cached full name start fresh. Once a caller's values are in
            // place, the first caller wins.
            if (Info == null || Info.Status == LoadedStatus.Default)
            {
                Info = new ProductVersionHelper();
                Info.ProductName = productName;
                Info.VersionName = versionName;
                Info.Version = version;
                Info.AppDataPath = applicationDataDirectoryName;
                Info.Status = status;
                Info.ProductType = productType;
                Info.ProductSettings = (settings == null) ? new Settings() : settings;
            }
        }

        public string ProductName
        {
            get;
            private set;
        }

        public string ProductType
        {
            get;
            private set;
        }

        public Settings ProductSettings
        {
            get;
            private set;
        }

        public string VersionName
        {
            get;
            private set;
        }

        public string Version
        {
            get;
            private set;
        }

        public string VersionNumber
        {
            get
            {
                if (ProductVersionHelper.s_FullVersionRegEx.IsMatch(Version))
                {
                    System.Text.RegularExpressions.Match m = ProductVersionHelper.s_FullVersionRegEx.Match(Version);
                    return string.Join(".", m.Groups["version"].Value, m.Groups["evolution"].Value, (m.Groups["upgrade"] == null || string.IsNullOrEmpty(m.Groups["upgrade"].Value)) ? "0" : m.Groups["upgrade"].Value, m.Groups["build"].Value);
                }
                else
                    return string.Empty;
            }
        }

        public string AppDataPath
        {
            get;
            private set;
        }
        
        public string FullVersionName
        {
        	get {
        		// Formatted once as the product name, a space and the version name, then cached. A
        		// null name formats as empty text; for example, "Tool" with "Beta" gives "Tool
        		// Beta".
        		if (string.IsNullOrEmpty(m_FullVersionName))
        		{
        			m_FullVersionName = string.Format(CultureInfo.InvariantCulture, "{0} {1}", ProductName, VersionName);
        		}
        		
        		return m_FullVersionName;
        	}
        }
        
        private string m_ConfigFileName = "elderen.exe.config";
        public string ConfigFileName 
        { 
        	get{ return m_ConfigFileName;}
        	set{ m_ConfigFileName=value;} 
        }
        
       	public class Settings
        {
        	public Settings()
			    : this("Common")
        	{
        	}
        	
        	public Settings(string startupCommonPath)
			    : this(startupCommonPath, null)
        	{
        	}
        	
        	public Settings(string startupCommonPath, string copyright)
        	{
        	    this.StartupCommonPath = startupCommonPath;
        	    this.Copyright = copyright;
        	}
        	
        	public string StartupCommonPath {get; private set;}
        	public string Copyright {get; private set;}
        }
    }
}
