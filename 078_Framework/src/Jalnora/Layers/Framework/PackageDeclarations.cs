/*
 * Turns a package definition's service declarations into live services. For each declaration it
 * derives a type name, resolves it inside the package assembly and builds it through its
 * parameterless constructor. It then registers the service with the shared GxServiceManager and
 * returns the services keyed by declared name. Unresolvable or unbuildable services are traced and
 * skipped, while a name repeated within one package throws.
 */
using System;
using System.Collections.Generic;
using Jalnora.Common.Diagnostics;
using Jalnora.Common.Exceptions;
using Jalnora.Architecture.Common.Services;
using Jalnora.Architecture.Common.Packages;
using Jalnora.Packages.Definition;
using Jalnora.Layers.Framework.Resources;
using System.Reflection;

namespace Jalnora.Layers.Framework
{
	public class PackageDeclarations
	{
		private PackageDeclarations()
		{
		}

		//Returns the same "val" value if it is different to null,
		//otherwise returns String.Empty.
		public static string EmptyIfNull(string val)
		{
			if (val != null)
				return val;

			return String.Empty;
		}

		public static Dictionary<string, IGxService> ReadServices(IGxPackage package, Package packageDefinition, Assembly packageAssembly)
		{
			Dictionary<string, IGxService> properties = new Dictionary<string, IGxService>();

			if (packageDefinition.Services != null && packageDefinition.Services.Service != null)
			{
				string services_namespace = EmptyIfNull(packageDefinition.Services.@namespace);
				string services_autoTargetFormat = EmptyIfNull(packageDefinition.Services.autoTargetFormat);

				foreach (Service def_service in packageDefinition.Services.Service)
				{
					string code = EmptyIfNull(def_service.name);
					string name = EmptyIfNull(def_service.target);
					// Example: with autoTargetFormat "{0}Service" and name "Log" the target
					// becomes "LogService". Without a format, the name itself is used.
					if (name.Length == 0)
					{
						if (services_autoTargetFormat.Length > 0)
							name = String.Format(services_autoTargetFormat, code);
						else
							name = code;
					}

					if (properties.ContainsKey(code))
						throw new GxException(Messages.FormatServiceMustBeUniqueWithinPackage(code));

					// The namespace is prefixed only to unqualified names. "LogService" under
					// namespace "A.B" becomes "A.B.LogService", while "X.Y" is left as it is.
					if (services_namespace.Length > 0 && name.IndexOf('.') == -1)
						name = services_namespace + '.' + name;

					// Qualifying the type name with the assembly's full name makes Type.GetType
					// search the package assembly. If the type is not found, it returns null,
					// which CreateService handles.
					Type serviceType = Type.GetType(name + "," + packageAssembly.FullName);
					IGxService service = CreateService(code, serviceType);

					// A service with an empty name is not registered even when it was built.
					if (service != null && code.Length > 0)
					{
						// This can throw if the manager is already enabled or if another package
						// owns the id, which aborts the rest of the loop.
						GxServiceManager.Services.AddService(package, service);
						properties.Add(code, service);
					}
					else
					{
						System.Diagnostics.Trace.TraceError("Unable to create service " + code);
					}
				}
			}
			return properties;
		}

		static IGxService CreateService(string serviceName, Type serviceType)
		{
			if (serviceType == null)
			{
				System.Diagnostics.Trace.WriteLine(String.Format("Error loading '{0}' service", serviceName));
				return null;
			}
			else
			{
				try
				{
					// A type without a public parameterless constructor gives null here. The
					// failure on Invoke is then caught and logged below.
					ConstructorInfo ci = serviceType.GetConstructor(Type.EmptyTypes);
					// A built object that does not implement IGxService becomes null here. It is
					// traced and returned as null, so the caller skips it.
					IGxService service = ci.Invoke(null) as IGxService;
					if (service == null)
					{
						string err = string.Format("Service '{0}' doesn't implement IGxService", serviceName);
						System.Diagnostics.Trace.WriteLine(err);
					}

					return service;
				}
				catch (Exception ex)
				{
					ExceptionManager.LogException(String.Format("Error loading '{0}' service", serviceName), ex);
				}
			}

			return null;
		}
	}
}
