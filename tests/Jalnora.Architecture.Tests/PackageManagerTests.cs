/*
 * Declares a sample package in the test assembly and runs the general package manager's scan over
 * that assembly's folder. The first test checks the catalog entry found for the type and the
 * declarations the package builds for itself. The second test passes a catalog that marks the
 * package as turned off by the user and checks that the scan leaves it out.
 */
using System;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using Jalnora.Architecture.Common.Packages;
using Jalnora.Layers.Framework;
using Jalnora.Packages.Definition;
using Xunit;

[assembly: Package(typeof(Jalnora.Architecture.Tests.SamplePackage), IsUIPackage = false)]

namespace Jalnora.Architecture.Tests
{
	/// <summary>
	/// The assembly-level Package attribute above names this type, which is how the scan finds it.
	/// </summary>
	[Guid("5A2E7C1D-3B44-4F0E-9D61-2C7B0E8A1F35")]
	public class SamplePackage : AbstractPackage
	{
		/// <summary>
		/// The name also becomes the service name in the package's declarations.
		/// </summary>
		public override string Name
		{
			get { return "Sample"; }
		}
	}

	public class PackageManagerTests
	{
		[Fact]
		public void TheScanFindsThePackageOfAnAssemblyAndThePackageReadsItsManifest()
		{
			string folder = Path.GetDirectoryName(typeof(SamplePackage).Assembly.Location);

			// A null catalog excludes nothing; the folder is the one holding the test assembly.
			PackagesCatalog catalog = new GeneralPackageManager().ScanPackages(null, folder, true);

			InstalledPackage found = catalog.Packages.Single(p => p.Type == typeof(SamplePackage).FullName);
			// The entry keeps only the assembly's file name, not its full path.
			Assert.Equal(Path.GetFileName(typeof(SamplePackage).Assembly.Location), found.Assembly);
			Assert.False(found.IsUIPackage);
			Assert.True(found.Enabled);
			Assert.Equal(0, found.CompatibilityVersion);

			Package declarations = new SamplePackage().GetPackageDeclarations();
			// The declared services namespace is the package type's namespace.
			Assert.Equal("Jalnora.Architecture.Tests", declarations.Services.@namespace);
			Assert.Equal("Sample", declarations.Services.Service.Single().name);
		}

		[Fact]
		public void PackagesTheUserTurnedOffAreNotScannedAgain()
		{
			string folder = Path.GetDirectoryName(typeof(SamplePackage).Assembly.Location);
			// Only the type name and ManualDisabled are set; that is enough for the scan to skip
			// the package.
			PackagesCatalog exclude = new PackagesCatalog();
			exclude.Packages.Add(new InstalledPackage { Type = typeof(SamplePackage).FullName, ManualDisabled = true });

			PackagesCatalog catalog = new GeneralPackageManager().ScanPackages(exclude, folder, true);

			Assert.DoesNotContain(catalog.Packages, p => p.Type == typeof(SamplePackage).FullName);
		}
	}
}
