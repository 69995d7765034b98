using System;
using System.IO;
using Jalnora.Architecture.Common;
using Jalnora.Architecture.Common.Packages;
using Jalnora.Common.Helpers.Assemblies;
using Jalnora.Common;
using Jalnora.Common.Helpers.IO;
using Jalnora.Common.Helpers.Protection;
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
			IsBLStarted = true;
		}

		/// <summary>
		/// The licence run level the server's start asks the protection library for.
		/// </summary>
		public static byte Level = (byte)Elderen.Win.Protection.Level.Full;

		public static bool IsBLStarted { get; private set; }

		/// <summary>
		/// Why the last start did not bring the business layer up (the licence refused, or the error it threw).
		/// </summary>
		public static string StartError { get; private set; }

		public class MessageArgs : EventArgs
		{
			public MessageArgs(string message)
			{
				Message = message;
			}

			public string Message { get; private set; }
		}

		public static event EventHandler<MessageArgs> SendMessage;

		/// <summary>
		/// The licence of the running product (the team server's or the IDE's) at Level, as the protection library grants it.
		/// </summary>
		private static LicenseInfo License
		{
			get
			{
				Elderen.Win.Protection.Product product = ProductVersionHelper.IsGXserver ? Elderen.Win.Protection.Product.NormeTra : Elderen.Win.Protection.Product.EldeRen;
				if (m_ProductId != null)
					return AuthorizationHelper.GetLicenseInformation(m_ProductId.Value, m_ProductVersion, Level);
				return AuthorizationHelper.GetLicenseInformation((byte)product, (byte)Elderen.Win.Protection.Version.Evolution3, Level);
			}
		}

		private static byte? m_ProductId;
		private static byte m_ProductVersion;

		/// <summary>
		/// The product, version and run level whose licence the start checks (the web IDE's protection helper sets them).
		/// </summary>
		public static void SetProtectionProduct(byte productId, byte productVersion, byte level)
		{
			m_ProductId = productId;
			m_ProductVersion = productVersion;
			Level = level;
		}

		public static bool CanStartBL
		{
			get { return License.IsAuthorized; }
		}

		/// <summary>
		/// The server's start for callers that go on with the business layer (StorageMigrator): a start that fails,
		/// the licence's refusal included, throws its error.
		/// </summary>
		public static void StartBL(string installDirectory, string packagesDirectory, bool interactive, IPackageChooser chooser)
		{
			CustomStartBL(installDirectory, packagesDirectory, interactive, chooser);
			if (StartError != null)
				throw new Jalnora.Common.Diagnostics.GxException(StartError);
		}

		/// <summary>
		/// The server's start: only with a licence, loading the packages the chooser accepts; IsBLStarted and
		/// StartError tell how it went.
		/// </summary>
		public static void CustomStartBL(string installDirectory, string packagesDirectory, bool interactive, IPackageChooser chooser)
		{
			StartError = null;
			LicenseInfo license = License;
			if (!license.IsAuthorized)
			{
				StartError = license.Status;
				return;
			}
			try
			{
				PackageChooser.Chooser = chooser;
				CustomStartBL(installDirectory, packagesDirectory, interactive);
				if (SendMessage != null)
					SendMessage(null, new MessageArgs("BL started"));
			}
			catch (Exception e)
			{
				StartError = e.Message;
			}
		}

		public static void EndBL()
		{
			IsBLStarted = false;
		}

		public static int Uninstall()
		{
			return AuthorizationHelper.Uninstall(License, 1);
		}
	}
}
