/*
 * Lookups run under one lock. Each lookup checks the cache of earlier successes, then
 * Type.GetType, then the loaded assemblies, and last the added folders. Only names that carry an
 * assembly part can be found in a folder, by loading that assembly's dll file. A successful result
 * is cached under the exact text asked for, so "A.B" and "A.B, Asm" are separate entries. A miss
 * is not cached, so a later lookup can still succeed after AddAssemblies or after another assembly
 * loads.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace Jalnora.Common.Properties
{
    /// <summary>
    /// Finds types by name: assembly-qualified names through Type.GetType, plain names in the
    /// loaded assemblies, and then in the assemblies of the folders added with AddAssemblies.
    /// </summary>
    public static class TypeLoader
    {
        /// <summary>
        /// One lock guards both the cache and the folder list.
        /// </summary>
        private static readonly object s_Lock = new object();
        private static readonly Dictionary<string, Type> s_Types = new Dictionary<string, Type>();
        private static readonly List<string> s_Directories = new List<string>();

        public static void AddAssemblies(string directory)
        {
            lock (s_Lock)
            {
                // Empty and repeated folders are ignored; folders are searched in the order they
                // were added.
                if (!string.IsNullOrEmpty(directory) && !s_Directories.Contains(directory))
                    s_Directories.Add(directory);
            }
        }

        public static Type GetType(string typeName, string assemblyName)
        {
            if (string.IsNullOrEmpty(assemblyName))
                return GetType(typeName);
            // For example, ("A.B", "Asm") becomes "A.B, Asm".
            return GetType(typeName + ", " + assemblyName);
        }

        /// <summary>
        /// The type of that name, or null when none is found.
        /// </summary>
        public static Type GetType(string typeName)
        {
            if (string.IsNullOrEmpty(typeName))
                return null;

            // The whole search, assembly loading included, runs under the lock, so concurrent
            // callers wait for one another.
            lock (s_Lock)
            {
                Type type;
                if (s_Types.TryGetValue(typeName, out type))
                    return type;

                type = Type.GetType(typeName, false);
                if (type == null)
                    type = FindLoaded(typeName);
                if (type == null)
                    type = FindInDirectories(typeName);
                if (type != null)
                    s_Types[typeName] = type;
                return type;
            }
        }

        private static string SimpleName(string typeName)
        {
            // "A.B, Asm, Version=1" gives "A.B".
            int comma = typeName.IndexOf(',');
            return (comma < 0 ? typeName : typeName.Substring(0, comma)).Trim();
        }

        private static string AssemblyPart(string typeName)
        {
            // "A.B, Asm, Version=1" gives "Asm"; a name without a comma gives null.
            int comma = typeName.IndexOf(',');
            if (comma < 0)
                return null;
            string rest = typeName.Substring(comma + 1);
            int next = rest.IndexOf(',');
            return (next < 0 ? rest : rest.Substring(0, next)).Trim();
        }

        /// <summary>
        /// Looks in the named assembly first; names of assemblies that this build merges into
        /// others (such as Jalnora.Common.Properties) find the type in whichever loaded assembly
        /// holds it.
        /// </summary>
        private static Type FindLoaded(string typeName)
        {
            string name = SimpleName(typeName);
            string assembly = AssemblyPart(typeName);
            Assembly[] loaded = AppDomain.CurrentDomain.GetAssemblies();
            foreach (Assembly candidate in loaded)
            {
                // The first pass only looks at assemblies whose simple name matches, ignoring
                // case.
                if (assembly != null && !string.Equals(candidate.GetName().Name, assembly, StringComparison.OrdinalIgnoreCase))
                    continue;
                Type type = candidate.GetType(name, false);
                if (type != null)
                    return type;
            }
            // A plain name has already been looked for everywhere, so there is no second pass.
            if (assembly == null)
                return null;
            // The second pass ignores the assembly name and takes the first loaded assembly that
            // has the type.
            foreach (Assembly candidate in loaded)
            {
                Type type = candidate.GetType(name, false);
                if (type != null)
                    return type;
            }
            return null;
        }

        private static Type FindInDirectories(string typeName)
        {
            // The assembly part names the file, for example "Asm" gives Asm.dll in each folder.
            string assembly = AssemblyPart(typeName);
            if (assembly == null)
                return null;
            foreach (string directory in s_Directories)
            {
                string path = Path.Combine(directory, assembly + ".dll");
                if (File.Exists(path))
                {
                    // LoadFrom also loads the assembly into the domain, so FindLoaded can find its
                    // other types from then on.
                    Type type = Assembly.LoadFrom(path).GetType(SimpleName(typeName), false);
                    if (type != null)
                        return type;
                }
            }
            return null;
        }
    }
}
