using System;
using System.IO;
using System.Linq;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Parts;
using Jalnora.Architecture.BL.Framework.Services;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Services;
using Jalnora.KBStore.Tests;
using Jalnora.Layers.Framework;
using Jalnora.Udm.Layers.Common;
using Xunit;
using Attribute = CaldaTro.Common.Objects.Attribute;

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

	public class GAMPackageTests : IClassFixture<StandInServer>, IClassFixture<BusinessLayer>
	{
		readonly StandInServer m_Server;

		public GAMPackageTests(StandInServer server, BusinessLayer businessLayer)
		{
			m_Server = server;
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

		/// <summary>
		/// At the high security level a Transaction gets its default permissions (its own, and create, update and
		/// delete, for its program); at the low level it gets none.
		/// </summary>
		[Fact]
		public void ATransactionGetsItsDefaultPermissionsOnlyAtTheHighSecurityLevel()
		{
			KBConnectionInfo info = m_Server.NewKB("gampermissions");
			KnowledgeBase kb = KnowledgeBase.Create(info, null, info.Location, false, DateTime.UtcNow);
			try
			{
				KBModel model = kb.DesignModel;
				new GeneratorCategory(model, "Default") { IsDefault = true }.Save();
				Attribute customerId = new Attribute(model) { Name = "CustomerId", Description = "CustomerId" };
				customerId.Save();
				Transaction customer = new Transaction(model) { Name = "Customer", Description = "Customer" };
				customer.Structure.Root.AddAttribute(customerId).IsKey = true;
				customer.Save();

				customer.SetPropertyValue("IntegratedSecurityLevel", "SecurityHigh");
				ObjectPermissionDefinition[] permissions = BLServices.IntegratedSecurity.GetObjectDefaultPermissions(customer).ToArray();
				Assert.All(permissions, permission => Assert.Equal("Customer", permission.ProgramName, ignoreCase: true));
				Assert.Subset(permissions.Select(permission => permission.Type).ToHashSet(), new[] {
					ObjectPermissionDefinition.BasicType.Create, ObjectPermissionDefinition.BasicType.Update, ObjectPermissionDefinition.BasicType.Delete }.ToHashSet());

				customer.SetPropertyValue("IntegratedSecurityLevel", "SecurityLow");
				Assert.Empty(BLServices.IntegratedSecurity.GetObjectDefaultPermissions(customer));
			}
			finally
			{
				kb.Close();
				m_Server.DropDatabase(info);
			}
		}
	}
}
