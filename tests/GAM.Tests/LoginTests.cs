/*
 * Tests login, permission checks and the user, role and application APIs on a package imported by
 * brivotor. ImportAndConnect is the shared setup, and SecurityApiProgramsTests uses it too. It
 * resets the database and imports the package as Imported. It then completes the local repository
 * with a default security policy and authentication type, an anonymous user with a role, a
 * repository login and a connection.gam file. Each test creates GxContext objects for the
 * programs, closes their connections after each call, and checks the returned error SDT or reads
 * tables through GamDatabase.
 */
using System;
using System.IO;
using GeneXus.Application;
using GeneXus.Encryption;
using GeneXus.Utils;
using Xunit;

namespace GAM.Tests
{
	/// <summary>
	/// Login and permissions on what brivotor imported: the programs reach the repository through
	/// the connection file (connection.gam beside the program) and the repository's login row.
	/// </summary>
	[Collection("GAM database")]
	public class LoginTests
	{
		/// <summary>
		/// Key stored in the repository login row and in the connection file; the password in the
		/// file is encrypted with it.
		/// </summary>
		const string ConnectionKey = "A1B2C3D4E5F60718293A4B5C6D7E8F90";

		internal static void ImportAndConnect()
		{
			GamDatabase.Reset();
			string dir = Path.Combine(Path.GetTempPath(), "gam-package-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(dir);
			foreach (string f in Directory.GetFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "package")))
				File.Copy(f, Path.Combine(dir, Path.GetFileName(f)));
			TextWriter saved = GxContext.StatusOutput;
			// The import's log is thrown away here; only its exit code is checked.
			GxContext.StatusOutput = TextWriter.Null;
			try { Assert.Equal(0, GAM.API.brivotor.Main(new[] { dir, "Imported" })); }
			finally { GxContext.StatusOutput = saved; }

			string repKey;
			// The login row's admin password is encrypted with the repository key, while the copy
			// in connection.gam is encrypted with ConnectionKey, so each must be decrypted with
			// its own key.
			new GAM.API.gamreturnrepositorykey(new GxContext()).execute("", GamDatabase.LocalRepVer, "", GamDatabase.LocalRepUpg, out repKey);
			GamDatabase.Execute("UPDATE repository SET repdefsecpolid = 1, repdefauttypename = 'Local', repuserremmetype = 'None', repanouserid = 100 WHERE repid = 1;" +
				// The repository's anonymous user, with a role.
				"INSERT INTO user (userid, username, usernamespace, userauttypename, userisact) VALUES (100, 'anonymous', 'local', 'Local', 1);" +
				"INSERT INTO approle (repid, approleid) VALUES (1, 2);" +
				"INSERT INTO usermemrole (userid, repid, usermemroleroleid) VALUES (100, 1, 2);" +
				"INSERT INTO securitypolicy (repid, secpolid, secpolguid, secpoldsc) VALUES (1, 1, 'policy-1', 'Default');" +
				"INSERT INTO repauttype (repid, repauttypename, repauttypeid, repauttypeisena, repauttypefun) VALUES (1, 'Local', 'GAMLocal', 1, 'AuthenticationAndRoles');" +
				"INSERT INTO replogin (repid, loguser, logpwd, logkey, logsrvspecify, logchaexpire) VALUES (1, 'admin', '" + Crypto.Encrypt64("adminpw", repKey) + "', '" + ConnectionKey + "', 0, 0);");
			// connection.gam lands in the base directory, which all tests in the process share;
			// every ImportAndConnect overwrites it.
			File.WriteAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "connection.gam"),
				"<ConnectionCollection><Connection><Name>local</Name><Repository>local-rep</Repository><UserName>admin</UserName>" +
				"<UserPassword>" + Crypto.Encrypt64("adminpw", ConnectionKey) + "</UserPassword><Key>" + ConnectionKey + "</Key><Type>LAN</Type></Connection></ConnectionCollection>");
		}

		static GAM.API.SdtErrorSDT Login(string password)
		{
			return Login("ana", password);
		}

		/// <summary>
		/// Logs in through the Local authentication type and returns the error SDT, where code 0
		/// means success. The connections are closed before returning so the next program starts
		/// without them.
		/// </summary>
		static GAM.API.SdtErrorSDT Login(string user, string password)
		{
			GAM.API.SdtErrorSDT error;
			var context = new GxContext();
			new GAM.API.login(context).execute("Local", user, password, "", new GxSimpleCollection(), out error);
			context.CloseConnections();
			return error;
		}

		/// <summary>
		/// The user is named as namespace, authentication type and name joined by backslashes, and
		/// the application is found by its GUID.
		/// </summary>
		static bool HasPermission(string permission, out GAM.API.SdtErrorSDT error)
		{
			bool access;
			string appGuid = (string)GamDatabase.Scalar("SELECT appguid FROM application WHERE appname = 'Imported'");
			var context = new GxContext();
			new GAM.API.userhaspermission(context).execute("local\\Local\\ana", appGuid, "1", permission, out access, out error);
			context.CloseConnections();
			return access;
		}

		[Fact]
		public void TheImportedUserLogsInWithHisPassword()
		{
			ImportAndConnect();
			GAM.API.SdtErrorSDT error = Login("Secret#1");
			Assert.True(error.gxTpr_Code == 0, error.gxTpr_Code + ": " + error.gxTpr_Message);
		}
	

		[Fact]
		public void AWrongPasswordIsRefused()
		{
			ImportAndConnect();
			// The password differs from the right one only in the case of one letter, so the
			// comparison must be case-sensitive.
			Assert.Equal(11, Login("secret#1").gxTpr_Code);
		}

		[Fact]
		public void TheImportedRolePermissionIsGranted()
		{
			ImportAndConnect();
			GAM.API.SdtErrorSDT error;
			Assert.True(HasPermission("Document.Edit", out error), error.gxTpr_Code + ": " + error.gxTpr_Message);
			// A permission of the same application that was not granted must be refused.
			Assert.False(HasPermission("Document.Delete", out error));
		}
	

		[Fact]
		public void AUserGivenWithTheDefaultTypeHasHisPermission()
		{
			ImportAndConnect();
			string appGuid = (string)GamDatabase.Scalar("SELECT appguid FROM application WHERE appname = 'Imported'");
			var context = new GxContext();
			bool access;
			GAM.API.SdtErrorSDT error;
			// Here the user is given as namespace and name only, so the authentication type has to
			// come from the repository default that ImportAndConnect set.
			new GAM.API.userhaspermission(context).execute("local\\ana", appGuid, "1", "Document.Edit", out access, out error);
			context.CloseConnections();
			Assert.True(access, error.gxTpr_Code + ": " + error.gxTpr_Message);
		}

		[Fact]
		public void AnApplicationWithTwoRolesIsDeleted()
		{
			ImportAndConnect();
			// A knowledge base's application, linked to both of the repository's roles.
			GamDatabase.Execute("INSERT INTO application (repid, appid, appname, appguid, apptypeid, appver) VALUES (1, 99, 'Sales', 'kb-sales', 1, '1.0');" +
				"INSERT INTO applicationrole (repid, approleappid, approleroleid) SELECT repid, 99, roleid FROM role WHERE repid = 1;");
			var context = new GxContext();
			string message;
			new GAM.API.deleteappgxserverkb(context).execute("Sales", "Local", "ana", out message);
			context.CloseConnections();
			// An empty message means success; otherwise the message becomes the assertion text.
			Assert.True(message == "", message);
			Assert.Equal(0L, Convert.ToInt64(GamDatabase.Scalar("SELECT COUNT(*) FROM application WHERE appname = 'Sales'")));
		}

		[Fact]
		public void ARoleAddedThroughTheRoleApiIsRead()
		{
			ImportAndConnect();
			var context = new GxContext();
			var role = new GAM.API.SdtRoleSDT(context);
			role.gxTpr_Name = "Auditors";
			role.gxTpr_Description = "Auditors";
			GAM.API.SdtErrorSDT error;
			new GAM.API.roleapi(context).execute("Insert", ref role, out error);
			context.CloseConnections();
			Assert.True(error.gxTpr_Code == 0, error.gxTpr_Code + ": " + error.gxTpr_Message);

			var read = new GAM.API.SdtRoleSDT(context);
			// The role is read back by the id the insert stored, found through its description.
			read.gxTpr_Id = Convert.ToInt64(GamDatabase.Scalar("SELECT roleid FROM role WHERE roledsc = 'Auditors'"));
			new GAM.API.roleapi(context).execute("Display", ref read, out error);
			context.CloseConnections();
			Assert.True(error.gxTpr_Code == 0, error.gxTpr_Code + ": " + error.gxTpr_Message);
			// Trim is applied because values can come back padded with spaces.
			Assert.Equal("Auditors", read.gxTpr_Description.Trim());
			Assert.NotEqual("", read.gxTpr_Guid.Trim());
		}
	

		[Fact]
		public void GetAllRolesListsTheRepositorysRoles()
		{
			ImportAndConnect();
			// GAMInterop reads its settings from gam.client.exe.config beside the program.
			File.Copy(GeneXus.Configuration.Config.ConfigFileName, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "gam.client.exe.config"), true);
			// Because every test resets the database, the repository holds only the two imported
			// roles, expected in this order.
			var roles = Jalnora.Common.GAMInterop.GAMRoleInterop.GetAllRoles();
			Assert.Equal(new[] { "Editors", "Readers" }, roles.ConvertAll(r => r.RoleName.Trim()).ToArray());
		}

		[Fact]
		public void ARolePermissionCheckLeavesTheCurrentDirectoryAsItWas()
		{
			ImportAndConnect();
			File.Copy(GeneXus.Configuration.Config.ConfigFileName, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "gam.client.exe.config"), true);
			string saved = Environment.CurrentDirectory;
			// The current directory is moved first so that the test can tell whether
			// RolHasPermission changes it.
			Environment.CurrentDirectory = Path.GetTempPath();
			string before = Environment.CurrentDirectory;
			try
			{
				long editors = Convert.ToInt64(GamDatabase.Scalar("SELECT roleid FROM role WHERE roledsc = 'Editors'"));
				Assert.True(Jalnora.Common.GAMInterop.GAMRoleInterop.RolHasPermission(editors, "Imported", "Document.Edit"));
				Assert.Equal(before, Environment.CurrentDirectory);
			}
			finally
			{
				// The original directory is restored whatever the outcome, since the current
				// directory is process-wide.
				Environment.CurrentDirectory = saved;
			}
		}

		[Fact]
		public void AUserAddedThroughTheUserApiLogsIn()
		{
			ImportAndConnect();
			var context = new GxContext();
			var user = new GAM.API.SdtUserSDT(context);
			user.gxTpr_Name = "bob";
			user.gxTpr_Authenticationtypename = "Local";
			user.gxTpr_Password = "Bob#2024";
			user.gxTpr_Email = "bob@example.org";
			user.gxTpr_Isactive = true;
			GAM.API.SdtErrorSDT error;
			// The inserted user has the Local authentication type and a password, and must be able
			// to log in straight after the insert.
			new GAM.API.userapi(context).execute("Insert", ref user, out error);
			context.CloseConnections();
			Assert.True(error.gxTpr_Code == 0, error.gxTpr_Code + ": " + error.gxTpr_Message);

			error = Login("bob", "Bob#2024");
			Assert.True(error.gxTpr_Code == 0, error.gxTpr_Code + ": " + error.gxTpr_Message);
		}

		[Fact]
		public void ANewUserSavedAgainIsUpdated()
		{
			ImportAndConnect();
			var context = new GxContext();
			try
			{
				var user = new GAM.API.SdtUser(context);
				user.gxTpr_Usernamespace = "local";
				user.gxTpr_Userauttypename = "Local";
				user.gxTpr_Username = "carol";
				// The first Save inserts carol; the second Save on the same object must update
				// that row instead of inserting it again.
				user.Save();
				Assert.True(user.Success());
				user.gxTpr_Userfirstname = "Carol";
				user.Save();
				// On failure, the description of the first message, numbered from 1, is shown.
				Assert.True(user.Success(), user.GetMessages().Count > 0 ? ((GeneXus.Utils.SdtMessages_Message)user.GetMessages().Item(1)).gxTpr_Description : "");
			}
			finally
			{
				context.CloseConnections();
			}
		}
	}
}
