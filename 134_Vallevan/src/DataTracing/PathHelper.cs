using System;
using System.Runtime.InteropServices;
using Microsoft.Win32;
using System.IO;
using System.Reflection;
using System.Text;
using System.Xml.Schema;
using System.Xml.XPath;
using System.Globalization;
using DataTracing.Assemblies;

namespace DataTracing
{
	public class PathHelper
	{
		private static readonly object getLock = new object();

		[DllImport("kernel32.dll", EntryPoint = "GetShortPathName", CharSet = CharSet.Auto, SetLastError = true)]
		private static extern uint GetShortPathName(
			[MarshalAs(UnmanagedType.LPTStr)]string lpszLongPath,
			[MarshalAs(UnmanagedType.LPTStr)]StringBuilder lpszShortPath,
			uint cchBuffer);

		private static string m_CompanyName;
		private static string m_ProductName;
		private static string m_ProductVersion;

		private static void LoadInfo()
		{
			LoadInfo(Assembly.GetCallingAssembly());
		}

		private static void LoadInfo(Assembly assembly)
		{
			SetAssemblyInfo(
				AssemblyHelper.GetCompanyName(assembly),
				AssemblyHelper.GetProductName(assembly),
				AssemblyHelper.GetMajorVersion(assembly)
				);
		}

		/// <summary>
		/// Only empty fields are filled, so the first non-empty value for each field wins. Later
		/// calls, including the LoadInfo in GetDataPath, never overwrite it.
		/// </summary>
		public static void SetAssemblyInfo(
			string companyName,
			string productName,
			string majorVersion)
		{
			if (string.IsNullOrEmpty(m_CompanyName))
			{
				m_CompanyName = companyName;
			}
			if (string.IsNullOrEmpty(m_ProductName))
			{
				m_ProductName = productName;
			}
			if (string.IsNullOrEmpty(m_ProductVersion))
			{
				m_ProductVersion = majorVersion;
			}
		}

		public static void SetAssemblyInfo(Assembly assembly)
		{
			LoadInfo(assembly);
		}

		private static string GetUserAppDataPath()
		{
			return GetDataPath(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData));
		}

		private static string GetCommonAppDataPath()
		{
			return GetDataPath(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData));
		}

		private static string GetDataPath(string basePath)
		{
			LoadInfo();

			// For example, base "C:\ProgramData", company "Co", product "Prod" and major version 3
			// give "C:\ProgramData\Co\Prod\3".
			return string.Format(
				CultureInfo.CurrentCulture,
				@"{0}\{1}\{2}\{3}",
				basePath,
				m_CompanyName,
				m_ProductName,
				m_ProductVersion
				);
		}

		/// <summary>
		/// The path is built once under getLock and then reused. The directory is checked on every
		/// call and created again if it has been removed.
		/// </summary>
		private static string GetAppDataPath(bool user, ref string cachedPath)
		{
			if (cachedPath == null)
			{
				lock (getLock)
				{
					string path = user ? GetUserAppDataPath() : GetCommonAppDataPath();
					// An empty version leaves a trailing separator here. The format always
					// includes separators, so the string is never empty.
					if (path[path.Length - 1] == Path.DirectorySeparatorChar)
					{
						path = path.Substring(0, path.Length - 1);
					}
					cachedPath = path;
				}
			}
			if (!Directory.Exists(cachedPath))
			{
				Directory.CreateDirectory(cachedPath);
			}
			return cachedPath;
		}

		public static string GetWindowsPath()
		{
			string localMachineFolder = Environment.GetFolderPath(Environment.SpecialFolder.System);
			// This is the parent of the System folder. For example, "C:\Windows\System32" gives
			// "C:\Windows".
			return System.IO.Path.GetFullPath(localMachineFolder + @"\..");
		}

		public static string GetCurrentFrameworkPath()
		{
			return GetFrameworkPath(FrameworkVersion.Current);
		}

		private static string cachedCommonAppDataPath;
		public static string CommonAppDataPath
		{
			get
			{
				return GetAppDataPath(false, ref cachedCommonAppDataPath);
			}
		}

		private static string cachedUserDataPath;
		public static string UserAppDataPath
		{
			get
			{
				return GetAppDataPath(true, ref cachedUserDataPath);
			}
		}

		private static string startupPath;
		public static string StartupPath
		{
			get
			{
				// A value that was set is used only while its directory exists. Otherwise the
				// application domain base folder is returned.
				if (startupPath != null && Directory.Exists(startupPath))
				{
					return startupPath;
				}
				else
				{
					return AppDomain.CurrentDomain.BaseDirectory;
				}
			}
			set
			{
				startupPath = value;
			}
		}

		public static string PackagesPath
		{
			get
			{
				return Path.Combine(StartupPath, "Packages");
			}
		}

		public static string TemplatesPath
		{
			get
			{
				return Path.Combine(StartupPath, "Templates");
			}
		}

		public static string WebBinPath
		{
			get
			{
#pragma warning disable 618
				return System.IO.Path.Combine(WebStartupPath, "Bin");
#pragma warning restore 618
			}
		}

		public static string KBStartupPath
		{
			get
			{
				return Path.Combine(StartupPath, "Startup");
			}
		}

		private static string webStartupPath;
		/// <summary>
		/// Deprecated, use StartupPath.
		/// </summary>
		[Obsolete("Deprecated, use StartupPath")]
		public static string WebStartupPath
		{
			get
			{
				if (String.IsNullOrEmpty(webStartupPath))
				{
					string str = Assembly.GetExecutingAssembly().CodeBase;
					str = str.Replace("file:///", "");

					int indice = str.LastIndexOf("/");
					str = str.Substring(0, indice - 1);
					indice = str.LastIndexOf("/");
					str = str.Substring(0, indice);
					webStartupPath = str.Replace("/", "\\");
				}	
				return webStartupPath;
			}
			set
			{
				webStartupPath = value;
			}
		}

		public static string GetAssemblyLocation(Assembly assembly)
		{
			string str = assembly.CodeBase;
			str = str.Replace("file:///", "");
			return str.Replace("/", "\\");			
		}

		public static string GetAssemblyDirectory(Assembly assembly)
		{
			string str = GetAssemblyLocation(assembly);
			FileInfo fileInfo = new FileInfo(str);
			return fileInfo.DirectoryName;
		}

		public static string DefinitionsPath
		{
			get
			{
				// Unlike the other startup-relative paths, this one ends with a separator.
				return Path.Combine(StartupPath, @"Definitions\");
			}
		}

		/// <summary>
		/// Gets the framework path for the given version.
		/// </summary>
		public static string GetFrameworkPath(FrameworkVersion version)
		{
			switch (version)
			{
				case FrameworkVersion.V11:
					return Path.Combine(
						GetWindowsPath(),
						@"Microsoft.NET\Framework\v1.1.4322");
				case FrameworkVersion.V20:
					return Path.Combine(
						GetWindowsPath(),
						@"Microsoft.NET\Framework\v2.0.50727");
				case FrameworkVersion.V30:
					return Path.Combine(
						GetWindowsPath(),
						@"Microsoft.NET\Framework\v3.0");
				case FrameworkVersion.V35:
					return Path.Combine(
						GetWindowsPath(),
						@"Microsoft.NET\Framework\v3.5");
				// Current, and any value not listed, gives the folder of the running runtime's
				// core library.
				default:
					return Path.GetDirectoryName(typeof(object).Assembly.Location);
			}

		}

		/// <summary>
		/// Gets the path of the temporary folder.
		/// </summary>
		public static string TemporaryPath
		{
			get
			{
				return System.IO.Path.GetTempPath();
			}
		}

		public static Boolean IsValidPath(String path)
		{
            // Drive colons and backslashes are removed first, so "C:\dir" passes the file-name
            // check. "C:\" becomes empty and returns false, and null throws.
            path = path.Replace(Path.VolumeSeparatorChar.ToString(), ""); 
            path = path.Replace(Path.DirectorySeparatorChar.ToString(), "");
            if (String.IsNullOrEmpty(path) || path.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0)
                return false;
            return true;
		}

        public static Boolean IsValidFileName(String path)
        {            
            if (String.IsNullOrEmpty(path) || path.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0)
                return false;
            return true;
        }

        /// <summary>
        /// Only one trailing separator is added or removed. For example, "C:\a\\" with false
        /// becomes "C:\a\".
        /// </summary>
        public static string NormalizeDirectory(string directory, bool endWithSeparator)
		{
			if (directory.EndsWith(Path.DirectorySeparatorChar.ToString()))
			{
				if (endWithSeparator)
				{
					return directory;
				}
				else
				{
					return directory.Substring(0, directory.Length - 1);
				}
			}
			else
			{
				if (endWithSeparator)
				{
					return directory + Path.DirectorySeparatorChar;
				}
				else
				{
					return directory;
				}
			}

		}
		//<summary>
		//convierte los nombres de drives de red en los fisicos 
		//ej "Z:\fotos" a "\SERVER1\compartido\fotos"
		//</summary>
		public static string DriveLetterToNetworkPath(string path)
		{
			// The path must be absolute, because the Uri constructor throws on a relative one.
			// Only local paths on a drive of type Network are rewritten, using the RemotePath
			// value under HKCU\Network\<letter>.
			Uri uri = new Uri(path);
			if (uri.IsLoopback)
			{
				DriveInfo driveType = new DriveInfo(path);
				if (driveType.DriveType == DriveType.Network)
				{
					//obtiene el path remoto
					RegistryKey reg = Microsoft.Win32.Registry.CurrentUser;
					RegistryKey netKey = reg.OpenSubKey("Network\\" + driveType.Name.Substring(0,1), false);
					if (netKey == null)
					{
						return path;
					}
					string psPath = (string)netKey.GetValue("RemotePath");
					return Path.Combine(psPath, path.Replace(driveType.Name, ""));
				}
				else
				{
					return path;
				}
			}
			else
			{
				return path;
			}
		}

		public static string ToShortPathName(string longName)
		{
			// The buffer holds 256 characters, including the terminator.
			StringBuilder shortNameBuffer = new StringBuilder(256);
			uint bufferSize = (uint)shortNameBuffer.Capacity;
			GetShortPathName(longName, shortNameBuffer, bufferSize);
			return shortNameBuffer.ToString();
		}

		public static string MRIPath()
		{
			// The path is quoted so that spaces in StartupPath survive on a command line.
			return "\"" + Path.Combine(StartupPath, @"gxruby\win\ruby\bin\ruby") + "\"";
		}

        public static string GetLocalizableFile(string cultureName, string fileName)
        {
            if (!string.IsNullOrEmpty(cultureName))
            {
                string localizedPath = Path.Combine(Path.GetDirectoryName(fileName), cultureName);
                if (Directory.Exists(localizedPath))
                {
                    string localizedFile = Path.Combine(localizedPath, Path.GetFileName(fileName));
                    if (File.Exists(localizedFile))
                        return localizedFile;
                }
            }
            return fileName;
        }
    }

#if REPEATED_CLASS
    // A second FrameworkVersion; NetUse.cs holds the one that is built.
    public enum FrameworkVersion
    {
        Current,
        V11,
        V20,
        V30,
        V35
    }
#endif
}
