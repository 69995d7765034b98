/*
 * Reads facts about assemblies: location, product and company attributes, version parts, a
 * formatted product version and an add-in directory held in the registry. Each parameterless
 * overload resolves Assembly.GetCallingAssembly itself and passes that assembly to its Assembly
 * overload, so the results describe the caller. GetProductVersion instead reads this library's own
 * assembly.
 */
using System;
using System.Reflection;
using System.IO;
using Jalnora.Common.Helpers.Generics;
using Microsoft.Win32;

namespace Jalnora.Common.Helpers.Assemblies
{
    public static class AssemblyHelper
    {
        public static string GetAssemblyDirectory()
        {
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
            return AssemblyHelper.GetVersion(assembly).Major.ToString();
        }

        public static string GetMinorVersion(Assembly assembly)
        {
            return AssemblyHelper.GetVersion(assembly).Minor.ToString();
        }

        public static string GetBuildVersion(Assembly assembly)
        {
            // System.Version reports -1 for an unset component, so an assembly versioned "1.2"
            // yields "-1" here and also from GetRevisionVersion.
            return AssemblyHelper.GetVersion(assembly).Build.ToString();
        }

        public static string GetRevisionVersion(Assembly assembly)
        {
            return AssemblyHelper.GetVersion(assembly).Revision.ToString();
        }

        public static string GetProductVersion()
        {
            string v = TypeInformation.GetAttribute<AssemblyInformationalVersionAttribute>(Assembly.GetExecutingAssembly()).InformationalVersion;
            string[] vs = v.Split('.');
            if (vs != null && vs.Length == 4)
            {
                v = string.Format("{0}.{1}.{2}", vs[0], vs[1], vs[3]);
                int update;
                // A third part that is not a number, or is zero or negative, adds no suffix and is
                // simply dropped.
                if (int.TryParse(vs[2], out update) && update > 0)
                {
                    v += string.Format(" U{0}", update);
                }
            }
            return v;
        }

        public static string GetVallevanAssemblyDirectory()
        {
            // Reads AddinsBinPath under HKEY_LOCAL_MACHINE. When either the key or the value is
            // absent, control falls through to the library directory at the end.
            RegistryKey key = Registry.LocalMachine.OpenSubKey(@"Software\JalnoRa\Vallevan\2010");
            if (key != null)
            {
                object binPath = key.GetValue("AddinsBinPath");
                if (binPath != null)
                {
                    string ret = (string)binPath;
                    // The registry path is returned ending in a backslash, so C:\Addins becomes
                    // C:\Addins\, unlike the fallback below. The cast above throws
                    // InvalidCastException if the value is not a string.
                    if (ret.EndsWith(@"\"))
                    {
                        return ret;
                    }
                    return ret + @"\";
                }
            }
            // GetAssemblyFullPath resolves the calling assembly from here, which is this library,
            // not the caller of GetVallevanAssemblyDirectory.
            return Path.GetDirectoryName(GetAssemblyFullPath());
        }
    }
}
