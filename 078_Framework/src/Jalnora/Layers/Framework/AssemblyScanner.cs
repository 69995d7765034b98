/*
 * Loads an assembly from a file path and reports whether it carries a package attribute. When it
 * does, it fills the package class's full type name, the UI flag and the compatibility version
 * through the ref parameters. Deriving from MarshalByRefObject lets callers in another application
 * domain invoke it through a proxy. Load failures turn into a false result, and only a missing
 * file is logged.
 */
using System;
using System.Reflection;
using Jalnora.Common.Diagnostics;
using Jalnora.Common.Exceptions;
using Jalnora.Architecture.Common.Packages;
using Jalnora.Common.Helpers.Generics;
using Jalnora.Layers.Framework.Resources;
using System.IO;

namespace Jalnora.Layers.Framework
{
	public class AssemblyScanner : MarshalByRefObject
	{
		public bool HasGXPackages(string assemblyName, ref string type, ref bool isUIPackage, ref int compatibility)
		{
			try
			{
				Assembly info = Assembly.LoadFrom(assemblyName);
				PackageAttribute att = TypeInformation.GetAttribute<PackageAttribute>(info);
				bool foundPackageType = (att != null);
				if (foundPackageType)
				{
					type = att.PackageClassType.FullName;
					isUIPackage = att.IsUIPackage;

					// Reset to 0 first, so an assembly without a compatibility attribute reports
					// 0. When no package attribute is found, all three ref values keep whatever
					// the caller passed in.
					compatibility = 0;
					PackageCompatibilityAttribute packageCompatibility = TypeInformation.GetAttribute<PackageCompatibilityAttribute>(info);
					if (packageCompatibility != null)
						compatibility = packageCompatibility.Version;
				}
				return foundPackageType;
			}
			catch (BadImageFormatException)
			{
				//Not a .NET module, can't have declarations in it.
				return false;
			}
			catch (ReflectionTypeLoadException)
			{
				//Problem loading assembly, can't have declarations in it.
				return false;
			}
			catch (FileNotFoundException ex)
			{
				ExceptionManager.LogException(Messages.FormatFileNotFoundWhileLoadingPackage(assemblyName, ex), ex);
				return false;
			}
		}
	}
}
