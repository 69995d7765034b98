using System;
using GeneXus.Application;
using GeneXus.Encryption;
using GeneXus.Utils;
using Jalnora.Security.API.MySQL;
using Xunit;
using static GAM.MySQL.Tests.MigrationTests;

namespace GAM.MySQL.Tests
{
	/// <summary>
	/// A new repository of the MySQL variant on MariaDB (database gam_mysql_test), created through gamrepositorynewinternal:
	/// its row, connection, authentication type, anonymous user, security policy, roles and administrator, read back.
	/// </summary>
	[Collection("gam_mysql_test")]
	public class RepositoryNewTests
	{
		static bool Create(SdtRepositoryCreateSDT create, out SdtRepositoryCreateNewSDT created, out GXBaseCollection<SdtErrorSDT> errors)
		{
			bool ok;
			new gamrepositorynewinternal().execute(create, true, true, out created, out ok, out errors);
			return ok;
		}

		[Fact]
		public void ANewRepositoryGetsItsConnectionAnonymousUserRolesAndAdministrator()
		{
			Reset("");
			var create = new SdtRepositoryCreateSDT(new GxContext());
			create.gxTpr_Namespace = "Sales";
			create.gxTpr_Name = "SalesRepo";
			SdtRepositoryCreateNewSDT created;
			GXBaseCollection<SdtErrorSDT> errors;
			Assert.True(Create(create, out created, out errors));
			int repId = created.gxTpr_Id;
			Assert.True(repId > 0);
			Assert.Equal(create.gxTpr_Guid, Run("SELECT repguid FROM repository WHERE repid = " + repId));

			// The repository's links, set after its anonymous user, default role and security policy exist.
			Assert.Equal(created.gxTpr_Anonymoususerguid, Run("SELECT repanouserguid FROM repository WHERE repid = " + repId));
			Assert.Equal("Anonymous", Run("SELECT userfirstname FROM user WHERE userguid = '" + created.gxTpr_Anonymoususerguid + "'"));
			Assert.Equal("Unknown", Run("SELECT r.rolename FROM repository p JOIN role r ON r.repid = p.repid AND r.roleid = p.repdefroleid WHERE p.repid = " + repId));
			Assert.Equal("Default Security Policy", Run("SELECT s.secpolname FROM repository p JOIN securitypolicy s ON s.repid = p.repid AND s.secpolid = p.repdefsecpolid WHERE p.repid = " + repId));
			Assert.Equal("GAMLocal", Run("SELECT auttypetype FROM authenticationtype WHERE repid = " + repId + " AND auttypename = 'local'"));

			// The connection of the namespace's user, its generated password under the repository key; its connection file.
			Assert.Equal("sales", Run("SELECT repconuser FROM repositoryconnection WHERE repid = " + repId + " AND repconname = 'SalesRepo'"));
			Assert.NotEqual("sales123", create.gxTpr_Connectionuserpassword);
			Assert.Equal(create.gxTpr_Connectionuserpassword, Crypto.Decrypt64((string)Run("SELECT repconpwd FROM repositoryconnection WHERE repid = " + repId), created.gxTpr_Encriptionkey));
			Assert.Contains("<UserName>sales</UserName>", created.gxTpr_Connectionfile);
			Assert.Equal("GAM Backend", Run("SELECT appname FROM application WHERE repid = " + repId));

			// The administrator: its password hashed with its GUID, its Administrator role as main role and membership.
			var context = new GxContext();
			try
			{
				var admin = new SdtUser(context);
				admin.Load(created.gxTpr_Adminuserguid);
				Assert.Equal("admin", admin.gxTpr_Username);
				string hash;
				new gamhash(context).execute("sh5", created.gxTpr_Adminuserguid + "admin123", out hash);
				Assert.Equal(hash, admin.gxTpr_Userpwd);
				var role = new SdtRole(context);
				role.Load(repId, created.gxTpr_Adminroleid);
				Assert.Equal("Administrator", role.gxTpr_Rolename);
				var link = new SdtUserRepository(context);
				link.Load(created.gxTpr_Adminuserguid, repId);
				Assert.Equal(created.gxTpr_Adminroleid, link.gxTpr_Userrepmainroleid);
				var membership = new SdtUserMemRole(context);
				membership.Load(repId, created.gxTpr_Adminuserguid, created.gxTpr_Adminroleid);
				Assert.False(membership.Fail());
			}
			finally
			{
				context.CloseConnections();
			}
		}

		[Fact]
		public void ANamespaceIsRequiredAndASharedAdministratorNeedsItsPassword()
		{
			Reset("");
			SdtRepositoryCreateNewSDT created;
			GXBaseCollection<SdtErrorSDT> errors;
			var create = new SdtRepositoryCreateSDT(new GxContext());
			Assert.False(Create(create, out created, out errors));
			Assert.Equal(46L, ((SdtErrorSDT)errors.Item(1)).gxTpr_Code);

			create.gxTpr_Namespace = "Shop";
			create.gxTpr_Name = "First";
			Assert.True(Create(create, out created, out errors));
			string adminGuid = created.gxTpr_Adminuserguid;
			string connectionFile = created.gxTpr_Connectionfile;

			// A second repository of the namespace reuses the administrator of the right password, refuses another one.
			var second = new SdtRepositoryCreateSDT(new GxContext());
			second.gxTpr_Namespace = "Shop";
			second.gxTpr_Name = "Second";
			second.gxTpr_Allowuseexistingnamespace = true;
			Assert.True(Create(second, out created, out errors));
			// (read from the variant's CHAR(40) GUID column, as its cursor gives it: padded)
			Assert.Equal(adminGuid, created.gxTpr_Adminuserguid.TrimEnd());
			Assert.Equal(2L, Convert.ToInt64(Run("SELECT COUNT(*) FROM userrepository WHERE userguid = '" + adminGuid + "'")));
			Assert.Equal(1L, Convert.ToInt64(Run("SELECT COUNT(*) FROM user WHERE username = 'admin'")));

			var third = new SdtRepositoryCreateSDT(new GxContext());
			third.gxTpr_Namespace = "Shop";
			third.gxTpr_Name = "Third";
			third.gxTpr_Allowuseexistingnamespace = true;
			third.gxTpr_Administratorusername = "admin";
			third.gxTpr_Administratoruserpassword = "other";
			Assert.False(Create(third, out created, out errors));
			Assert.Equal(49L, ((SdtErrorSDT)errors.Item(1)).gxTpr_Code);

			// Without leave to use it, a namespace in use is refused unless the connection file proves it (there is none here).
			third.gxTpr_Allowuseexistingnamespace = false;
			Assert.False(Create(third, out created, out errors));
			Assert.Equal(170L, ((SdtErrorSDT)errors.Item(1)).gxTpr_Code);
			Assert.Contains("Shop", ((SdtErrorSDT)errors.Item(1)).gxTpr_Message);

			// The connection file of the namespace's first repository (its user and password) proves it.
			string path = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "connection.gam");
			System.IO.File.WriteAllText(path, connectionFile);
			var fourth = new SdtRepositoryCreateSDT(new GxContext());
			fourth.gxTpr_Namespace = "Shop";
			fourth.gxTpr_Name = "Fourth";
			try
			{
				Assert.True(Create(fourth, out created, out errors));
			}
			finally
			{
				System.IO.File.Delete(path);
			}
		}
	}
}
