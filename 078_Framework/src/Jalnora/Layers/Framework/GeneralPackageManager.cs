/*
 * Discovers package assemblies in a packages folder, loads them, and keeps registries of the
 * object, part, model, entity, category, operation and extension descriptors they contribute.
 * ScanPackages inspects each DLL in an auxiliary AppDomain and builds a catalog. LoadPackages then
 * loads the compatible, not manually disabled entries on a thread pool through LoadPackage and
 * AttemptLoadPackage, which add each instance to m_Packages. InitializePackages must run next: it
 * initializes each public package, which fills the descriptor registries, then loads derived
 * object types, lets packages replace services, registers buffered document managers and calls
 * PostInitialize. Lookups read those registries afterwards; only m_Packages and m_ReservedOutputs
 * are guarded by locks.
 */
#region snippet_Using
using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Packages;
using Jalnora.Architecture.Common.Services;
using Jalnora.Architecture.UI.Framework.Objects;
using Jalnora.Architecture.UI.Framework.Services;
using Jalnora.Common.Collections;
using Jalnora.Common.Exceptions;
using Jalnora.Common.Helpers.Generics;
using Jalnora.Common.Helpers.IO;
using Jalnora.Common.Helpers.Threading;
using Jalnora.Common.Properties;
using Jalnora.Common.Tracing;
using Jalnora.Layers.Framework.Resources;
using Jalnora.Udm.Framework;
using Jalnora.Udm.Framework.References;
using ICSharpCode.SharpZipLib.Zip;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
#endregion

namespace Jalnora.Layers.Framework
{
	#region snippet_Class

	/// <summary>
	/// Holds the loaded packages and what they contribute; a shared instance is exposed through
	/// Manager, and the public constructor also allows separate instances.
	/// </summary>
	public class GeneralPackageManager : IGxPackageManager
	{
		#region snippet_MemberFields
		// Per package 
		private readonly Dictionary<Guid, IGxPackage> m_Packages;
		/// <summary>
		/// Several object descriptors can share a class id. Lookups treat index 0 as the fallback
		/// and scan later entries for derived descriptors. InitializePackages adds every package's
		/// base descriptors before any derived ones, so the order fits.
		/// </summary>
		private readonly MultiDictionary<Guid, KBObjectDescriptor> m_KBObjectDescriptors;
		private readonly Dictionary<Guid, KBObjectPartDescriptor> m_KBObjectPartDescriptors;
		private readonly Dictionary<Guid, KBObjectCategoryDescriptor> m_KBObjectCategoryDescriptors;
		/// <summary>
		/// Keyed by each descriptor's own Id, but GetKBModelDescriptor(KBModel) reads only the list
		/// stored under typeof(KBModel).GUID.
		/// </summary>
		private readonly MultiDictionary<Guid, KBModelDescriptor> m_KBModelDescriptors;
		private readonly Dictionary<Guid, KBModelPartDescriptor> m_KBModelPartDescriptors;
		private readonly Dictionary<Guid, KBEntityDescriptor> m_KBEntityDescriptors;
		private readonly Dictionary<Guid, IExtensionManager> m_ExtensionManagers;
		/// <summary>
		/// One entry per KB location and descriptor id; AddMissingTypeDescriptor prevents
		/// duplicates.
		/// </summary>
		private readonly List<KBMissingDescriptor> m_MissingDescriptors;
		/// <summary>
		/// Filled during initialization and emptied by LoadDocumentManagers once the UI document
		/// manager is available.
		/// </summary>
		private readonly List<IDocumentManagerMap> m_DocumentManagers;
		/// <summary>
		/// The list itself is the lock object for every read and write of reserved ranges.
		/// </summary>
		private readonly List<ReservedOutputType> m_ReservedOutputs;
		private readonly Dictionary<Guid, KBOperationDescriptor> m_KBOperationDescriptors;
		/// <summary>
		/// Uses the default string comparer, so name lookups here are case-sensitive, unlike
		/// FilterByName.
		/// </summary>
		private readonly Dictionary<string, KBOperationDescriptor> m_KBOperationDescriptorsByName;
		/// <summary>
		/// Raw value as set; the PackagesDirectory getter decides whether it is usable.
		/// </summary>
		private string m_PackagesDirectory;

		/// <summary>
		/// Guards m_Packages only; the descriptor registries are not locked.
		/// </summary>
		private readonly object m_PackagesLock;
		protected static GeneralPackageManager m_Manager;
		/// <summary>
		/// Set only for the duration of InitializePackages and reset in its finally block, even
		/// when a step throws.
		/// </summary>
		private bool m_IsInitializingPackage = false;
		/// <summary>
		/// -1 means the assembly attribute has not been read yet; afterwards it holds the cached
		/// value.
		/// </summary>
		private static int m_PackageCompatibilityVersion = -1;
		#endregion

		/// <summary>
		/// Creates empty registries only; nothing is loaded until LoadPackages or AddPackage is
		/// called.
		/// </summary>
		public GeneralPackageManager()
		{
			#region snippet_Constructor

			m_Packages = new Dictionary<Guid, IGxPackage>();
			m_KBObjectDescriptors = new MultiDictionary<Guid, KBObjectDescriptor>();
			m_KBObjectPartDescriptors = new Dictionary<Guid, KBObjectPartDescriptor>();
			m_KBObjectCategoryDescriptors = new Dictionary<Guid, KBObjectCategoryDescriptor>();
			m_KBModelPartDescriptors = new Dictionary<Guid, KBModelPartDescriptor>();
			m_KBEntityDescriptors = new Dictionary<Guid, KBEntityDescriptor>();
			m_ExtensionManagers = new Dictionary<Guid, IExtensionManager>();
			m_DocumentManagers = new List<IDocumentManagerMap>();
			m_ReservedOutputs = new List<ReservedOutputType>();
			m_KBOperationDescriptors = new Dictionary<Guid, KBOperationDescriptor>();
			m_KBOperationDescriptorsByName = new Dictionary<string, KBOperationDescriptor>();
			m_KBModelDescriptors = new MultiDictionary<Guid, KBModelDescriptor>();
			m_PackagesLock = new object();
			m_MissingDescriptors = new List<KBMissingDescriptor>();
			#endregion
		}

		#region snippet_Manager

		public static GeneralPackageManager Manager
		{
			get
			{
				// Created lazily on first access; subclasses can assign m_Manager themselves
				// because the field is protected.
				return m_Manager ?? (m_Manager = new GeneralPackageManager());
			}
		}
		#endregion

		/// <summary>
		/// Specidies the directory for GxPackages
		/// </summary>
		public string PackagesDirectory
		{
			get
			{
				// Falls back to PathHelper.PackagesPath when the configured value is empty,
				// relative or not an existing folder; for example, setting "Packages" still yields
				// PathHelper.PackagesPath.
				if (!string.IsNullOrEmpty(m_PackagesDirectory) && Path.IsPathRooted(m_PackagesDirectory) && Directory.Exists(m_PackagesDirectory))
					return m_PackagesDirectory;
				return PathHelper.PackagesPath;
			}
			// Stored unchecked; validation happens on every read.
			set { m_PackagesDirectory = value; }
		}

		#region snippet_InitializePackages

		/// <summary>
		/// Runs several passes in a fixed order, each over a fresh snapshot of Packages. Every
		/// package is initialized before any derived types load, and services are enabled before
		/// document managers and PostInitialize.
		/// </summary>
		public void InitializePackages(IGxServiceProvider services)
		{
			m_IsInitializingPackage = true;
			try
			{
				// InitializePackage catches and logs its own exceptions, so one failing package
				// does not stop the others.
				foreach (IGxPackage package in Packages)
				{
					if (package.IsPublic())
					{
    					InitializePackage(package, services);
                    }
				}

                // Derived descriptors are added only after every package's base descriptors, so
                // they sit after index 0 in m_KBObjectDescriptors.
                foreach (IGxPackage package in Packages)
                {
                    if (package.IsPublic())
                    {
                        LoadKBObjectDerivedTypes(package);
                    }
                }

                // Unlike the other passes, this one does not check IsPublic: any loaded package
                // implementing IServicesExtension may replace services, before EnableServices
                // runs.
                foreach (IGxPackage package in Packages)
                {
                    IServicesExtension extension = package as IServicesExtension;
                    if (extension != null)
                    {
                        services.ReplaceServices(extension);
                    }
                }

				services.EnableServices();

				// If no UI document manager exists yet, the buffered maps stay in
				// m_DocumentManagers for a later call.
				LoadDocumentManagers();
				// PostInitialize is not wrapped in a try, so an exception here leaves
				// InitializePackages and skips the remaining packages; the finally block still
				// clears the flag.
				foreach (IGxPackage package in Packages)
				{
					if (package.IsPublic())
					{
						PostInitializePackage(package);
					}
				}
			}
			finally
			{
				m_IsInitializingPackage = false;
			}
		}
		#endregion

		internal void LoadDocumentManagers()
		{
			// The buffer is cleared only after its maps are handed over, so they are not lost when
			// the UI service is missing and are not added twice by a second call.
			if (UIServices.IsDocumentManagerAvailable)
			{
				foreach (IDocumentManagerMap map in m_DocumentManagers)
				{
					UIServices.DocumentManager.AddDocumentManager(map.ObjectType, map.Manager);
				}

				m_DocumentManagers.Clear();
			}
		}

		#region snippet_InstallPackages
		/// <summary>
		/// Calls Install on every loaded package, public or not.
		/// </summary>
		public void InstallPackages()
		{
			// An exception from one package's Install is logged, and the remaining packages
			// are still installed.
			foreach (IGxPackage package in Packages)
			{
				try
				{
					package.Install();
				}
				catch (Exception ex)
				{
					ExceptionManager.LogException(ex);
				}
			}
		}
		#endregion

		#region snippet_AddCategories
		/// <summary>
		/// Runs once for each package initialized with an object type provider. Each time it
		/// rewrites the "All" category under Guid.Empty and then stores the package's categories by
		/// id, so a later package replaces an earlier one with the same id, including Guid.Empty.
		/// </summary>
		private void LoadCategories(IObjectTypeProvider iObjectTypeProvider)
		{
			if (iObjectTypeProvider != null)
			{
				const string allCategory = "All";
				string allCategoryName = allCategory;
				if (UIServices.IsProductInfoAvailable)
				{
					// The product info service, when present, supplies the display name used
					// instead of the literal "All".
					allCategoryName = UIServices.ProductInfo.GetDefaultCategoryName();
				}
				KBObjectCategoryDescriptor allCategoryDesc = new KBObjectCategoryDescriptor(Guid.Empty, allCategoryName, Resources.Images.DefaultCategory);
				m_KBObjectCategoryDescriptors[allCategoryDesc.Id] = allCategoryDesc;
				foreach (KBObjectCategoryDescriptor category in iObjectTypeProvider.GetCategories())
					m_KBObjectCategoryDescriptors[category.Id] = category;
			}
		}
		#endregion

		/// <summary>
		/// Reads PackageCompatibilityAttribute from this class's own assembly once and caches it;
		/// if the attribute is absent the value is 0. For example, with Version 3 only catalog
		/// entries whose CompatibilityVersion is 3 are loaded.
		/// </summary>
		private static int PackageCompatibilityVersion
		{
			get
			{
				if (m_PackageCompatibilityVersion < 0)
				{
					m_PackageCompatibilityVersion = 0;
					Assembly assembly = Assembly.GetAssembly(typeof(GeneralPackageManager));
                    PackageCompatibilityAttribute attr = TypeInformation.GetAttribute<PackageCompatibilityAttribute>(assembly);
                    if (attr != null)
                        m_PackageCompatibilityVersion = attr.Version;
				}
				return m_PackageCompatibilityVersion;
			}
		}

		/// <summary>
		/// Returns the compatibility version of the Package manager
		/// </summary>
		public int CompatibilityVersion
		{
			get
			{
				return PackageCompatibilityVersion;
			}
		}

		#region snippet_LoadPackages
		/// <summary>
		/// With scan set, the given catalog is used only to exclude manually disabled types, and a
		/// fresh catalog from the packages folder replaces it. Those excluded types do not appear
		/// in the returned catalog at all.
		/// </summary>
		public virtual void LoadPackages(bool scan, ref PackagesCatalog catalog)
		{
			PackagesCatalog thePackages = catalog;
			if (scan)
				thePackages = ScanPackages(catalog);
			using (SmartThreadPool executor = new SmartThreadPool())
			{
				List<IWorkItemResult> workers = new List<IWorkItemResult>();
				// Entries are skipped when ManualDisabled or when their version differs from
				// PackageCompatibilityVersion; each skip is traced.
				foreach (InstalledPackage package in thePackages.Packages)
				{
					if (!package.ManualDisabled)
					{
						if (package.CompatibilityVersion == PackageCompatibilityVersion)
						{
							// Loads run concurrently on pool threads; AddPackage takes
							// m_PackagesLock, so concurrent registrations are serialized.
							workers.Add(executor.QueueWorkItem(new WorkItemCallback(LoadPackage), package));
						}
						else
						{
							TraceManager.Debug(string.Format("Compatibility: cannot load package '{0}' with version '{1}', expecting version '{2}'", package.Type, package.CompatibilityVersion, PackageCompatibilityVersion));
							Trace.WriteLine(string.Format("Compatibility: cannot load package '{0}' with version '{1}', expecting version '{2}'", package.Type, package.CompatibilityVersion, PackageCompatibilityVersion));
						}
					}
					else
					{
						TraceManager.Debug(string.Format("Package '{0}' is disabled", package.Type));
					}
				}

				// Blocks until every queued load has finished, so the Enabled flags in the catalog
				// are final before it is returned.
				executor.WaitForIdle();
				executor.Shutdown();
				// Lets later requests by assembly name find package assemblies that were loaded
				// with LoadFrom.
				AppDomain.CurrentDomain.AssemblyResolve += CurrentDomain_AssemblyResolve;
				// Types that property definitions name with their assembly (a resolver's handlers in a library of
				// the packages, such as 072's) are found in the packages' folder.
				TypeLoader.AddAssemblies(PackagesDirectory);
				// The caller's ref variable receives the catalog that was actually loaded, with
				// failed entries now disabled.
				catalog = thePackages;
			}
		}

		/// <summary>
		/// Thread-pool callback: state must be an InstalledPackage. Entries already disabled count
		/// as success without being loaded; a failed load marks the entry disabled and returns
		/// false.
		/// </summary>
		public object LoadPackage(Object state)
		{
			InstalledPackage installedPackage = state as InstalledPackage;
			if (installedPackage.Enabled)
			{
				if (AttemptLoadPackage(installedPackage) == null)
				{
					installedPackage.Enabled = false;
					return false;
				}
			}
			return true;
		}
		#endregion

		#region snippet_InstallPackages

		/// <summary>
		/// Install package from .zip file based on Path
		/// </summary>
		/// <param name="path">The path from which the .zip</param>
		/// <returns>Returns if a package is installed successfully</returns>
		public bool InstallPackage(string path)
		{
			// A null destination makes the two-argument overload use PackagesDirectory.
			return InstallPackage(path, null);
		}

		/// <summary>
		/// Installs a package from a .zip file indicating the destination repo path
		/// </summary>
		/// <param name="packagePath">Path to .zip</param> <param name="destinationPath">Path to destination folder</param>
		/// <returns>Returns if the package is installed successfully</returns>
		public bool InstallPackage(string packagePath, string destinationPath)
		{
			// A .zip (matched case-insensitively) is extracted into the destination; any other
			// file is copied there, overwriting a file of the same name. Returns false when the
			// source is missing or when copying or extracting throws (logged). The package is not
			// loaded here.
			if (string.IsNullOrEmpty(destinationPath))
			{
				destinationPath = PackagesDirectory;
			}

			if (!File.Exists(packagePath))
			{
				return false;
			}

			try
			{
				if (packagePath.ToLower().EndsWith(".zip"))
				{
					FastZip zip = new FastZip();
					zip.ExtractZip(packagePath, destinationPath, string.Empty);
				}
				else
				{
					string destFile = Path.Combine(destinationPath, Path.GetFileName(packagePath));
					File.Copy(packagePath, destFile, true);
				}
			}
			catch (Exception ex)
			{
				ExceptionManager.LogException(ex);
				return false;
			}
			return true;
		}
		#endregion

		#region snippet_UnloadPackages
		/// <summary>
		/// Close is not guarded, so an exception from one package stops the loop before the
		/// registry is cleared.
		/// </summary>
		public void UnloadPackages()
		{
			foreach (IGxPackage package in Packages)
			{
				package.Close();
			}
			lock (m_PackagesLock)
			{
				m_Packages.Clear();
			}
		}
		#endregion

		/// <summary>
		/// Subscribe the AssemblyResolve event, because in Load method we don't know the path where is the 
		/// assembly and CLR don't allow this search, so in here can be relocated. 
		/// </summary>
		private Assembly CurrentDomain_AssemblyResolve(object sender, ResolveEventArgs args)
		{
			foreach (IGxPackage package in Packages)
			{
				Assembly assembly = package.GetType().Assembly;
				// When the name has no comma, or starts with one, the whole name is compared.
				string dinamicAssemblyName = args.Name.IndexOf(",") > 0 ? args.Name.Substring(0, args.Name.IndexOf(",")) : args.Name;
				if (string.Compare(assembly.GetName().Name, dinamicAssemblyName, true) == 0)
				{
					return assembly;
				}
			}

			return null;
		}

		private PackagesCatalog ScanPackages(PackagesCatalog catalog)
		{
			// Scans the configured packages folder and marks every found entry enabled.
			return ScanPackages(catalog, PackagesDirectory, true);
		}

		/// <summary>
		/// Only top-level *.dll files are inspected, and one file's exception is logged without
		/// stopping the scan. Entries come out in file order with the enabled flag given here, and
		/// types manually disabled in exclude are left out. Inspection happens in a separate
		/// AppDomain that is unloaded at the end.
		/// </summary>
		public PackagesCatalog ScanPackages(PackagesCatalog exclude, string path, bool enabled)
		{
			List<string> excludedPackages = new List<string>();
			if (exclude != null)
			{
				foreach (InstalledPackage package in exclude.Packages)
				{
					if (package.ManualDisabled)
					{
						excludedPackages.Add(package.Type);
					}
				}
			}
			AppDomainSetup setup = new AppDomainSetup();

			// Set the other setup properties as appropriate
			setup.ApplicationBase = AppDomain.CurrentDomain.BaseDirectory;
			setup.PrivateBinPath = AppDomain.CurrentDomain.RelativeSearchPath;
			setup.ConfigurationFile = ExceptionManager.ConfigurationFile;

			AppDomain newDomain = AppDomain.CreateDomain("PackageLoaderAux", AppDomain.CurrentDomain.Evidence, setup);
			AssemblyScanner scanner;
			try
			{
				// The type name is built from the runtime type's namespace, so a subclass in
				// another namespace, or any failure to create the remote scanner, falls back to a
				// scanner in the current domain.
				scanner = (AssemblyScanner)(newDomain.CreateInstanceAndUnwrap(Assembly.GetExecutingAssembly().FullName, this.GetType().Namespace + ".AssemblyScanner"));
			}
			catch
			{
				scanner = new AssemblyScanner();
			}
			PackagesCatalog newCatalog = new PackagesCatalog();
			if (Directory.Exists(path))
			{
				foreach (string filePath in Directory.GetFiles(path, "*.dll"))
				{
					try
					{
						TraceManager.Debug(string.Format("Scanning package '{0}'", Path.GetFileName(filePath)));
						string type = string.Empty;
						bool isUIPackage = true;
						int compatibilityVersion = 0;
						// The ref arguments start from the defaults above for every file and are
						// filled in by the scanner only when the file holds a package.
						if (scanner.HasGXPackages(filePath, ref type, ref isUIPackage, ref compatibilityVersion))
						{
							if (!excludedPackages.Contains(type))
							{
								InstalledPackage package = new InstalledPackage();
								package.Type = type;
								package.IsUIPackage = isUIPackage;
								package.Enabled = enabled;
								package.Assembly = Path.GetFileName(filePath);
								package.CompatibilityVersion = compatibilityVersion;
								newCatalog.Packages.Add(package);
								TraceManager.Debug(string.Format("Package '{0}' added", Path.GetFileName(filePath)));
							}
						}

					}
					catch (Exception exception)
					{
						ExceptionManager.LogException(exception);
					}
				}
			}
			AppDomain.Unload(newDomain);
			return newCatalog;
		}

		/// <summary>
		/// Only object descriptors count; a model or part id gives false.
		/// </summary>
		public bool IsKBObject(Guid entityClass)
		{
			return GetKBObjectDescriptor(entityClass) != null;
		}

		/// <summary>
		/// Checks object descriptors first, then parts, then entities and models; a model
		/// descriptor id is reported as KBEntity.
		/// </summary>
		public DescriptorType GetDescriptorType(Guid entityType)
		{
			if (GetKBObjectDescriptor(entityType) != null)
			{
				return DescriptorType.KBObject;
			}
			if (GetKBObjectPartDescriptor(entityType) != null)
			{
				return DescriptorType.KBObjectPart;
			}
			if (m_KBEntityDescriptors.ContainsKey(entityType) || m_KBModelDescriptors.ContainsKey(entityType))
			{
				return DescriptorType.KBEntity;
			}
			return DescriptorType.Unknown;
		}

		public void AddMissingTypeDescriptor(string kbLocation, IEntityDescriptor descriptor)
		{
			// Duplicates are matched by location, ignoring case under the current culture,
			// together with the descriptor id.
			if (!m_MissingDescriptors.Any(md => md.KBLocation.Equals(kbLocation, StringComparison.CurrentCultureIgnoreCase) && md.MissingDescriptor.Id.Equals(descriptor.Id)))
			{
				m_MissingDescriptors.Add(new KBMissingDescriptor() { KBLocation = kbLocation, MissingDescriptor = descriptor });
			}
		}

		/// <summary>
		/// Returns the live list, not a copy.
		/// </summary>
		public IEnumerable<KBMissingDescriptor> GetMissingDescriptors()
		{
			return m_MissingDescriptors;
		}

		/// <summary>
		/// The chooser vets the catalog entry before the assembly loads and the instance after it
		/// is created. Any exception, including a type name missing from the assembly, is logged
		/// and yields null, as does a rejected package.
		/// </summary>
		private IGxPackage AttemptLoadPackage(InstalledPackage package)
		{
			try
			{
				if (!PackageChooser.Chooser.IsValidDefinition(package))
				{
					return null;
				}
				Assembly assembly = Assembly.LoadFrom(Path.Combine(PackagesDirectory, package.Assembly));
				Type type = assembly.GetType(package.Type);
				IGxPackage packageDefinition = Activator.CreateInstance(type) as IGxPackage;
				if (PackageChooser.Chooser.IsValidPackage(packageDefinition))
				{
					AddPackage(packageDefinition);
					// When called through LoadPackages, PackageLoaded handlers run on a pool
					// thread.
					OnPackageLoaded(packageDefinition.Name, packageDefinition.Id);
					return packageDefinition;
				}
			}
			catch (Exception exception)
			{
				ExceptionManager.LogException(Messages.FormatCannotLoadPackageIn(package.Assembly), exception);
				return null;
			}
			return null;
		}

		/// <summary>
		/// Dictionary.Add throws on a duplicate entity id; inside InitializePackage that stops the
		/// rest of this package's loading steps, while earlier entries stay registered.
		/// </summary>
		private void LoadKBEntitiesTypes(IGxPackage package)
		{
			if (package.GetObjectTypeProvider() != null)
			{
				foreach (KBEntityDescriptor descriptor in package.GetObjectTypeProvider().GetKBEntityDescriptors())
				{
					m_KBEntityDescriptors.Add(descriptor.Id, descriptor);
				}
			}
		}

		/// <summary>
		/// Part ids must be unique across packages, for the same reason as entity ids.
		/// </summary>
		private void LoadKBObjectPartTypes(IGxPackage package)
		{
			if (package.GetObjectPartTypeProvider() != null)
			{
				foreach (KBObjectPartDescriptor descriptor in package.GetObjectPartTypeProvider().GetKBObjectPartDescriptors())
				{
					m_KBObjectPartDescriptors.Add(descriptor.Id, descriptor);
				}
			}
		}

		/// <summary>
		/// Model part ids must also be unique across packages.
		/// </summary>
		private void LoadKBModelPartTypes(IGxPackage package)
		{
			if (package.GetModelPartTypeProvider() != null)
			{
				foreach (KBModelPartDescriptor descriptor in package.GetModelPartTypeProvider().GetKBModelPartDescriptors())
				{
					m_KBModelPartDescriptors.Add(descriptor.Id, descriptor);
				}
			}
		}

		private void LoadKBObjectTypes(IGxPackage package)
		{
			if (package.GetObjectTypeProvider() != null)
			{
				LoadKBObjectDescriptors(package.GetObjectTypeProvider().GetKBObjectDescriptors());
			}
		}

		/// <summary>
		/// Derived descriptors go into the same multi-dictionary as base ones, after them, so
		/// GetKBObjectDescriptor(KBObject) can prefer them.
		/// </summary>
		private void LoadKBObjectDerivedTypes(IGxPackage package)
		{
			if (package.GetObjectTypeProvider() != null)
			{
				LoadKBObjectDescriptors(package.GetObjectTypeProvider().GetKBObjectDerivedDescriptors().Cast<KBObjectDescriptor>());
			}
		}

		/// <summary>
		/// Both name and id must be unique. The name map is updated first, so a duplicate id throws
		/// after the name entry has already been stored.
		/// </summary>
		private void LoadOperationDefinitions(IGxPackage package)
		{
			if (package.GetOperationTypeProvider() != null)
			{
				foreach (KBOperationDescriptor d in package.GetOperationTypeProvider().GetOperationDescriptors())
				{
					m_KBOperationDescriptorsByName.Add(d.Name, d);
					m_KBOperationDescriptors.Add(d.Id, d);
				}
			}
		}

		/// <summary>
		/// Appends under the descriptor's id; several descriptors for one class id are kept, in
		/// insertion order.
		/// </summary>
		private void LoadKBObjectDescriptors(IEnumerable<KBObjectDescriptor> descriptorCollection)
		{
			foreach (KBObjectDescriptor descriptor in descriptorCollection)
			{
				m_KBObjectDescriptors.Add(descriptor.Id, descriptor);
			}
		}

		/// <summary>
		/// Lets other code tell whether it is running inside InitializePackages.
		/// </summary>
		public bool IsInitializingPackage
		{
			get
			{
				return m_IsInitializingPackage;
			}
		}

		/// <summary>
		/// A package with an id already registered replaces the earlier instance.
		/// </summary>
		public void AddPackage(IGxPackage package)
		{
			lock (m_PackagesLock)
			{
				m_Packages[package.Id] = package;
			}
		}

		public void RemovePackage(IGxPackage package)
		{
			lock (m_PackagesLock)
			{
				m_Packages.Remove(package.Id);
			}
		}

		public IGxPackage GetPackage(Guid idPackage)
		{
			lock (m_PackagesLock)
			{
				IGxPackage package;
				m_Packages.TryGetValue(idPackage, out package);
				return package;
			}
		}

		public IEnumerable<IGxPackage> Packages
		{
			get
			{
				lock (m_PackagesLock)
				{
					// A copied list taken under the lock, so callers can iterate while other
					// threads add or remove packages.
					return m_Packages.Values.ToList();
				}
			}
		}

		/// <summary>
		/// Null when no part has that id.
		/// </summary>
		public KBObjectPartDescriptor GetKBObjectPartDescriptor(Guid partType)
		{
			KBObjectPartDescriptor descriptor;
			m_KBObjectPartDescriptors.TryGetValue(partType, out descriptor);
			return descriptor;
		}

		#region snippet_PackageLoaded

		public event PackageLoadedHandler PackageLoaded;

		/// <summary>
		/// Raised from AttemptLoadPackage once a package has been accepted and registered.
		/// </summary>
		private void OnPackageLoaded(string packageName, Guid packageGuid)
		{
			if (PackageLoaded != null)
			{
				PackageLoaded(packageName, packageGuid);
			}
		}
		#endregion

		#region snippet_BeforeInitializePackages

		public event BeforeInitializePackageHandler BeforeInitializePackage;

		/// <summary>
		/// Raised at the start of InitializePackage, before the package's declarations are read.
		/// </summary>
		private void OnAboutToInitializePackage(string packageName, Guid packageGuid)
		{
			if (BeforeInitializePackage != null)
			{
				BeforeInitializePackage(packageName, packageGuid);
			}
		}
		#endregion

		public KBModelPartDescriptor GetKBModelPartDescriptor(Guid partType)
		{
			KBModelPartDescriptor descriptor;
			m_KBModelPartDescriptors.TryGetValue(partType, out descriptor);
			return descriptor;
		}

		public string GetEntityReferenceDescription(KBModel model, EntityReference entityReference, EntityDescriptionMode mode)
		{
			// Mode To uses the reference's target; every other mode uses its source.
			EntityKey entityKey = mode == EntityDescriptionMode.To ? entityReference.To : entityReference.From;
			KBObjectDescriptor descriptor = GetKBObjectDescriptor(entityKey.Type);

			if (descriptor == null)
			{
				// Without an object descriptor the entity is loaded from the KB, as a model when
				// the type is Model. Its Description is used if it is IDescriptive, otherwise its
				// Name, and an empty string if it is not found.
				Entity entity = entityKey.Type == EntityType.BuiltInType.Model ? model.KB.GetModel(entityKey) : model.KB.GetEntity(entityKey.Type, entityKey.Id);
				if (entity != null)
				{
					IDescriptive descriptive = entity as IDescriptive;
					if (descriptive == null) return entity.Name;
					return descriptive.Description;
				}
				return string.Empty;
			}
			else
			{
				return descriptor.Provider.GetEntityReferenceDescription(model, entityReference, mode);
			}
		}

		public KBObjectDescriptor GetKBObjectDescriptor(string objectClass)
		{
			return FilterByName<KBObjectDescriptor>(objectClass, m_KBObjectDescriptors.Values);
		}

		public KBObjectPartDescriptor GetKBObjectPartDescriptor(string partTypeName)
		{
			return FilterByName<KBObjectPartDescriptor>(partTypeName, m_KBObjectPartDescriptors.Values);
		}

		/// <summary>
		/// Returns the first descriptor whose name matches with ordinal, case-insensitive
		/// comparison, or null.
		/// </summary>
		private static TDescriptor FilterByName<TDescriptor>(string name, IEnumerable<TDescriptor> descriptors) where TDescriptor : BaseDescriptor
		{
			return descriptors.FirstOrDefault(desc => string.Equals(desc.Name, name, StringComparison.OrdinalIgnoreCase));
		}

		/// <summary>
		/// Returns the first descriptor stored for the class, which is the base one; derived
		/// descriptors are chosen only by the KBObject overload.
		/// </summary>
		public KBObjectDescriptor GetKBObjectDescriptor(Guid objectClass)
		{
			KBObjectDescriptor descriptor;
			m_KBObjectDescriptors.TryGetFirstValue(objectClass, out descriptor);
			return descriptor;
		}

		public KBComposableEntityDescriptor GetKBComposableEntityDescriptor(Entity entity)
		{
			// Anything that is not a KBObject is handled as a KBModel.
			if (entity is KBObject)
			{
				return GetKBObjectDescriptor(entity as KBObject);
			}
			else
			{
				return GetKBModelDescriptor(entity as KBModel);
			}
		}

		/// <summary>
		/// Index 0 is the fallback; later entries are checked only if they are derived descriptors
		/// that accept the object. With [Base, DerivedA, DerivedB], where only DerivedB accepts it,
		/// DerivedB is returned; if none accepts, Base. An empty collection for the type yields
		/// null.
		/// </summary>
		public KBObjectDescriptor GetKBObjectDescriptor(KBObject kbObject)
		{
			IBaseCollection<KBObjectDescriptor> descriptors = m_KBObjectDescriptors[kbObject.Type];
			if (descriptors.Count > 0)
			{
				for (int i = 1; i < descriptors.Count; i++)
				{
					KBObjectDescriptor d = descriptors[i];
					if (d is KBObjectDerivedDescriptor && d.IsObject(kbObject))
						return d;
				}
				return descriptors[0];
			}
			return null;
		}

		public KBModelDescriptor GetKBModelDescriptor(KBModel model)
		{
			// All model descriptors are looked up under the KBModel type GUID, whatever the model,
			// so only those registered under that id are found here.
			IBaseCollection<KBModelDescriptor> descriptors = m_KBModelDescriptors[typeof(KBModel).GUID];
			if (descriptors.Count > 0)
			{
				for (int i = 1; i < descriptors.Count; i++)
				{
					KBModelDescriptor d = descriptors[i];
					if (d is KBModelDerivedDescriptor && d.IsModel(model))
						return d;
				}
				return descriptors[0];
			}
			return null;
		}

		public IEnumerable<KBObjectDescriptor> GetKBObjectDescriptors()
		{
			return m_KBObjectDescriptors.Values;
		}

		public IEnumerable<KBComposableEntityDescriptor> GetComposableEntitiesDescriptors()
		{
			// Object descriptors come first, then model descriptors.
			return m_KBObjectDescriptors.Values.Cast<KBComposableEntityDescriptor>().Concat(
				   m_KBModelDescriptors.Values.Cast<KBComposableEntityDescriptor>());
		}

		public IEnumerable<KBObjectPartDescriptor> GetKBObjectPartDescriptors()
		{
			return m_KBObjectPartDescriptors.Values;
		}

		public IEnumerable<KBObjectCategoryDescriptor> GetKBObjectCategoryDescriptors()
		{
			return m_KBObjectCategoryDescriptors.Values;
		}

		public IEnumerable<IExtensionManager> GetExtensionManagers()
		{
			return m_ExtensionManagers.Values;
		}

		public IEnumerable<KBModelPartDescriptor> GetKBModelPartDescriptors()
		{
			return m_KBModelPartDescriptors.Values;
		}

		public IEnumerable<KBEntityDescriptor> GetKBEntitiesDescriptors()
		{
			return m_KBEntityDescriptors.Values;
		}

		public KBOperationDescriptor GetOperationDescriptor(Guid operation)
		{
			KBOperationDescriptor descriptor;
			m_KBOperationDescriptors.TryGetValue(operation, out descriptor);
			return descriptor;
		}

		/// <summary>
		/// Exact, case-sensitive match on the operation name.
		/// </summary>
		public KBOperationDescriptor GetOperationDescriptor(string description)
		{
			KBOperationDescriptor descriptor;
			m_KBOperationDescriptorsByName.TryGetValue(description, out descriptor);
			return descriptor;
		}

		public bool IsOutputTypeReserved(int outputType)
		{
			lock (m_ReservedOutputs)
			{
				return m_ReservedOutputs.Any(r => { return r.IsReserved(outputType); });
			}
		}

		public bool IsOutputTypeVersionValid(int outputType, int versionId)
		{
			// Version 1 is always valid. Other versions are invalid only when the output type
			// falls in a range reserved as version-independent; for example, version 2 of a type
			// in such a range gives false, and of an unreserved type gives true.
			if (versionId == 1)
				return true;

			lock (m_ReservedOutputs)
			{
				var reservedOutput = m_ReservedOutputs.FirstOrDefault(r => { return r.IsReserved(outputType); });
				return reservedOutput == null || !reservedOutput.VersionIndependent;
			}
		}

		/// <summary>
		/// Rejects a length below 1 and a package that is not loaded. The overlap check and the add
		/// happen under one lock, so two overlapping reservations cannot both succeed.
		/// </summary>
		public void ReserveOutputTypeRange(int outputType, int length, bool stateDependent, bool versionIndependent, Guid packageId)
		{
			if (length < 1)
				throw new ArgumentOutOfRangeException(nameof(length));

			if (GetPackage(packageId) == null)
				throw new ArgumentException(Messages.FormatPackageNotFound(packageId), nameof(packageId));

			ReservedOutputType newOutput = new ReservedOutputType(outputType, length, stateDependent, versionIndependent, packageId);
			lock (m_ReservedOutputs)
			{
				var reservedOutput = m_ReservedOutputs.FirstOrDefault(r => r.OverlapsWith(newOutput));
				if (reservedOutput != null)
				{
					throw new InvalidOperationException(Messages.FormatOutputTypeAlreadyReservedByPackage(GetPackage(reservedOutput.PackageId).Name));
				}
				m_ReservedOutputs.Add(newOutput);
			}
		}

		public IEnumerable<ReservedOutputType> ReservedOutputTypes()
		{
			lock (m_ReservedOutputs)
			{
				// Returns a copy taken under the lock.
				return m_ReservedOutputs.ToList();
			}
		}

		#region snippet_InitializePackage

		/// <summary>
		/// Declared services are read before Initialize runs, and the registries are filled only
		/// after it. All steps share one try: an exception is logged and the remaining steps are
		/// skipped, while anything already registered stays.
		/// </summary>
		public void InitializePackage(IGxPackage package, IGxServiceProvider services)
		{
			try
			{
				TraceManager.Debug(package.Name);
				Trace.WriteLine(Messages.FormatAboutInitialize(package.Name));
				OnAboutToInitializePackage(package.Name, package.Id);
				// The services the package declares in its .package resource.
				Jalnora.Packages.Definition.Package declarations = package.GetPackageDeclarations();
				if (declarations != null)
					PackageDeclarations.ReadServices(package, declarations, package.GetType().Assembly);
				TraceManager.Debug("Initialize");
				Trace.WriteLine(Messages.FormatInitializePackage(package.Name));
				package.Initialize(services);
				TraceManager.Debug("Loading categories");
				Trace.WriteLine(Messages.FormatLoadingCategoriesFor(package.Name));
				LoadCategories(package.GetObjectTypeProvider());
				TraceManager.Debug("Loading objects definitions");
				Trace.WriteLine(Messages.FormatLoadingObjectsDefinitionsFor(package.Name));
				LoadKBObjectTypes(package);
				TraceManager.Debug("Loading parts definitions");
				Trace.WriteLine(Messages.FormatLoadingPartsDefinitionsFor(package.Name));
				LoadKBObjectPartTypes(package);
				TraceManager.Debug("Loading model parts definitions");
				Trace.WriteLine(Messages.FormatLoadingModelPartsDefinitionsFor(package.Name));
				LoadKBModelPartTypes(package);
				// Only packages implementing this interface contribute model descriptors, stored
				// under each descriptor's Id.
				if (package is IGxPackageBLModelDescriptoDefiner)
				{
					foreach (KBModelDescriptor descriptor in ((IGxPackageBLModelDescriptoDefiner)(package)).GetModelDescriptors())
					{
						m_KBModelDescriptors.Add(descriptor.Id, descriptor);
					}

				}
				TraceManager.Debug("Loading entities definitions");
				Trace.WriteLine(Messages.FormatLoadingEntitiesDefinitionsFor(package.Name));
				LoadKBEntitiesTypes(package);
				TraceManager.Debug("Loading document manager services");
				Trace.WriteLine(Messages.FormatLoadingDocumentManagerServicesFor(package.Name));
				RegisterDocumentManagerServices(package);
				TraceManager.Debug("Loading extension manager");
				Trace.WriteLine(Messages.FormatLoadingExtensionManagersFor(package.Name));
				LoadExtensionManagers(package);
				TraceManager.Debug("Loading operation definitions");
				Trace.WriteLine(Messages.FormatLoadingOperationDefinitionsFor(package.Name));
				LoadOperationDefinitions(package);
			}
			catch (Exception exc)
			{
				ExceptionManager.LogException(Messages.FormatPackageCannotBeInitializedEx(package.GetType().AssemblyQualifiedName, exc.Message), exc);
			}
		}
		#endregion

		#region snippet_PostInitializePackage

		/// <summary>
		/// Not guarded; exceptions go to the caller.
		/// </summary>
		private static void PostInitializePackage(IGxPackage package)
		{
			TraceManager.Debug(string.Format("PostInitializing package:'{0}'", package.Name));
			package.PostInitialize();
		}
		#endregion

		/// <summary>
		/// Only buffers the maps; LoadDocumentManagers hands them to the UI later.
		/// </summary>
		private void RegisterDocumentManagerServices(IGxPackage package)
		{
			if (package is IDocumentManagerServiceProvider)
			{
				IDocumentManagerServiceProvider providerPackage = package as IDocumentManagerServiceProvider;

				foreach (IDocumentManagerMap manager in providerPackage.GetDocumentManagers())
				{
					m_DocumentManagers.Add(manager);
				}
			}
		}

		/// <summary>
		/// Extension manager ids must be unique across packages; a duplicate throws into
		/// InitializePackage's catch.
		/// </summary>
		private void LoadExtensionManagers(IGxPackage package)
		{
			if (package is IExtensionManagersProvider)
			{
				IExtensionManagersProvider extensionsPackage = package as IExtensionManagersProvider;

				foreach (IExtensionManager extensionManager in extensionsPackage.GetExtensionManagers())
				{
					m_ExtensionManagers.Add(extensionManager.Id, extensionManager);
				}
			}
		}

		/// <summary>
		/// Object descriptors are matched by name first. Model descriptors are matched only when no
		/// object descriptor matches, by name with invariant culture ignoring case. No match gives
		/// the default pair, whose Value is null.
		/// </summary>
		public KBComposableEntityDescriptor GetKBComposableEntityDescriptor(string type)
		{
			KBComposableEntityDescriptor descriptor = GetKBObjectDescriptor(type);
			if (descriptor == null)
			{
				descriptor = m_KBModelDescriptors.FirstOrDefault(model => model.Value.Name.Equals(type, StringComparison.InvariantCultureIgnoreCase)).Value;
			}
			return descriptor;
		}

		/// <summary>
		/// Falls back to the first model descriptor stored under that id, or null.
		/// </summary>
		public KBComposableEntityDescriptor GetKBComposableEntityDescriptor(Guid type)
		{
			KBComposableEntityDescriptor descriptor = GetKBObjectDescriptor(type);
			if (descriptor == null)
			{
				descriptor = m_KBModelDescriptors.FirstOrDefault(model => model.Key == type).Value;
			}
			return descriptor;
		}
	}
	#endregion
}
