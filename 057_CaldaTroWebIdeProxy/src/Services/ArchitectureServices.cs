/*
 * Exposes read-only snapshots of installed patterns, extensions, object descriptors and user
 * controls through static accessors on ArchitectureServices. Each list property builds a new list
 * of wrapper objects on every read. The data comes from the pattern engine, the package manager or
 * the user controls manager. ModuleService forwards straight to the modules manager.
 * UserControlService runs resets of the control definitions under one shared lock.
 */
using System;
using System.Collections.Generic;
using Jalnora.Architecture.Common.Services;
using System.Reflection;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Packages;
using Jalnora.Common.Helpers.Generics;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Services;
using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Common.Helpers.IO;
using System.IO;
using Jalnora.Packages.Patterns.Definition;
using Jalnora.Packages.Patterns;
using Jalnora.Packages.Patterns.Magic;
using Jalnora.Architecture.Common.Helpers;

namespace CaldaTro.WebIdeProxy.Services
{
	public class ArchitectureServices
	{
		/// <summary>
		/// These instances are created once at type initialization. Most accessors below hand out
		/// the same shared objects, but Statistics builds a fresh service on each read.
		/// </summary>
		static UserControlService m_ucService = new UserControlService();
		static StatisticsService m_statService = new StatisticsService();
		static ExtensionService m_extensionsService = new ExtensionService();
		static ModuleService m_modulesService = new ModuleService();
		static PatternManagerService m_patternService = new PatternManagerService();

		/// <summary>
		/// Gets the User Control services.
		/// </summary>
		public static UserControlService UserControls
		{
			get { return m_ucService; }
		}

		/// <summary>
		/// Gets the statistics service.
		/// </summary>
		public static StatisticsService Statistics
		{
			get { return new StatisticsService(); }
		}

		/// <summary>
		/// Gets the extension services.
		/// </summary>
		public static ExtensionService Extensions
		{
			get { return m_extensionsService; }
		}

		/// <summary>
		/// Gets the module service.
		/// </summary>
		/// <value>The module service.</value>
		public static ModuleService Modules
		{
			get { return m_modulesService; }
		}

		/// <summary>
		/// Gets the pattern service.
		/// </summary>
		/// <value>The pattern service.</value>
		public static PatternManagerService PatternService
		{
			get { return m_patternService; }
		}

	}

	#region Pattern

	public class PatternManagerService
	{
		/// <summary>
		/// Builds one wrapper per pattern definition known to the engine, in the engine's order.
		/// </summary>
		public List<GxInstalledPattern> InstalledPatterns
		{
			get
			{
				List<GxInstalledPattern> res = new List<GxInstalledPattern>();

				foreach (PatternDefinition def in PatternEngine.Patterns)
				{
					res.Add(new GxInstalledPattern(def));
				}

				return res;
			}
		}

	}

	#endregion

	#region Modules

	public class ModuleService
	{
		public static ServerModules Modules
		{
			get { return ModulesManager.ServerModules; }
		}

		public static void Save()
		{
			ModulesManager.Save();
		}
	}

	public class GxInstalledPattern
	{
		public GxInstalledPattern()
		{
		}

		internal GxInstalledPattern(PatternDefinition def)
		{
			Name = def.Name;
			Description = def.Description;
			Manufacturer = def.Publisher;
			Version = def.Version.ToString();
		}

		public string Name { get; private set; }
		public string Description { get; private set; }
		public string Manufacturer { get; private set; }
		public string Version { get; private set; }
	}

	#endregion

	#region Extensions

	/// <summary>
	/// Extension Service. Returns the Extension information.
	/// </summary>
	public class ExtensionService
	{

		/// <summary>
		/// Gets the list of information of installed extensions.
		/// </summary>
		public List<ExtensionDefinition> InstalledExtensions
		{
			get
			{
				List<ExtensionDefinition> res = new List<ExtensionDefinition>();

				foreach (Jalnora.Architecture.Common.Packages.IGxPackage package in PackageManager.Manager.Packages)
				{
					// A package is reported only when its assembly carries a package attribute
					// that is not marked as core; packages without the attribute are skipped.
					PackageAttribute attr = TypeInformation.GetAttribute<PackageAttribute>(package.GetType().Assembly);
					if (attr != null)
						if (!attr.IsCore)
						{
							ExtensionDefinition ext = new ExtensionDefinition();
							ext.Name = package.Name;
							ext.Manufacturer = attr.Manufacturer;
							// If the package attribute gives no manufacturer, the assembly company
							// attribute is used; if that is absent too, Manufacturer stays null or
							// empty.
							if (string.IsNullOrEmpty(ext.Manufacturer))
							{
								AssemblyCompanyAttribute c = TypeInformation.GetAttribute<AssemblyCompanyAttribute>(package.GetType().Assembly);
								if (c != null)
									ext.Manufacturer = c.Company;
							}
							// The file version is read from the assembly of the package class type
							// named by the attribute, which need not be the package's own
							// assembly. Without that attribute, Version stays null.
							AssemblyFileVersionAttribute v = TypeInformation.GetAttribute<AssemblyFileVersionAttribute>(attr.PackageClassType.Assembly);
							if (v != null)
								ext.Version = v.Version;
							res.Add(ext);
						}
				}
				return res;
			}
		}


		public List<GxKBObjectDescriptor> InstalledDescriptors
		{
			get
			{
				// Descriptors are keyed by description, so only the first descriptor with a given
				// description is kept. The result comes out sorted by description under the
				// default string comparer.
				SortedList<string, GxKBObjectDescriptor> list = new SortedList<string, GxKBObjectDescriptor>();
				foreach (KBObjectDescriptor descriptor in PackageManager.Manager.GetKBObjectDescriptors())
				{
					if (!list.ContainsKey(descriptor.Description))
						list.Add(descriptor.Description, new GxKBObjectDescriptor(descriptor));
				}
				return new List<GxKBObjectDescriptor>(list.Values);
			}
		}

	}

	/// <summary>
	/// Extension definition wrapper.
	/// Exposes setter properties (<see cref="ExtensionService"/>
	/// </summary>
	public class ExtensionDefinition
	{
		public string Name { get; set; }
		public string Version { get; set; }
		public string Manufacturer { get; set; }
	}


	#endregion

	#region UserControls

	public class UserControlService
	{
		/// <summary>
		/// This lock is static, so every UserControlService instance shares it.
		/// </summary>
		static readonly object m_root = new object();


		public List<UserControlDefinition> Definitions
		{
			get { return WrapDefinitions(); }
		}

		/// <summary>
		/// Only resets take the lock; reads through Definitions do not.
		/// </summary>
		public void ReloadDefinitions()
		{
			lock (m_root)
			{
				CalroRaServices.UserControlsManager.Reset();
			}
		}

		private List<UserControlDefinition> WrapDefinitions()
		{
			List<UserControlDefinition> list = new List<UserControlDefinition>();
			foreach (ControlDefinition cd in CalroRaServices.UserControlsManager.ControlDefinitionCollection)
			{
				list.Add(new UserControlDefinition(cd));
			}
			return list;
		}

	}

	public class UserControlDefinition
	{
		/// <summary>
		/// Null when the object is built through the parameterless constructor; in that case every
		/// property below throws on access.
		/// </summary>
		CaldaTro.Common.Services.ControlDefinition m_uc;

		public UserControlDefinition()
		{
		}

		internal UserControlDefinition(ControlDefinition uc)
		{
			this.m_uc = uc;
		}

		public string Name
		{
			get { return m_uc.Name; }
		}

		public string Version
		{
			get { return m_uc.Version; }
		}

		public string Author
		{
			get { return m_uc.Author; }
		}


		#region Icon

		public string Icon
		{
			get
			{
				// Cuts the web startup path and one separator from the definition's physical
				// directory, joins the icon name and switches to forward slashes. For example,
				// directory C:\web\UC\Map with startup path C:\web and icon map.png gives
				// UC/Map/map.png. The directory must lie under the startup path. Without a toolbox
				// icon the result is an empty string.
				if (!string.IsNullOrEmpty(m_uc.ToolboxIcon))
				{
					// Convert from physical path to virtual.
					return Path.Combine(m_uc.GetDefinitionDirectory().Substring(PathHelper.WebStartupPath.Length + 1), m_uc.ToolboxIcon).Replace("\\", "/");
				}
				return string.Empty;
			}
		}

		#endregion

		public List<string> Categories
		{
			get { return m_uc.Categories; }
		}

	}

	#endregion
}
