using System;
using System.IO;
using Jalnora.Architecture.BL.Framework.Services;
using Jalnora.Layers.Framework;
using Xunit;

namespace Jalnora.Packages.GAM.Tests
{
	/// <summary>
	/// Starts the business layer over the Packages folder beside the tests, which holds the GAM package.
	/// </summary>
	public sealed class BusinessLayer
	{
		public BusinessLayer()
		{
			string directory = AppDomain.CurrentDomain.BaseDirectory;
			Jalnora.Core.Connector.CustomStartBL(directory, Path.Combine(directory, "Packages"), false);
		}
	}

	public class GAMPackageTests : IClassFixture<BusinessLayer>
	{
		public GAMPackageTests(BusinessLayer businessLayer)
		{
		}

		/// <summary>
		/// The host finds the GAM package in Packages/, registers the integrated security service its declaration
		/// names (BLServices.IntegratedSecurity) and initialises the package, whose PostInitialize subscribes to it.
		/// </summary>
		[Fact]
		public void TheHostInitialisesTheGAMPackageWithTheIntegratedSecurityService()
		{
			Assert.Contains(GeneralPackageManager.Manager.Packages, package => package.GetType().FullName == "Jalnora.Packages.GAM.UI.Package");
			Assert.True(BLServices.IsIntegratedSecurityAvailable);
			Assert.Equal("Jalnora.Packages.GAM.IntegratedSecurityService", BLServices.IntegratedSecurity.GetType().FullName);
		}

		/// <summary>
		/// The data store of the GAM tables is the one named GAM, in any letter case.
		/// </summary>
		[Fact]
		public void OnlyTheGAMDataStoreIsTheIntegratedSecurityDataStore()
		{
			Assert.True(BLServices.IntegratedSecurity.IsIntegratedSecurityDatastore("gam"));
			Assert.False(BLServices.IntegratedSecurity.IsIntegratedSecurityDatastore("Default"));
		}
	}
}
