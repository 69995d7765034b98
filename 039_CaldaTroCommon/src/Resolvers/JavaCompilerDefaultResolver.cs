/*
 * Finds Java and Tomcat installations from the Windows registry and derives tool defaults from
 * them. JavaInstallationPath and the Tomcat properties each read the 64-bit registry view first
 * and fall back to the 32-bit view, then keep the entry whose version name sorts highest as a
 * string. GetDefaultValue builds the javac path from JDKPath. JDKDefaultResolver reuses JDKPath
 * and falls back to a configuration setting.
 */
using System;
using Jalnora.Common.Properties;
using Jalnora.Common.Helpers.RegistryUtilities;
using System.IO;

namespace CaldaTro.Common.Resolvers
{
	public class JavaCompilerDefaultResolver : IDefaultResolver
	{
		/// <summary>
		/// registryKey is the product name under SOFTWARE\JavaSoft; each subkey is a version name
		/// whose "JavaHome" value gives the install folder. Null means neither registry view lists
		/// any version.
		/// </summary>
		private static string JavaInstallationPath(string registryKey)
		{
			// The view that produced subkeys is kept in option so the later value reads use the
			// same view.
			uint option = RegistryHelper.KEY_WOW64_64KEY;
		    string[] subKeyNames = RegistryHelper.GetSubKeyNames(@"SOFTWARE\JavaSoft\" + registryKey, option);
		    if (subKeyNames.Length == 0)
		    {
		        option = RegistryHelper.KEY_WOW64_32KEY;
		        subKeyNames = RegistryHelper.GetSubKeyNames(@"SOFTWARE\JavaSoft\" + registryKey, option);
		        if (subKeyNames.Length == 0)
		        {
		            return null;
		        }
		    }
		    string javaHome = null;
		    // Starting from "" lets any non-empty version name win the first comparison. Names
		    // compare as strings, so with subkeys "1.7" and "1.8" the JavaHome of "1.8" is
		    // returned.
		    string version = "";
		    string subKey = @"SOFTWARE\JavaSoft\" + registryKey + @"\";
		    foreach (string versionName in subKeyNames)
		    {
		        if (versionName.CompareTo(version) > 0)
		        {
		            javaHome = RegistryHelper.GetValue(subKey + versionName, "JavaHome", option) as string;
		            version = versionName;
		        }
		    }
		    return javaHome;
		}

		
		/// <summary>
		/// Installed runtime folder, or null when none is registered.
		/// </summary>
		public static string JREPath
		{
			get
			{
				return JavaInstallationPath("Java Runtime Environment");				
			}
		}
		
		/// <summary>
		/// Installed JDK folder, or null when none is registered; other resolvers call this as
		/// well.
		/// </summary>
		public static string JDKPath
		{
			get
			{
				return JavaInstallationPath("Java Development Kit");
			}
		}
		
		/// <summary>
		/// Install folder of the Tomcat version that sorts highest above "5.4" and has an
		/// InstallPath, or null if no version qualifies.
		/// </summary>
		public static string TomcatPath
		{
			get
			{
				uint option = RegistryHelper.KEY_WOW64_64KEY;
			    string[] subKeyNames = RegistryHelper.GetSubKeyNames(@"SOFTWARE\Apache Software Foundation\Tomcat", option);
			    if (subKeyNames.Length == 0)
			    {
			        option = RegistryHelper.KEY_WOW64_32KEY;
			        subKeyNames = RegistryHelper.GetSubKeyNames(@"SOFTWARE\Apache Software Foundation\Tomcat", option);
			        if (subKeyNames.Length == 0)
			        {
			            return null;
			        }
			    }	
			    string installPath = null;
			    // "5.4" is the floor: only version names that compare greater than it are
			    // considered.
			    string version = "5.4";
			    string subKey = @"SOFTWARE\Apache Software Foundation\Tomcat\";
			    foreach (string versionName in subKeyNames)
			    {
			        // TomcatRealPath is called a second time to fetch the path once a version
			        // qualifies.
			        if (versionName.CompareTo(version) > 0 && TomcatRealPath(subKey, versionName, option) != null)
			        {
			            installPath = TomcatRealPath(subKey, versionName, option);
			            version = versionName;
			        }
			    }
			    return installPath;
			  
			}

		}
		
		/// <summary>
		/// Where a version key has no subkeys, its own "InstallPath" is read. Otherwise each
		/// service subkey's "InstallPath" is read in turn, and the last service listed wins, even
		/// if its value is null.
		/// </summary>
		private static string TomcatRealPath(string subKey, string subKeyName, uint option)
		{
			string path = null;
			string[] servicesNames = RegistryHelper.GetSubKeyNames(subKey + subKeyName, option);
			if (servicesNames.Length == 0)
			{
				path = RegistryHelper.GetValue(subKey + subKeyName, "InstallPath", option) as string;
			}
			else
			{
				foreach (string serviceName in servicesNames)
				{
					path = RegistryHelper.GetValue(subKey + subKeyName + "\\" + serviceName, "InstallPath", option) as string;
				}
			}
			return path;
		}		
		
		/// <summary>
		/// Follows the same selection as TomcatPath but returns the version name. When keys exist
		/// but none qualifies it returns "5.4" while TomcatPath returns null.
		/// </summary>
		public static string TomcatVersion
		{
			get
			{
				uint option = RegistryHelper.KEY_WOW64_64KEY;
			    string[] subKeyNames = RegistryHelper.GetSubKeyNames(@"SOFTWARE\Apache Software Foundation\Tomcat", option);
			    if (subKeyNames.Length == 0)
			    {
			        option = RegistryHelper.KEY_WOW64_32KEY;
			        subKeyNames = RegistryHelper.GetSubKeyNames(@"SOFTWARE\Apache Software Foundation\Tomcat", option);
			        if (subKeyNames.Length == 0)
			        {
			            return null;
			        }
			    }			    
			    string version = "5.4";
			    string subKey = @"SOFTWARE\Apache Software Foundation\Tomcat\";
			    foreach (string versionName in subKeyNames)
			    {
			        if (versionName.CompareTo(version) > 0 && TomcatRealPath(subKey, versionName, option) != null)
			        {
			            version = versionName;
			        }
			    }
			    return version;
			}
		}
	
		#region ICommandDefaultValueResolver Members

		/// <summary>
		/// With a JDK at &lt;home&gt;, value becomes &lt;home&gt;\bin\javac.exe and true is
		/// returned. Without one, it returns false with the bare "javac.exe".
		/// </summary>
		public bool GetDefaultValue(Jalnora.Common.Properties.IPropertyBag properties, out object value)
		{
			string jdkPath = JDKPath;
						
			if(jdkPath == null)
			{
				value = "javac.exe";
				return false;
			}
			
			value = Path.Combine(jdkPath, @"bin\javac.exe");
			return true;
		}
		
		#endregion
		
		#region IDefaultResolver Members
		private string[] m_dependencies = new string[0];
		
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
		#endregion
	}
	
	public class JDKDefaultResolver : IDefaultResolver
	{
		#region IDefaultResolver Members

		/// <summary>
		/// Always reports success. When the registry yields no JDK folder, the "JDK_DIR"
		/// configuration property is tried, and value can remain null or empty if that is missing
		/// too.
		/// </summary>
		public bool GetDefaultValue(Jalnora.Common.Properties.IPropertyBag properties, out object value)
		{
			value = JavaCompilerDefaultResolver.JDKPath;
			if(value == null || string.IsNullOrEmpty(value.ToString()))
			{
				string jdkDir;
				if(PropertiesHelper.GetConfigurationProperty("JDK_DIR", out jdkDir))
				{				
					value = jdkDir;										
				}
			}
			return true;
		}

		public string[] GetDependencies()
		{
			return new string[0];
		}

		#endregion
	}
}
