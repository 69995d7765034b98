/*
 * Calls programs of the security API directly on the data ImportAndConnect leaves behind. These
 * are the authentication login, the IDE's connection programs and the smart-device application
 * programs. They also include connection user decryption, GUID generation, the role permission and
 * repository login business components, and an export and re-import round trip. IdeConnection adds
 * a repository connection for the IDE and returns the connection SDT the IDE programs take. Every
 * program call is followed by closing the context's connections, and values read back are trimmed
 * because columns can return padded.
 */
using System;
using GeneXus.Application;
using GeneXus.Utils;
using Xunit;

namespace GAM.Tests
{
	/// <summary>
	/// The programs that the security API's left-out files call: the login of the DBMS-neutral
	/// API (gamauthenticationlogin), the GUID maker and the role permission business component,
	/// on what brivotor imported (see LoginTests).
	/// </summary>
	[Collection("GAM database")]
	public class SecurityApiProgramsTests
	{
		/// <summary>
		/// Logs ana in on repository 1 with session type 1 through gamauthenticationlogin and
		/// returns its error collection. The found user is passed out, and the other outputs are
		/// ignored.
		/// </summary>
		static IGxCollection Login(string password, out Jalnora.Security.API.SdtUserSDT user)
		{
			var context = new GxContext();
			var repository = new Jalnora.Security.API.SdtCacheRepository(context);
			repository.gxTpr_Id = 1;
			var loginPar = new Jalnora.Security.API.SdtGAMAuthenticationLoginPar(context);
			loginPar.gxTpr_Sessiontype = 1;
			loginPar.gxTpr_Userauthtypename = "Local";
			loginPar.gxTpr_Username = "ana";
			loginPar.gxTpr_Userpassword = password;
			Jalnora.Security.API.SdtCacheRepository_Authentication authenticationType;
			Jalnora.Security.API.SdtSecurityPolicySDT securityPolicy;
			string redirUrl;
			IGxCollection errors;
			new Jalnora.Security.API.gamauthenticationlogin(context).execute(repository, loginPar, new GxSimpleCollection(),
				out authenticationType, out user, out securityPolicy, out redirUrl, out errors);
			context.CloseConnections();
			return errors;
		}

		[Fact]
		public void TheUserLogsInThroughTheAuthenticationLogin()
		{
			LoginTests.ImportAndConnect();
			Jalnora.Security.API.SdtUserSDT user;
			IGxCollection errors = Login("Secret#1", out user);
			Assert.Empty(errors);
			// A successful login must hand back the GUID stored in ana's user row.
			Assert.Equal(((string)GamDatabase.Scalar("SELECT userguid FROM user WHERE username = 'ana'")).Trim(), user.gxTpr_Guid.Trim());
		}

		[Fact]
		public void TheAuthenticationLoginRefusesAWrongPassword()
		{
			LoginTests.ImportAndConnect();
			Jalnora.Security.API.SdtUserSDT user;
			IGxCollection errors = Login("secret#1", out user);
			// A wrong password gives exactly one error with the code checked below.
			Assert.Single(errors);
			Assert.Equal(11, ((Jalnora.Security.API.SdtErrorSDT)errors.Item(1)).gxTpr_Code);
			// When the login fails, the user output still comes back, with an empty GUID.
			Assert.Equal("", user.gxTpr_Guid);
		}

		/// <summary>The repository's connection for the IDE (user ide, password idepw) and the IDE's data for it.</summary>
		static Jalnora.Security.API.SdtGAMGX_IDE_Connection IdeConnection(string connectionPassword)
		{
			// The authentication type row is tied to repository 1 and given its type. The IDE
			// connection's password is stored encrypted with the repository key, which is how the
			// IDE programs check the password given in the SDT.
			LoginTests.ImportAndConnect();
			string repKey;
			new GAM.API.gamreturnrepositorykey(new GxContext()).execute("", GamDatabase.LocalRepVer, "", GamDatabase.LocalRepUpg, out repKey);
			GamDatabase.Execute("UPDATE authenticationtype SET auttypetype = 'GAMLocal', repid = 1, auttypename = 'Local' WHERE userauttypename = 'Local';" +
				"INSERT INTO repositoryconnection (repid, repconuser, repconname, repconkey, repconpwd) VALUES (1, 'ide', 'IDE connection', '0123456789ABCDEF0123456789ABCDEF', '" + GeneXus.Encryption.Crypto.Encrypt64("idepw", repKey) + "');");
			// Only the connection password varies between callers; the repository GUID, the
			// connection user and ana's credentials are always the seeded ones.
			var connection = new Jalnora.Security.API.SdtGAMGX_IDE_Connection(new GxContext());
			connection.gxTpr_Repository = "local-rep";
			connection.gxTpr_Connuser = "ide";
			connection.gxTpr_Connpassword = connectionPassword;
			connection.gxTpr_Username = "ana";
			connection.gxTpr_Userpassword = "Secret#1";
			return connection;
		}

		[Fact]
		public void TheIdeGetsTheUserThroughItsConnection()
		{
			var connection = IdeConnection("idepw");
			var context = new GxContext();
			string userGuid;
			bool ok;
			IGxCollection errors;
			// The connection SDT is an object passed by reference value, so the program can fill
			// in its connection name, which the test checks below.
			new Jalnora.Security.API.gamrepositorygetuserbyname(context).execute(connection, out userGuid, out ok, out errors);
			context.CloseConnections();
			Assert.Empty(errors);
			Assert.True(ok);
			Assert.Equal("IDE connection", connection.gxTpr_Connname);
			Assert.Equal(((string)GamDatabase.Scalar("SELECT userguid FROM user WHERE username = 'ana'")).Trim(), userGuid.Trim());
		}

		[Fact]
		public void TheIdeConnectionRefusesAWrongConnectionPassword()
		{
			var connection = IdeConnection("wrong");
			var context = new GxContext();
			Jalnora.Security.API.SdtCacheRepository repository;
			Jalnora.Security.API.SdtUserSDT user;
			IGxCollection errors;
			// A wrong connection password yields exactly one error, and the connection name is
			// left empty.
			new Jalnora.Security.API.gamgx_ide_validconnectionanduser(context).execute(ref connection, out repository, out user, out errors);
			context.CloseConnections();
			Assert.Single(errors);
			Assert.Equal(33, ((Jalnora.Security.API.SdtErrorSDT)errors.Item(1)).gxTpr_Code);
			Assert.Equal("", connection.gxTpr_Connname);
		}

		[Fact]
		public void TheIdeGetsTheConnectionFileOfItsConnection()
		{
			var connection = IdeConnection("idepw");
			var context = new GxContext();
			string xml;
			bool ok;
			IGxCollection errors;
			// The returned XML must hold exactly one connection, whose password decrypts with the
			// key written beside it.
			new Jalnora.Security.API.gamgetrepositoryconnectionfile(context).execute(connection, out xml, out ok, out errors);
			context.CloseConnections();
			Assert.Empty(errors);
			Assert.True(ok);
			var file = System.Xml.Linq.XElement.Parse(xml);
			Assert.Equal("ConnectionCollection", file.Name.LocalName);
			var written = System.Linq.Enumerable.Single(file.Elements());
			Assert.Equal("IDE connection", (string)written.Element("Name"));
			Assert.Equal("local-rep", (string)written.Element("Repository"));
			Assert.Equal("ide", (string)written.Element("UserName"));
			Assert.Equal("idepw", GeneXus.Encryption.Crypto.Decrypt64((string)written.Element("UserPassword"), (string)written.Element("Key")));
		}

		[Fact]
		public void ASmartDeviceApplicationCreatedByTheIdeIsReadBackByItsClientId()
		{
			var connection = IdeConnection("idepw");
			var context = new GxContext();
			var application = new Jalnora.Security.API.SdtApplicationCreateSDT(context);
			application.gxTpr_Name = "Field app";
			bool ok;
			IGxCollection errors;
			// The program generates a 32-character client id, and the test then uses that id to
			// read the application back.
			new Jalnora.Security.API.gamapplicationsdcreate(context).execute(connection, ref application, out ok, out errors);
			context.CloseConnections();
			Assert.Empty(errors);
			Assert.True(ok);
			Assert.Equal(32, application.gxTpr_Clientid.Length);

			var read = new Jalnora.Security.API.SdtApplicationCreateSDT(context);
			read.gxTpr_Clientid = application.gxTpr_Clientid;
			new Jalnora.Security.API.gamapplicationsdgetapplication(context).execute(connection, ref read, out ok, out errors);
			context.CloseConnections();
			Assert.Empty(errors);
			Assert.Equal("Field app", read.gxTpr_Name.Trim());
			Assert.Equal(application.gxTpr_Guid.Trim(), read.gxTpr_Guid.Trim());
			// The GUID and client secret read back must equal the ones the create call returned.
			Assert.Equal(application.gxTpr_Clientsecret.Trim(), read.gxTpr_Clientsecret.Trim());
		}

		[Fact]
		public void ASmartDeviceApplicationIsReadByItsClientId()
		{
			var connection = IdeConnection("idepw");
			// The row is inserted directly with a client id and a secret, so a read by that id
			// must return the row's id, name, secret and GUID.
			GamDatabase.Execute("INSERT INTO application (repid, appid, appguid, apptype, appcliid, appname, appclisecret) VALUES (1, 9001, 'app-guid', '2', 'client-1', 'Mobile', 'client-secret');");
			var context = new GxContext();
			var application = new Jalnora.Security.API.SdtApplicationCreateSDT(context);
			application.gxTpr_Clientid = "client-1";
			bool ok;
			IGxCollection errors;
			new Jalnora.Security.API.gamapplicationsdgetapplication(context).execute(connection, ref application, out ok, out errors);
			context.CloseConnections();
			Assert.Empty(errors);
			Assert.True(ok);
			Assert.Equal(9001, application.gxTpr_Id);
			Assert.Equal("Mobile", application.gxTpr_Name.Trim());
			Assert.Equal("client-secret", application.gxTpr_Clientsecret.Trim());
			Assert.Equal("app-guid", application.gxTpr_Guid.Trim());
		}

		[Fact]
		public void ASmartDeviceApplicationTakesTheGuidItsCallerGives()
		{
			var connection = IdeConnection("idepw");
			GamDatabase.Execute("INSERT INTO application (repid, appid, appguid, apptype, appcliid, appname) VALUES (1, 9001, 'app-guid', '2', 'client-1', 'Mobile');");
			var context = new GxContext();
			var application = new Jalnora.Security.API.SdtApplicationCreateSDT(context);
			application.gxTpr_Clientid = "client-1";
			// A GUID given in the SDT must replace the stored one, both in the returned SDT and in
			// the table.
			application.gxTpr_Guid = "new-guid";
			bool ok;
			IGxCollection errors;
			new Jalnora.Security.API.gamapplicationsdgetapplication(context).execute(connection, ref application, out ok, out errors);
			context.CloseConnections();
			Assert.Empty(errors);
			Assert.Equal("new-guid", application.gxTpr_Guid.Trim());
			Assert.Equal("new-guid", ((string)GamDatabase.Scalar("SELECT appguid FROM application WHERE appid = 9001")).Trim());
		}

		[Fact]
		public void AConnectionUserNameIsDecryptedWithItsRepositoryKey()
		{
			LoginTests.ImportAndConnect();
			string repKey;
			new GAM.API.gamreturnrepositorykey(new GxContext()).execute("", GamDatabase.LocalRepVer, "", GamDatabase.LocalRepUpg, out repKey);
			var context = new GxContext();
			var connection = new Jalnora.Security.API.SdtConnection(context);
			connection.gxTpr_Repository = "local-rep";
			// The name is encrypted together with its appended checksum. The program is expected
			// to decrypt it with the repository key, see the checksum match and keep only the
			// plain name.
			connection.gxTpr_Username = GeneXus.Encryption.Crypto.Encrypt64("ide" + GeneXus.Encryption.Crypto.CheckSum("ide", 6), repKey);
			new GeneXus.Security.API.gamrepconnectiondecrypt(context).execute(ref connection);
			Assert.Equal("ide", connection.gxTpr_Username);

			// Encrypted with another key, the checksum does not match: the name stays as it was.
			string other = GeneXus.Encryption.Crypto.Encrypt64("ide" + GeneXus.Encryption.Crypto.CheckSum("ide", 6), "0123456789ABCDEF0123456789ABCDEF");
			connection.gxTpr_Username = other;
			new GeneXus.Security.API.gamrepconnectiondecrypt(new GxContext()).execute(ref connection);
			Assert.Equal(other, connection.gxTpr_Username);
		}

		[Fact]
		public void TheGuidMakerGivesANewGuidEachTime()
		{
			string first, second;
			// Fresh contexts are used for both calls, and the two results must parse as GUIDs and
			// differ.
			new GAM.API.gamgenerateguid(new GxContext()).execute(out first);
			new GAM.API.gamgenerateguid(new GxContext()).execute(out second);
			Guid parsed;
			Assert.True(Guid.TryParse(first, out parsed), first);
			Assert.NotEqual(first, second);
		}

		[Fact]
		public void ARolePermissionGrantedThroughTheBusinessComponentIsReadBackAndUpdated()
		{
			LoginTests.ImportAndConnect();
			long appId = Convert.ToInt64(GamDatabase.Scalar("SELECT appid FROM application WHERE appname = 'Imported'"));
			long roleId = Convert.ToInt64(GamDatabase.Scalar("SELECT roleid FROM role WHERE roledsc = 'Readers'"));
			// The permission id is looked up by name among the application type permissions that
			// the import wrote.
			long permissionId = Convert.ToInt64(GamDatabase.Scalar("SELECT apptypeprmid FROM apptypepermission WHERE apptypeprmname = 'Document.Edit'"));
			var context = new GxContext();
			var grant = new GAM.API.SdtRoleAppPrm(context);
			grant.gxTpr_Repid = 1;
			grant.gxTpr_Roleid = roleId;
			grant.gxTpr_Appid = appId;
			grant.gxTpr_Apptypeprmid = permissionId;
			grant.gxTpr_Roleappprmtype = "D";
			string mode = "Insert";
			// The business component reports into this messages collection. It is passed by ref
			// and reused for every call, so its JSON can serve as the failure text.
			IGxCollection messages = new GxObjectCollection(context, "Messages.Message", "GeneXus", "SdtMessages_Message", "GeneXus.Programs");
			bool ok;
			new GAM.API.roleappprmbc(context).execute(ref grant, ref mode, ref messages, out ok);
			// The insert is committed under RoleAppPrmAPI before the connections close, so the
			// Display below and the direct SQL check both see it.
			context.CommitDataStores("RoleAppPrmAPI");
			context.CloseConnections();
			Assert.True(ok, messages.ToJSonString());

			var read = new GAM.API.SdtRoleAppPrm(context);
			read.gxTpr_Repid = 1;
			read.gxTpr_Roleid = roleId;
			read.gxTpr_Appid = appId;
			read.gxTpr_Apptypeprmid = permissionId;
			mode = "Display";
			new GAM.API.roleappprmbc(context).execute(ref read, ref mode, ref messages, out ok);
			context.CloseConnections();
			Assert.True(ok, messages.ToJSonString());
			Assert.Equal("D", read.gxTpr_Roleappprmtype.Trim());

			// An update writes the caller's values (the row is read, locked, without taking them back).
			read.gxTpr_Roleappprmtype = "A";
			mode = "Update";
			new GAM.API.roleappprmbc(context).execute(ref read, ref mode, ref messages, out ok);
			context.CommitDataStores("RoleAppPrmAPI");
			context.CloseConnections();
			Assert.True(ok, messages.ToJSonString());
			// Reading the row directly confirms that the update was committed and not only held in
			// the SDT.
			Assert.Equal("A", GamDatabase.Scalar("SELECT roleappprmtype FROM roleappprm WHERE roleid = " + roleId + " AND apptypeprmid = " + permissionId));
		}
	
		[Fact]
		public void ARepositoryLoginSavedWithItsServerIsLoadedBack()
		{
			LoginTests.ImportAndConnect();
			var context = new GxContext();
			var login = new GAM.API.SdtRepLogin(context);
			login.gxTpr_Repid = 1;
			login.gxTpr_Loguser = "builder";
			login.gxTpr_Logkey = "0123456789ABCDEF0123456789ABCDEF";
			login.gxTpr_Logpwd = "secret";
			login.gxTpr_Logname = "Build machine";
			login.gxTpr_Logsrvspecify = true;
			var server = new GAM.API.SdtRepLogin_Address(context);
			server.gxTpr_Logsrvcon = "buildhost";
			// One server address is added to the login's address list before saving.
			login.gxTpr_Addresslist.Add(server, 0);
			login.Save();
			Assert.True(login.Success(), login.GetMessages().ToJSonString());
			// Save is followed by an explicit commit under RepLogin; the Load below runs on the
			// same context after its connections are closed.
			context.CommitDataStores("RepLogin");
			context.CloseConnections();

			var read = new GAM.API.SdtRepLogin(context);
			read.Load(1, "builder");
			context.CloseConnections();
			Assert.True(read.Success(), read.GetMessages().ToJSonString());
			Assert.Equal("Build machine", read.gxTpr_Logname.Trim());
			// Repguid is never set before saving; it is expected to come from repository 1, which
			// Reset seeded as local-rep.
			Assert.Equal("local-rep", read.gxTpr_Repguid.Trim());
			Assert.Equal(1, read.gxTpr_Addresslist.Count);
			Assert.Equal("buildhost", ((GAM.API.SdtRepLogin_Address)read.gxTpr_Addresslist.Item(1)).gxTpr_Logsrvcon.Trim());
		}
	
		[Fact]
		public void AnExportedRepositoryIsImportedAgain()
		{
			LoginTests.ImportAndConnect();
			string dir = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "gam-export-" + Guid.NewGuid().ToString("N"));
			System.IO.TextWriter saved = GxContext.StatusOutput;
			GxContext.StatusOutput = System.IO.TextWriter.Null;
			try
			{
				// The export of repository 1's Imported application must write 13 JSON files.
				// These are then imported into a freshly reset database under the name Again.
				Assert.Equal(0, GAM.API.prirorio_exportgamdata.Main(new[] { dir, "1", "Imported" }));
				Assert.Equal(13, System.IO.Directory.GetFiles(dir, "*.json").Length);

				GamDatabase.Reset();
				Assert.Equal(0, GAM.API.brivotor.Main(new[] { dir, "Again" }));
			}
			finally { GxContext.StatusOutput = saved; }
			// The user's email, the application under its new name and the single role permission
			// must all survive the export and import.
			Assert.Equal("ana@example.org", GamDatabase.Scalar("SELECT useremail FROM user WHERE username = 'ana'"));
			Assert.Equal(1L, Convert.ToInt64(GamDatabase.Scalar("SELECT COUNT(*) FROM application WHERE appname = 'Again'")));
			Assert.Equal(1L, Convert.ToInt64(GamDatabase.Scalar("SELECT COUNT(*) FROM roleappprm")));
		}
	}
}
