/*
 * Resolves the folders the application works with: startup-relative folders, per-user and
 * machine-wide data folders, framework and temp folders, relative paths, and conversions between
 * drive letters, UNC paths and share paths using the registry and WMI. The data folders are built
 * from company, product and version values kept in static fields. These fields are filled only
 * while empty, so the first SetAssemblyInfo call, or the first data-path access, fixes them. The
 * two data paths are computed once, then cached in static fields guarded by a lock. StartupPath
 * anchors most other paths and is also what HiddenFeatureFlag uses.
 */
#region Usings
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.IO;
using System.Runtime.InteropServices;
using System.Reflection;
using Jalnora.Common.Helpers.Assemblies;
using Jalnora.Common.Helpers.Resources;
using System.Management;
using Microsoft.Win32;
using System.Xml.Serialization;
#endregion

namespace Jalnora.Common.Helpers.IO
{
    public class PathHelper
    {
        #region 属性
        /// <summary>
        /// Company, product and major version used as data-folder segments; once non-empty they are
        /// never replaced.
        /// </summary>
        private static string m_CompanyName;
        private static string m_ProductName;
        private static string m_ProductVersion;
        /// <summary>
        /// Filled on the first CommonAppDataPath / UserAppDataPath access and reused after that.
        /// </summary>
        private static string cachedCommonAppDataPath;
        private static string cachedUserDataPath;
        private static readonly object getLock = new object();
        #endregion

        #region 加载INFO
        /// <summary>
        /// 加载公司产品信息.
        /// </summary>
        private static void LoadInfo()
        {
            // GetCallingAssembly is evaluated from inside LoadInfo, whose only caller is
            // GetDataPath in this class, so the info normally comes from the assembly that holds
            // PathHelper.
            LoadInfo(Assembly.GetCallingAssembly());
        }

        private static void LoadInfo(Assembly assembly)
        {
            // Only the major version becomes a path segment.
            SetAssemblyInfo(AssemblyHelper.GetCompanyName(assembly), AssemblyHelper.GetProductName(assembly), AssemblyHelper.GetMajorVersion(assembly));
        }

        public static void SetAssemblyInfo(string companyName, string productName, string majorVersion)
        {
            // Each field is set independently: a null or empty argument leaves that field open for
            // a later call to fill.
            if (string.IsNullOrEmpty(m_CompanyName))
                m_CompanyName = companyName;
            if (string.IsNullOrEmpty(m_ProductName))
                m_ProductName = productName;
            if (string.IsNullOrEmpty(m_ProductVersion))
                m_ProductVersion = majorVersion;
        }

        /// <summary>
        /// 加载公司产品信息.
        /// </summary>
        public static void SetAssemblyInfo(Assembly assembly)
        {
            LoadInfo(assembly);
        }
        #endregion

        #region 结果路径是某个应用程序目录对应的路径
        /// <summary>
        /// Gets the user's application data path.
        /// </summary>
        /// <value>The user app data path.</value>
        private static string GetUserAppDataPath()
        {
            // Per-user data folder, for example Roaming\Co\Prod\3 under the user's profile.
            return GetDataPath(
                Environment.GetFolderPath(
                    Environment.SpecialFolder.ApplicationData));
        }

        /// <summary>
        /// Gets the common data path.
        /// </summary>
        /// <value>The common app data path.</value>
        private static string GetCommonAppDataPath()
        {
            // Machine-wide counterpart of GetUserAppDataPath, rooted in CommonApplicationData.
            return GetDataPath(
                Environment.GetFolderPath(
                    Environment.SpecialFolder.CommonApplicationData));
        }

        /// <summary>
        /// 返回指定文件夹的下级文件路径，该路径反映了产品信息.
        /// </summary>
        /// <param name="basePath">The base path.</param>
        /// <returns></returns>
        private static string GetDataPath(string basePath)
        {
            // Runs on every call, but it fills only fields that are still empty, so values set
            // earlier by SetAssemblyInfo remain in use.
            LoadInfo();

            // With base C:\ProgramData, company Co, product Prod and version 3, this gives
            // C:\ProgramData\Co\Prod\3. A null part becomes an empty segment and leaves a doubled
            // backslash.
            const string format = "{0}\\{1}\\{2}\\{3}";
            string path = m_CompanyName;
            string product = m_ProductName;
            string version = m_ProductVersion;

            return string.Format(CultureInfo.CurrentCulture, format, basePath, path, product, version);
        }

        /// <summary>
        /// Gets a dir under appData Folder.
        /// </summary>
        /// <param name="user">if set to <c>true</c> [user].</param>
        /// <param name="cachedPath">The cached path.</param>
        /// <returns></returns>
        private static string GetAppDataPath(bool user, ref string cachedPath)
        {
            // cachedPath is a ref to one of the static cache fields, so the assignment inside the
            // lock persists for later calls.
            if (cachedPath == null)
            {
                lock (getLock)
                {
                    string appDataPath = user ? GetUserAppDataPath() : GetCommonAppDataPath();
                    //拼缀目录时，如果上级目录是根，则末端有'\'，其他情况没有
                    if (appDataPath[appDataPath.Length - 1] == Path.DirectorySeparatorChar)
                        appDataPath = appDataPath.Substring(0, appDataPath.Length - 1);
                    // The stored path never has a trailing separator.
                    cachedPath = appDataPath;
                }
            }

            // Runs on every access, so callers get an existing folder even if it was deleted after
            // being cached.
            if (!Directory.Exists(cachedPath))
                Directory.CreateDirectory(cachedPath);

            return cachedPath;
        }

        /// <summary>
        /// 获取当前windows系统的目录（如C:\Windows)
        /// </summary>
        public static string GetWindowsPath()
        {
            string systemPath = Environment.GetFolderPath(System.Environment.SpecialFolder.System);
            // Parent of the System folder, for example C:\Windows\System32 becomes C:\Windows.
            return Path.GetFullPath(systemPath + "\\..");
        }

        /// <summary>
        /// 获取当前运行的Framework的目录
        /// </summary>
        public static string GetCurrentFrameworkPath()
        {
            return GetFrameworkPath(FrameworkVersion.Current);
        }

        /// <summary>
        /// Gets the公共应用数据路径.
        /// </summary>
        /// <value>The公共应用数据路径.</value>
        public static string CommonAppDataPath
        {
            get { return GetAppDataPath(false, ref cachedCommonAppDataPath); }
        }

        /// <summary>
        /// 获取用户级应用数据路径.
        /// </summary>
        /// <value>The user app data path.</value>
        public static string UserAppDataPath
        {
            get { return GetAppDataPath(true, ref cachedUserDataPath); }
        }
        #endregion

        #region 获取产品指定目录的物理文件路径

        /// <summary>
        /// 程序目录
        /// </summary>
        private static string startupPath;

        /// <summary>
        /// Gets the path from which the application started.
        /// </summary>
        /// <value>The startup path.</value>
        public static string StartupPath
        {
            get {
                // A value set through the setter is used only while that directory exists;
                // otherwise the AppDomain base directory is returned.
                if (startupPath != null && Directory.Exists(startupPath))
                    return startupPath;
                return AppDomain.CurrentDomain.BaseDirectory; }
            set { startupPath = value; }
        }

        /// <summary>
        /// Gets the packages path.
        /// </summary>
        /// <value>The packages path.</value>
        public static string PackagesPath
        {
            get { return Path.Combine(StartupPath, "Packages"); }
        }

        /// <summary>
        /// Gets the templates path.
        /// </summary>
        /// <value>The templates path.</value>
        public static string TemplatesPath
        {
            get { return Path.Combine(StartupPath, "Templates"); }
        }

        /// <summary>
        /// 程序目录
        /// </summary>
        private static string webStartupPath;
        
        /// <summary>
        /// Gets the Web Bin path.
        /// </summary>
        /// <value>The web bin path.</value>
        public static string WebBinPath
        {
            // Reads the backing field rather than the WebStartupPath getter, so WebStartupPath
            // must have been read or set first; with a null field Path.Combine throws
            // ArgumentNullException.
            get { return Path.Combine(webStartupPath, "Bin"); }
        }

        public static string KBStartupPath
        {
            get { return Path.Combine(StartupPath, "Startup"); }
        }

        /// <summary>
        /// Gets the path from which the Web application started
        /// (the upper-level directory from the Bin folder).
        /// </summary>
        /// <value>The web startup path.</value>
        [Obsolete("Deprecated, use StartupPath")]
        public static string WebStartupPath
        {
            get
            {
                // Computed lazily from the executing assembly's CodeBase and kept until set again.
                if (String.IsNullOrEmpty(webStartupPath))
                {
                    string webLocation = Assembly.GetExecutingAssembly().CodeBase;
                    // On systems whose separator is '/', the leading slash is kept so the path
                    // stays absolute.
                    webLocation = webLocation.Replace("file:///", Path.DirectorySeparatorChar == '/' ? "/" : "");

                    //remove assembly name
                    int last = webLocation.LastIndexOf("/");
                    webLocation = webLocation.Substring(0, last - 1);
                    //remove containing folder
                    last = webLocation.LastIndexOf("/");
                    webLocation = webLocation.Substring(0, last);

                    webStartupPath = webLocation.Replace("/", "\\");
                }
                return webStartupPath;
            }
            set { webStartupPath = value; }
        }

        public static string GetAssemblyLocation(Assembly assembly)
        {
            string webLocation = assembly.CodeBase;
            webLocation = webLocation.Replace("file:///", "");

            return webLocation.Replace("/", "\\");
        }

        public static string GetAssemblyDirectory(Assembly assembly)
        {
            string webLocation = GetAssemblyLocation(assembly);

            // FileInfo only parses the path here, so the file does not have to exist.
            FileInfo aInfo = new FileInfo(webLocation);
            return aInfo.DirectoryName;
        }

        /// <summary>
        /// 定义文件夹的物理位置
        /// </summary>
        public static string DefinitionsPath
        {
            // A trailing separator is appended, so callers can concatenate a file name directly.
            get { return Path.Combine(StartupPath, "Definitions") + Path.DirectorySeparatorChar; }
        }

        /// <summary>
        /// Gets the framework path (like C:\Windows\Microsoft.NET\Framework\v2.0.50727).
        /// </summary>
        /// <param name="version">The version.</param>
        /// <returns></returns>
        public static string GetFrameworkPath(FrameworkVersion version)
        {
            // Listed versions map to fixed folders under the Windows directory. Any other value
            // falls to default: the folder of the assembly that defines System.Object in the
            // running process.
            switch (version)
            {
                case FrameworkVersion.V11:
                    return Path.Combine(GetWindowsPath(), @"Microsoft.NET\Framework\v1.1.4322");
                case FrameworkVersion.V20:
                    return Path.Combine(GetWindowsPath(), @"Microsoft.NET\Framework\v2.0.50727");
                case FrameworkVersion.V30:
                    return Path.Combine(GetWindowsPath(), @"Microsoft.NET\Framework\v3.0");
                case FrameworkVersion.V35:
                    return Path.Combine(GetWindowsPath(), @"Microsoft.NET\Framework\v3.5");
                case FrameworkVersion.v4:
                    return Path.Combine(GetWindowsPath(), @"Microsoft.NET\Framework\v4.0.30319");
                default:
                    return Path.GetDirectoryName(typeof(object).Assembly.Location);
            }
        }
        #endregion

        #region 获取临时文件指定目录
        public static string TemporaryPath
        {
            get { return Path.GetTempPath(); }
        }

        public static string CreateTemporaryPath(string baseFormat)
        {
            // GetRandomFileName returns a name with a dot, which is removed, so baseFormat exp_
            // gives something like exp_k2j4x0qzabc.
            string fileName = baseFormat + Path.GetRandomFileName().Replace(".", String.Empty);
            string temporaryPath = Path.Combine(TemporaryPath, fileName);
            // The folder is only registered with TempIOManager.Single, not created.
            TempIOManager.Single.AddTempDirectory(temporaryPath);
            return temporaryPath;
        }

        #endregion

        #region 相对路径计算.

        /// <summary>
        /// 计算从某个文件夹到另一个目录或文件之间的相对值.
        /// </summary>
        /// <param name="fromDirectory">From directory.</param>
        /// <param name="toPath">To path.</param>
        /// <returns></returns>
        public static string RelativePathTo(string fromDirectory, string toPath)
        {
            if (fromDirectory == null)
                throw new ArgumentNullException("fromDirectory");

            if (toPath == null)
                throw new ArgumentNullException("toPath");

            // Roots are compared case-insensitively, and only when both paths are rooted.
            if (Path.IsPathRooted(fromDirectory) &&
                Path.IsPathRooted(toPath) &&
                string.Compare(Path.GetPathRoot(fromDirectory), Path.GetPathRoot(toPath), true) != 0)
                throw new ArgumentException(Messages.FormatPathsWithDifferentPathRoots(fromDirectory, toPath));

            // Only DirectorySeparatorChar splits sections, so '/' inside a path stays part of a
            // section.
            string[] fromSections = fromDirectory.Split(Path.DirectorySeparatorChar);
            string[] toSections = toPath.Split(Path.DirectorySeparatorChar);

            int length = Math.Min(fromSections.Length, toSections.Length);
            int lastCommon = -1;

            for (int i = 0; i < length; i++)
            {
                // Sections match case-insensitively; lastCommon ends as the index of the last
                // shared leading section.
                if (string.Compare(fromSections[i], toSections[i], true) != 0)
                    break;
                else
                    lastCommon = i;
            }

            // No shared first section, as with two relative paths that start differently, is
            // rejected rather than answered with a path.
            if (lastCommon == -1)
                throw new ArgumentException(Messages.FormatPathsWithDifferentPrefixPath(fromDirectory, toPath));

            List<string> relativePath = new List<string>();

            // Empty sections, such as the one after a trailing separator, add no "..".
            for (int i = lastCommon + 1; i < fromSections.Length; i++)
                if (fromSections[i].Length > 0)
                    relativePath.Add("..");

            for (int i = lastCommon + 1; i < toSections.Length; i++)
                relativePath.Add(toSections[i]);

            // From C:\a\b to C:\a\c\d.txt: lastCommon is 1, b adds "..", then c and d.txt follow,
            // giving ..\c\d.txt.
            return string.Join(Path.DirectorySeparatorChar.ToString(), relativePath.ToArray());
        }

        /// <summary>
        /// Determines whether [is valid path] [the specified path].
        /// </summary>
        /// <param name="path">The path.</param>
        /// <returns></returns>
        public static bool IsValidPath(string path)
        {
            // Volume and directory separators are removed, so C:\a\b is checked as Cab. A path
            // that is only separators becomes empty and is rejected.
            path = path.Replace(Path.VolumeSeparatorChar.ToString(), "");
            path = path.Replace(Path.DirectorySeparatorChar.ToString(), "");
            return (!string.IsNullOrEmpty(path) && path.IndexOfAny(Path.GetInvalidFileNameChars()) < 0);
        }

        /// <summary>
        /// Determines whether [is valid file name] [the specified path].
        /// </summary>
        /// <param name="path">The path.</param>
        /// <returns></returns>
        public static bool IsValidFileName(string path)
        {
            return (!string.IsNullOrEmpty(path) && path.IndexOfAny(Path.GetInvalidFileNameChars()) < 0);
        }

        /// <summary>
        /// Normalizes a directory to end a slash or not.
        /// </summary>
        /// <param name="directory">The directory.</param>
        /// <param name="endWithSeparator">if set to <c>true</c> [end with separator].</param>
        /// <returns></returns>
        public static string NormalizeDirectory(string directory, bool endWithSeparator)
        {
            // Only one trailing separator is added or removed; a\\ with false becomes a\.
            if (directory.EndsWith(Path.DirectorySeparatorChar.ToString()))
            {
                if (endWithSeparator)
                    return directory;
                else
                    return directory.Substring(0, directory.Length - 1);
            }
            else
            {
                if (endWithSeparator)
                    return directory + Path.DirectorySeparatorChar;
                else
                    return directory;
            }
        }

        /// <summary>   
        /// 将本地路径转换为得到其通用名称 UNC路径  
        /// "\\\\Computer\\系统文档\\打印机\\xxx.pdf"   
        /// </summary>   
        /// <param name="sFilePath">本地路径</param>   
        /// <returns>通用名称 UNC路径</returns>   
        public static string GetUniversalName(string sFilePath)
        {
            if (sFilePath == string.Empty || sFilePath.IndexOf(":") > 1)
                return sFilePath;

            if (sFilePath.StartsWith(@"\"))
                return new Uri(sFilePath).ToString();
            else
            {
                // Takes the drive part, such as Z:, and escapes backslashes and quotes so it fits
                // inside the quoted WQL literal.
                string localName = sFilePath.Substring(0, 2).Replace("\\", "\\\\").Replace("'", "\\'");
                ManagementObjectSearcher mos = new   
                    ManagementObjectSearcher("SELECT RemoteName FROM win32_NetworkConnection WHERE LocalName = '" + localName + "'");
                foreach (ManagementObject mo in mos.Get())
                {
                    string localPath = mo["RemoteName"] as string;
                    localPath += sFilePath.Substring(2);
                    return new Uri(localPath).ToString();
                }
            }
            // Reached when no network connection matches the drive.
            return sFilePath;
        }

        /// <summary>
        /// True when the path, after drive-to-network mapping, is a loopback URI; a network-mapped
        /// drive becomes a UNC host and so gives false.
        /// </summary>
        public static bool IsLocal(string path)
        {
            try
            {
                string localPath = DriveLetterToNetworkPath(path);
                Uri filepath = new Uri(localPath);
                return filepath.IsLoopback;
            }
            catch
            {
                // Any failure, including a relative path that Uri cannot parse, counts as local.
                return true;
            }
        }


        /// <summary>
        /// For \\srv\docs\a.txt the directory root is \\srv\docs, whose last section docs is
        /// matched against the server's share names. If the share's local path is D:\Docs, the
        /// result is D:\Docs\a.txt.
        /// </summary>
        public static string UNCToLocalPath(string path)
        {
            string localPath;

            try
            {
                localPath = DriveLetterToNetworkPath(path); //dealing with drive letters

                Uri filepath = new Uri(localPath);
                string machine = filepath.Host;
                string drvRoot = Directory.GetDirectoryRoot(localPath);
                string[] directories = drvRoot.Split(Path.DirectorySeparatorChar);

                // The WMI query is made only for UNC paths with a host name; other paths come back
                // as mapped.
                if (filepath.IsUnc && machine != null && machine.Length > 0
                    && directories != null && directories.Length > 0)
                {
                    string root = directories[directories.Length - 1];
                    ManagementClass m_Class = new ManagementClass(string.Format(@"\\{0}\root\cimv2:Win32_Share", machine));
                    foreach (ManagementObject m_Item in m_Class.GetInstances())
                    {
                        // Share names are compared case-insensitively, and the first match wins.
                        if (((string)m_Item["Name"]).ToLower() == root.ToLower())
                        {
                            localPath = localPath.Replace(drvRoot, (string)m_Item["Path"]);
                            return localPath;
                        }
                    }
                }
                return localPath;
            }
            catch (Exception)
            {
                // Any error, such as an unreachable server or denied WMI access, returns the input
                // unchanged.
                return path;
            }

        }

        /// <summary>
        /// Relative paths make new Uri throw; IsLocal and UNCToLocalPath catch that.
        /// </summary>
        public static string DriveLetterToNetworkPath(string path)
        {
            Uri filepath = new Uri(path);
            // Only local-style paths on a network drive are rewritten; every other path is
            // returned as given.
            if (filepath.IsLoopback)
            {
                DriveInfo d = new DriveInfo(path);
                if (d.DriveType == DriveType.Network)
                {
                    RegistryKey k1 = Registry.CurrentUser;
                    RegistryKey k2 = k1.OpenSubKey(@"Network\" + d.Name.Substring(0, 1), false);
                    // A mapping that is not persisted has no registry entry; the live connection is used instead.
                    if (k2 == null)
                        return new Uri(GetUniversalName(path)).LocalPath;
                    // For Z:\x\y.txt with RemotePath \\srv\share, the drive name Z:\ is removed
                    // and the result is \\srv\share\x\y.txt.
                    string machine = (string) k2.GetValue("RemotePath");

                    return Path.Combine(machine, path.Replace(d.Name, ""));

                }
                return path;
            }
            return path;
        }

        #region short path

        [DllImport("kernel32.dll", CharSet = CharSet.Auto, SetLastError = true)]
        static extern uint GetShortPathName(
            [MarshalAs(UnmanagedType.LPTStr)] string lpszLongPath,
            [MarshalAs(UnmanagedType.LPTStr)] StringBuilder lpszShortPath,
            uint cchBuffer);

        public static string ToShortPathName(string longName)
        {
            // Passes a 256-character buffer along with its capacity; the API's return value is not
            // checked.
            StringBuilder s = new StringBuilder(256);
            uint iSize = (uint)s.Capacity;
            GetShortPathName(longName, s, iSize);
            return s.ToString();
        }

        #endregion
        #endregion

        #region 获取一些指定可执行文件的路径

        public static string MRIPath()
        {
            // Quoted so that a startup path containing spaces survives as one command-line
            // argument.
            return "\"" + Path.Combine(StartupPath, @"gxruby\win\ruby\bin\ruby") + "\"";
        }
        #endregion

        #region 获取本地化文件
        /// <summary>
        /// Returns a localizable file path trying to find the file in the culture folder if exists. If not uses the default file.
        /// </summary>
        /// <param name="cultureName">Name of the culture.</param>
        /// <param name="fileName">Name of the file.</param>
        /// <returns></returns>
        public static string GetLocalizableFile(string cultureName, string fileName)
        {
            //if it has a special culture
            if (!string.IsNullOrEmpty(cultureName))
            {
                //it gets the culture folder to ensure exist
                string cultureDirectory = Path.Combine(Path.GetDirectoryName(fileName), cultureName);
                // For fileName C:\app\Templates\t.xml and culture es, this looks for
                // C:\app\Templates\es\t.xml.
                if (Directory.Exists(cultureDirectory))
                {
                    //it gets the culture file to ensure exist
                    string cultureFilePath = Path.Combine(cultureDirectory, Path.GetFileName(fileName));
                    if (File.Exists(cultureFilePath))
                        return cultureFilePath;
                }
            }
            // Returned when no culture is given or the culture folder or file is missing.
            return fileName;
        }
        #endregion
    }
}
