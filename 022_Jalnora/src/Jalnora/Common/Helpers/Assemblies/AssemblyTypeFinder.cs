/*
 * Loads an assembly from a file path, reads its one assembly-level attribute of a given
 * AssemblyTypeAttribute kind and returns the Type that attribute names. The methods form a chain:
 * CreateAssemblyObject calls the two-parameter GetAssemblyType. That method adds a base-class or
 * interface check to the one-parameter GetAssemblyType, which does the loading and the attribute
 * lookup. Most failures are reported as GxException with the assembly's file name in the message.
 */
using System;
using System.IO;
using System.Reflection;
using Jalnora.Common.Diagnostics;

namespace Jalnora.Common.Helpers.Assemblies
{
    /// <summary>
    /// Can be used to find types in assemblies that were not loaded before.
    /// </summary>
    public static class AssemblyTypeFinder
    {
        /// <summary>
        /// Gets the type.
        /// </summary>
        /// <typeparam name="TAttribute">The type of the attribute.</typeparam>
        /// <param name="assemblyPath">The assembly path.</param>
        /// <returns></returns>
        public static Type GetAssemblyType<TAttribute>(string assemblyPath) where TAttribute : AssemblyTypeAttribute
        {
            // An empty path is rejected the same way as null, with ArgumentNullException.
            if (assemblyPath == null || assemblyPath.Length == 0)
            {
                throw new ArgumentNullException("assemblyPath");
            }

            string assemblyName = Path.GetFileName(assemblyPath);

            // Checking existence first gives a message that names the file and its folder. Below,
            // only FileLoadException is wrapped, so other load exceptions reach the caller
            // unchanged.
            if (!File.Exists(assemblyPath))
            {
                throw new GxException(string.Format("Assembly '{0}' not found in '{1}'", assemblyName, Path.GetDirectoryName(assemblyPath)));
            }

            Assembly assembly;

            try
            {
                assembly = Assembly.LoadFrom(assemblyPath);
            }
            catch (FileLoadException ex)
            {
                throw new GxException(string.Format("Assembly '{0}' could not be loaded: {1}", assemblyName, ex.Message));
            }

            // The filter matches TAttribute and its subclasses, so the as cast below cannot give
            // null. Zero matches fail the Length check, and so do several matches from different
            // attribute classes.
            object[] attributes = assembly.GetCustomAttributes(typeof(TAttribute), false);
            if (attributes.Length != 1)
            {
                throw new GxException(string.Format("Assembly '{0}' does not contain an attribute of type '{1}'", assemblyName, typeof(TAttribute).Name));
            }
            Type foundType;
            TAttribute asmType = attributes[0] as TAttribute;
            foundType = asmType.Type;
            if (foundType == null)
            {
                throw new GxException(string.Format("Assembly '{0}' does not contain an attribute of type '{1}'", assemblyName, typeof(TAttribute).Name));
            }

            return foundType;
        }

        /// <summary>
        /// Gets the type.
        /// </summary>
        /// <typeparam name="TAttribute">The type of the attribute.</typeparam>
        /// <typeparam name="TExpectedType">Type of the expected type.</typeparam>
        /// <param name="assemblyPath">The assembly path.</param>
        /// <returns></returns>
        public static Type GetAssemblyType<TAttribute, TExpectedType>(string assemblyPath) where TAttribute : AssemblyTypeAttribute
            where TExpectedType : class
        {
            Type foundType = GetAssemblyType<TAttribute>(assemblyPath);
            // IsSubclassOf covers base classes and the interface lookup covers interfaces, but a
            // found type equal to TExpectedType passes neither test and is rejected. For example,
            // with TExpectedType IDisposable, a class implementing it gives an index of 0 or more
            // and is accepted.
            if (!foundType.IsSubclassOf(typeof(TExpectedType)) && Array.IndexOf(foundType.GetInterfaces(), typeof(TExpectedType)) == -1)
            {
                throw new GxException(string.Format("The type found in assembly '{0}' ({1}) is not derived from '{2}'", Path.GetFileName(assemblyPath), foundType.Name, typeof(TExpectedType).Name));
            }

            return foundType;
        }

        /// <summary>
        /// Creates the assembly object.
        /// </summary>
        /// <typeparam name="TAttribute">The type of the attribute.</typeparam>
        /// <typeparam name="TExpectedType">Type of the expected type.</typeparam>
        /// <param name="assemblyPath">The assembly path.</param>
        /// <param name="parameters">The parameters.</param>
        /// <returns></returns>
        public static TExpectedType CreateAssemblyObject<TAttribute, TExpectedType>(string assemblyPath, params object[] parameters) where TAttribute : AssemblyTypeAttribute
            where TExpectedType : class
        {
            Type foundType = GetAssemblyType<TAttribute, TExpectedType>(assemblyPath);
            // A null array, as from passing null explicitly, becomes empty, so Activator looks for
            // a public parameterless constructor. With arguments it picks the constructor matching
            // their types, and when no constructor matches, Activator throws its own exception
            // rather than a GxException.
            if (parameters == null)
            {
                parameters = new object[0];
            }
            object foundObject = Activator.CreateInstance(foundType, parameters);
            if (foundObject == null)
            {
                throw new GxException(string.Format("The type found in assembly '{0}' ({1}) could not be created", Path.GetFileName(assemblyPath), foundType.Name));
            }

            // Checks the created object itself, so the cast on return cannot throw.
            if (!(foundObject is TExpectedType))
            {
                throw new GxException(string.Format("The type found in assembly '{0}' ({1}) is not derived from '{2}'", Path.GetFileName(assemblyPath), foundType.Name, typeof(TExpectedType).Name));
            }

            return (TExpectedType)foundObject;
        }

    }
}
