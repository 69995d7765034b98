using System.Linq;
using Jalnora.Architecture.Common.Packages;
using Jalnora.Architecture.Common.Services;
using Jalnora.GxCloud.Common.Services;
using Jalnora.Layers.Framework;
using Xunit;

namespace Jalnora.Editors.Tests
{
	/// <summary>
	/// Loads and initializes the packages of the Packages folder beside the tests once, as the IDE's start does,
	/// with the environment the start registers first.
	/// </summary>
	public class HostFixture
	{
		public HostFixture()
		{
			Jalnora.Architecture.Common.Services.Services.Provider = GxServiceManager.Services;
			Window = new System.Windows.Forms.Form { Width = 800, Height = 400, Text = "Editors" };
			GxServiceManager.Services.AddService(null, new TestEnvironment(Window));
			GeneralPackageManager packages = GeneralPackageManager.Manager;
			PackageManager.Manager = packages;
			Catalog = new PackagesCatalog();
			packages.LoadPackages(true, ref Catalog);
			packages.InitializePackages(GxServiceManager.Services);
		}

		public PackagesCatalog Catalog;

		/// <summary>
		/// The IDE's main window for the editors the tests show (the environment's window).
		/// </summary>
		public System.Windows.Forms.Form Window;
	}

	/// <summary>
	/// The packages are loaded once for every test class that uses them.
	/// </summary>
	[CollectionDefinition("Host")]
	public class HostCollection : ICollectionFixture<HostFixture>
	{
	}

	[Collection("Host")]
	public class CloudUITests
	{
		readonly HostFixture m_Host;

		public CloudUITests(HostFixture host)
		{
			m_Host = host;
		}

		/// <summary>
		/// The host finds the cloud UI package by its assembly attribute and registers the deploy service its
		/// declaration names, which the cloud BL and the package's commands reach by its interface.
		/// </summary>
		[Fact]
		public void TheHostLoadsTheCloudUIPackageAndRegistersItsDeployService()
		{
			Assert.Contains("Jalnora.Packages.GxCloud.UI.Package", m_Host.Catalog.Packages.Select(p => p.Type));

			ICloudServiceUI cloudUI = Services.GetService<ICloudServiceUI>();
			Assert.Equal("Jalnora.Packages.GxCloud.UI.Services.CloudService", cloudUI.GetType().FullName);
		}
	}
}
