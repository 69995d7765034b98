using System;
using System.IO;
using System.Linq;
using CaldaTro.Common;
using CaldaTro.Common.Entities;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Parts;
using Jalnora.Architecture.BL.Framework.Services;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Services;
using Jalnora.Architecture.Common.Templates.Definition;
using Jalnora.Gam.Common;
using Jalnora.Gam.Helpers;
using Jalnora.Gam.Interop;
using Jalnora.Gam.Packager.BL.Services;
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
		/// Enable Integrated Security, the setting the GAM commands ask for, is a property of the KB's version (its design
		/// model) that applies to a Design model and may be changed on the Main one: a new KB's design model is both.
		/// </summary>
		[Fact]
		public void EnableIntegratedSecurityAppliesToAndIsEditableOnTheKBsDesignModel()
		{
			KBConnectionInfo info = m_Server.NewKB("gamsecurity");
			KnowledgeBase kb = KnowledgeBase.Create(info, null, info.Location, false, DateTime.UtcNow);
			try
			{
				var property = (Jalnora.Common.Properties.PropertyManager.PropertySpecDescriptor)kb.DesignModel.GetPropertyDescriptor("EnableIntegratedSecurity");
				Assert.True(property.IsApplicable);
				Assert.False(property.IsReadOnly);
			}
			finally
			{
				kb.Close();
			}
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

		const string GamDatabase = "Server=127.0.0.1;Port=3306;Database=gam_package_test;Uid=gam;Pwd=gam;SslMode=None;AllowPublicKeyRetrieval=true;CharSet=utf8mb4";

		static object RunOnGamDatabase(string sql)
		{
			using (var connection = new MySql.Data.MySqlClient.MySqlConnection(GamDatabase + ";Pooling=false"))
			{
				connection.Open();
				using (var command = new MySql.Data.MySqlClient.MySqlCommand(sql, connection))
					return command.ExecuteScalar();
			}
		}

		/// <summary>The GAM database emptied and made anew from the shipped schema.</summary>
		static void ResetGamDatabase()
		{
			var drop = new System.Text.StringBuilder("SET FOREIGN_KEY_CHECKS=0;");
			using (var connection = new MySql.Data.MySqlClient.MySqlConnection(GamDatabase + ";Pooling=false"))
			{
				connection.Open();
				using (var query = new MySql.Data.MySqlClient.MySqlCommand("SELECT table_name, table_type FROM information_schema.tables WHERE table_schema = 'gam_package_test'", connection))
				using (var tables = query.ExecuteReader())
					while (tables.Read())
						drop.Append(tables.GetString(1) == "VIEW" ? "DROP VIEW `" : "DROP TABLE `").Append(tables.GetString(0)).Append("`;");
			}
			RunOnGamDatabase(drop + File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "gam-schema.sql")));
		}

		static object Member(object target, string name)
		{
			return target.GetType().GetProperty(name).GetValue(target);
		}

		/// <summary>
		/// The GAM deploy's repository creation for a MySQL environment (089's MySQLExecutionHelper) runs the MySQL GAM
		/// API (gamrepositorynewinternal) on the GAM data store: the repository of the environment's id gets the
		/// administrator and connection users given and its connection file; the same repository again is refused with
		/// the API's error.
		/// </summary>
		[Fact]
		public void TheMySQLRepositoryCreationRunsTheMySQLGAMAPIOnTheGAMDatabase()
		{
			string config = Path.Combine(Path.GetTempPath(), "gam-package-tests.config");
			File.WriteAllText(config, "<configuration><appSettings>" +
				"<add key=\"Connection-Default\" value=\"" + GamDatabase + "\" />" +
				"<add key=\"Connection-GAM\" value=\"" + GamDatabase + "\" /></appSettings></configuration>");
			GeneXus.Configuration.Config.ConfigFileName = config;
			ResetGamDatabase();

			Type helperType = GeneralPackageManager.Manager.Packages.First(package => package.GetType().FullName == "Jalnora.Packages.GAM.UI.Package")
				.GetType().Assembly.GetType("Jalnora.Packages.GAM.Interop.MySQLExecutionHelper", true);
			object helper = Activator.CreateInstance(helperType, new object[] { null });
			System.Reflection.MethodInfo create = helperType.GetMethod("ExecuteRepositoryCreation");
			object[] arguments = { "Sales", "Sales", "Sales KB", "admin", "secret1", "salesconn", "conn123", null, null };

			Assert.True((bool)create.Invoke(helper, arguments));
			object repository = arguments[7];
			Assert.Equal("admin", Member(repository, "AdministratorUserName"));
			Assert.Equal("salesconn", Member(repository, "ConnectionUserName"));
			Assert.Contains("<UserName>salesconn</UserName>", (string)Member(repository, "ConnectionFileContent"));
			Assert.Equal("Sales KB", RunOnGamDatabase("SELECT repdsc FROM repository WHERE repnamespace = 'Sales'"));

			object[] again = { "Sales", "Sales", "Sales KB", "admin", "secret1", "salesconn", "conn123", null, null };
			Assert.False((bool)create.Invoke(helper, again));
			Assert.Null(again[7]);
			Assert.NotEmpty(((System.Collections.IEnumerable)again[8]).Cast<object>());
		}

		/// <summary>
		/// The GAM packager's credentials step (038's ManagerUI) through 037's KBServices, on a KB whose environment's
		/// data store is the MariaDB GAM database: KBServices runs the GAM platform programs (beside the tests as beside
		/// the IDE) in the model's bin folder, where the store's set-up left its connection file: the store's version
		/// and repository (prirorio_getgamversion), the repository's administrator connected with its password, and
		/// the GAM error for a wrong one (prirorio_connectasadministrator).
		/// </summary>
		[Fact]
		public void ThePackagerConnectsAsTheRepositoryAdministratorOnlyWithItsPassword()
		{
			ResetGamDatabase();
			KBConnectionInfo info = m_Server.NewKB("gampackager");
			KnowledgeBase kb = KnowledgeBase.Create(info, null, info.Location, false, DateTime.UtcNow);
			KBServices services = KBServices.Instance;
			try
			{
				ModelTemplate model = new ModelTemplate
				{
					Name = "NETModel",
					RelativePath = "CSharpModel",
					Properties = new[] { new PropertiesProperty { Name = "ModelType", Value = "MainKBModel" }, new PropertiesProperty { Name = "Generator", Value = "15" } },
					Environments = new Jalnora.Architecture.Common.Templates.Definition.Environment[0],
				};
				kb.AddModel(model, new KbTemplate { Models = new[] { model } });
				GxDataStore dataStore = kb.DesignModel.Environment.TargetModel.GetAs<GxModel>().DataStore;
				dataStore.Dbms = 18;
				foreach (string[] property in new[] { new[] { "CS_SERVER", "127.0.0.1" }, new[] { "DBMS_PORT", "3306" }, new[] { "CS_DBNAME", "gam_package_test" }, new[] { "USER_ID", "gam" }, new[] { "USER_PASSWORD", "gam" } })
					dataStore.Properties.SetPropertyValue(property[0], property[1]);
				services.SetKB(kb);
				services.ReleaseKbInfo();

				// No GAM store yet; then one set up by the platform's program in the model's bin folder (it writes the
				// team server repository's connection file there). The anonymous user's role is made an application
				// role, which the repository connection asks for and the set-up leaves out.
				Assert.Equal(KBServices.UtilityProcResult.Error, services.UpdateKbInfo());
				KBInfo kbInfo = services.GetKBInfo();
				Assert.True(new ExecHelper().ExecuteGamNetUtilityProc(Path.Combine(InteropServices.PLATFORMS_DIR, "NetMySql"), kbInfo.ModelBinDir, kbInfo.DBConnections, true,
					InteropServices.TEMPLATE_CONFIG_FILE_NAME, "prirorio_initializegamdata.exe", ""));
				RunOnGamDatabase("INSERT INTO approle (repid, approleid) SELECT m.repid, m.usermemroleroleid FROM usermemrole m JOIN repository r ON r.repid = m.repid AND r.repanouserid = m.userid");

				Assert.Equal(KBServices.UtilityProcResult.Success, services.UpdateKbInfo());
				Assert.Equal("3.0", services.GetKBInfo().GamVersion);
				Assert.Equal("gxserver", services.GetKBInfo().GamAdminName);
				Assert.Equal(ExternalProcResult.OperationResult.Success, services.ValidateAdministratorCredentials("gxserver", "gxserver").Result);
				ExternalProcResult wrong = services.ValidateAdministratorCredentials("gxserver", "wrong");
				Assert.Equal(ExternalProcResult.OperationResult.Error, wrong.Result);
				Assert.Equal("33", wrong.Errors.Single().Code);
			}
			finally
			{
				services.SetKB(null);
				services.ReleaseKbInfo();
				kb.Close();
				m_Server.DropDatabase(info);
			}
		}
	}
}
