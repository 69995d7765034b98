/*
 * Reads identity data from assemblies: location, product and company attributes, and version
 * numbers, either for a given assembly or for the one whose code made the call. The parameterless
 * overloads capture the calling assembly and pass it to the assembly overloads. The product
 * version and the add-ins directory come from string handling and a registry lookup.
 */
using System;
using System.Reflection;
using DataTracing;
using Microsoft.Win32;
using System.IO;

namespace DataTracing.Assemblies
{
    public static class AssemblyHelper
    {
        public static string GetAssemblyDirectory()
        {
            // GetCallingAssembly gives the assembly of the method that called this one, so a
            // caller in another assembly gets its own directory.
            Assembly assembly = Assembly.GetCallingAssembly();
            return Path.GetDirectoryName(assembly.Location);
        }

        public static string GetAssemblyFullPath()
        {
            Assembly assembly = Assembly.GetCallingAssembly();
            return assembly.Location;
        }

        public static string GetProductName()
        {
            return GetProductName(Assembly.GetCallingAssembly());
        }
        /// <summary>
        /// An assembly without the product attribute makes GetAttribute return null, so reading
        /// Product throws; GetCompanyName behaves the same way.
        /// </summary>
        public static string GetProductName(Assembly assembly)
        {
            return TypeInformation.GetAttribute<AssemblyProductAttribute>(assembly).Product;
        }
        public static string GetCompanyName()
        {
            return GetCompanyName(Assembly.GetCallingAssembly());
        }
        public static string GetCompanyName(Assembly assembly)
        {
            return TypeInformation.GetAttribute<AssemblyCompanyAttribute>(assembly).Company;
        }
        public static Version GetVersion()
        {
            return GetVersion(Assembly.GetCallingAssembly());
        }
        public static Version GetVersion(Assembly assembly)
        {
            return assembly.GetName().Version;
        }
        public static string GetMajorVersion(Assembly assembly)
        {
            return GetVersion(assembly).Major.ToString();
        }
        public static string GetMinorVersion(Assembly assembly)
        {
            return GetVersion(assembly).Minor.ToString();
        }
        public static string GetBuildVersion(Assembly assembly)
        {
            return GetVersion(assembly).Build.ToString();
        }
        public static string GetRevisionVersion(Assembly assembly)
        {
            return GetVersion(assembly).Revision.ToString();
        }

        public static string GetProductVersion()
        {
            string version = TypeInformation.GetAttribute<AssemblyInformationalVersionAttribute>(Assembly.GetExecutingAssembly()).InformationalVersion;
            string[] versionInfo = version.Split('.');
            if ((versionInfo != null) && (versionInfo.Length == 4))
            {
                version = string.Format("{0}.{1}.{3}", versionInfo[0], versionInfo[1], versionInfo[2], versionInfo[3]);
                int update;
                if (int.TryParse(versionInfo[2], out update) && (update > 0))
                {
                    version += string.Format(" U{0}", update);
                }
            }
            return version;
        }

        /// <summary>
        /// A registry path always comes back with one trailing backslash; without the key or value,
        /// the fallback directory has no trailing separator.
        /// </summary>
        public static string GetVallevanAssemblyDirectory()
        {
            RegistryKey key = Registry.LocalMachine.OpenSubKey(@"Software\JalnoRa\Vallevan\2010");
            if (key != null)
            {
                object value = key.GetValue("AddinsBinPath");
                if (value != null)
                {
                    string path = (string)value;
                    if (path.EndsWith("\\"))
                        return path;
                    return path + "\\";
                }
            }
            return Path.GetDirectoryName(GetAssemblyFullPath());
        }
    }
}
