using System;
using Jalnora.Gam.Common;
using Jalnora.Gam.Helpers;
using Xunit;

namespace Jalnora.Editors.Tests
{
	/// <summary>
	/// The GAM packager's helpers (035): the package parameters the wizard writes into a package and reads back.
	/// </summary>
	public class GamPackagerTests
	{
		/// <summary>
		/// The partial JSON keeps the export settings, the database by its code and the exported applications;
		/// chosen roles come back as all roles, as the single ExportRoles key holds them.
		/// </summary>
		[Fact]
		public void PackageParameters_PartialJson_ReadsBackTheExportSettings()
		{
			PackageParameters parameters = new PackageParameters
			{
				AdminUserName = "admin",
				ExportedUserName = "exporter",
				ExportChoosenRoles = true,
				ExportUsers = true,
				GamVersion = "4.0",
				KBEnvironmentDbms = DbmsTypes.MYSQL,
				KBEnvironmentDbmsVersion = "5",
				KBEnvironmentLanguage = 2,
				RepositoryId = "7",
			};
			parameters.AppsIds.Add("1");
			parameters.ExportedApplications.Add(new Application("9f0c", "Orders", "Order entry", "1.2"));
			parameters.ExportedApplications.Add(new Application("1b2d", "Billing", "Invoices", "3.0"));

			PackageParameters read = PackageParameters.FromPartialJson(parameters.GetPartialJson());

			Assert.Equal("admin", read.AdminUserName);
			Assert.True(read.ExportAllRoles);
			Assert.False(read.ExportChoosenRoles);
			Assert.True(read.ExportUsers);
			Assert.False(read.ExportSecurityPolicies);
			Assert.Same(DbmsTypes.MYSQL, read.KBEnvironmentDbms);
			Assert.Equal(2, read.KBEnvironmentLanguage);
			Assert.Equal(new[] { "1" }, read.AppsIds);
			Assert.Equal(2, read.ExportedApplications.Count);
			Assert.Equal("Billing", read.ExportedApplications[1].Name);
			Assert.Equal("3.0", read.ExportedApplications[1].Version);
		}

		/// <summary>
		/// A package whose parameters lack a flag is refused: the bool cast of the missing key throws.
		/// </summary>
		[Fact]
		public void PackageParameters_PartialJsonWithoutAFlag_Throws()
		{
			string json = "{\"AdminUserName\":\"admin\",\"ExportRoles\":true,\"ExportSecurityPolicies\":false,\"ExportUsers\":false,\"DbmsCode\":12,\"LangCode\":1}";

			Assert.Throws<NullReferenceException>(() => PackageParameters.FromPartialJson(json));
		}

		/// <summary>
		/// The import choice is written as its letter code, quoted inside the JSON string.
		/// </summary>
		[Fact]
		public void AppsToImport_ToJson_WritesTheImportTypeCodeAndEachApplication()
		{
			PackageParameters.AppsToImport apps = new PackageParameters.AppsToImport { ImportType = PackageParameters.AppsToImport.ImportTypes.Custom };
			apps.CustomImportType.Add(new PackageParameters.AppsToImport.App("9f0c", true, false));

			Assert.Equal("{\"ImportType\":\"\\\"C\\\"\",\"CustomImportType\":[{\"Guid\":\"\\\"9f0c\\\"\",\"ImportPermissions\":true,\"UpdateApplication\":false}]}", apps.ToJson());
		}

		/// <summary>
		/// A copy keeps the credentials: a medium-length password, whose encrypted form ends in a single "=",
		/// reads back from the copy as it was given.
		/// </summary>
		[Fact]
		public void DBConnectionConfig_Copy_KeepsTheCredentials()
		{
			DBConnectionConfig copy = new DBConnectionConfig(new DBConnectionConfig { UserId = "gamadmin", UserPassword = "Medium-password1" });

			Assert.Equal("gamadmin", DBConnectionConfig.DecryptValue(copy.UserId));
			Assert.Equal("Medium-password1", DBConnectionConfig.DecryptValue(copy.UserPassword));
		}
	}
}
