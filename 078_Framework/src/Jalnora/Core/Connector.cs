using System.IO;
using Jalnora.Architecture.Common;
using Jalnora.Architecture.Common.Packages;
using Jalnora.Common.Helpers.Assemblies;
using Jalnora.Common.Helpers.IO;
using Jalnora.Layers.Framework;

namespace Jalnora.Core
{
	/// <summary>
	/// Starts the business layer for the programs that run without the IDE's window (the build tasks):
	/// the service provider and the package manager, set as the IDE's start sets them, the packages
	/// of the packages folder loaded and initialised, and the KB store set as the UDM connection manager.
	/// </summary>
	public static class Connector
	{
		/// <summary>
		/// Starts from the folder this assembly was loaded from, with its Packages subfolder.
		/// </summary>
		public static void StartBL()
		{
			string directory = AssemblyHelper.GetAssemblyDirectory();
			CustomStartBL(directory, Path.Combine(directory, "Packages"), false);
		}

		/// <summary>
		/// The install folder becomes the startup path that definitions and templates are read from.
		/// </summary>
		public static void CustomStartBL(string installDirectory, string packagesDirectory, bool interactive)
		{
			PathHelper.StartupPath = installDirectory;

			GxServiceManager services = GxServiceManager.Services;
			Jalnora.Architecture.Common.Services.Services.Provider = services;

			GeneralPackageManager packages = GeneralPackageManager.Manager;
			packages.PackagesDirectory = packagesDirectory;
			PackageManager.Manager = packages;
			// The core package, which declares the output service the tasks write their sections and errors to.
			packages.AddPackage(CommonLayer.Package);
			PackagesCatalog catalog = new PackagesCatalog();
			packages.LoadPackages(true, ref catalog);
			packages.InitializePackages(services);
			// The KB store: the SQL layer (120), found by name beside the program as the IDE's packages are.
			if (Jalnora.Udm.Architecture.Common.UdmConnectionManager.Connection == null)
			{
				System.Type store = System.Type.GetType("Jalnora.Udm.Layers.Data.SQL.SQLConnectionManager, Jalnora.Udm.Layers.Data.SQL");
				if (store != null)
					Jalnora.Udm.Architecture.Common.UdmConnectionManager.Connection = (Jalnora.Udm.Architecture.Common.IUdmConnectionManager)store.GetProperty("Instance").GetValue(null, null);
			}
		}
	}
}
