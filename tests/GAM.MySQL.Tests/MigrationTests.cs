/*
 * Runs the MySQL variant's data migration programs against a MariaDB test database and checks the
 * rows they leave behind. Each test first calls Reset, which points the GeneXus configuration at
 * the database, drops everything in it, reloads the shipped schema and appends the test's own seed
 * SQL. The migration program then runs through the GeneXus runtime, which reads that
 * configuration. The assertions read the results back through Run on separate connections. All
 * tests share one database, so they sit in one xUnit collection and run one at a time.
 */
using System;
using System.IO;
using GeneXus.Application;
using GeneXus.Configuration;
using Jalnora.Security.API.MySQL;
using MySql.Data.MySqlClient;
using Xunit;

namespace GAM.MySQL.Tests
{
	/// <summary>
	/// The MySQL variant's data migrations on MariaDB. 4.0.1 to 4.0.2 on MariaDB (database gam_mysql_test, loaded
	/// from the GAM schema): it sets the GAMVersion system parameter, updating the row or adding it.
	/// </summary>
	[Collection("gam_mysql_test")]
	public class MigrationTests
	{
		/// <summary>
		/// Both connections in the config file Reset writes use this string, as do the direct
		/// checks, so the programs and the assertions see the same database.
		/// </summary>
		const string ConnectionString = "Server=127.0.0.1;Port=3306;Database=gam_mysql_test;Uid=gam;Pwd=gam;SslMode=None;AllowPublicKeyRetrieval=true;CharSet=utf8mb4";

		/// <summary>
		/// Reset reads the list of existing tables and views before the schema is loaded, so every
		/// table is dropped before the schema creates it again. FOREIGN_KEY_CHECKS=0 lets tables be
		/// dropped in any order even when they reference each other. Views get DROP VIEW because
		/// DROP TABLE does not apply to them. With an empty sql argument the database holds only
		/// the schema, with no seed rows at all.
		/// </summary>
		internal static void Reset(string sql)
		{
			string config = Path.Combine(Path.GetTempPath(), "gam-mysql-tests.config");
			File.WriteAllText(config, "<configuration><appSettings>" +
				"<add key=\"Connection-Default\" value=\"" + ConnectionString + "\" />" +
				"<add key=\"Connection-GAM\" value=\"" + ConnectionString + "\" /></appSettings></configuration>");
			// Config.ConfigFileName is process-wide, so migration programs created after this
			// point read this file; it must be set before any of them runs.
			Config.ConfigFileName = config;
			var drop = new System.Text.StringBuilder("SET FOREIGN_KEY_CHECKS=0;");
			// With Pooling=false, disposing the connection closes it at the server instead of
			// returning it to a pool.
			using (var c = new MySqlConnection(ConnectionString + ";Pooling=false"))
			{
				c.Open();
				using (var q = new MySqlCommand("SELECT table_name, table_type FROM information_schema.tables WHERE table_schema = 'gam_mysql_test'", c))
				using (var r = q.ExecuteReader())
					while (r.Read()) drop.Append(r.GetString(1) == "VIEW" ? "DROP VIEW `" : "DROP TABLE `").Append(r.GetString(0)).Append("`;");
			}
			// The drop statements, the schema file from the test output directory and the seed are
			// sent as one multi-statement batch; the StringBuilder is turned into text by the
			// string concatenation.
			Run(drop + File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "gam-schema.sql")) + sql);
		}

		/// <summary>
		/// Executes any batch and returns the first column of the first row, or null when it yields
		/// no rows; the tests use it both to seed data and to read single values.
		/// </summary>
		internal static object Run(string sql)
		{
			using (var c = new MySqlConnection(ConnectionString + ";Pooling=false"))
			{
				c.Open();
				using (var cmd = new MySqlCommand(sql, c)) return cmd.ExecuteScalar();
			}
		}

		[Fact]
		public void MigrationUpdatesTheVersion()
		{
			// An unrelated syspar row is seeded next to the version row so the test can show that
			// only the GAMVersion value changes.
			Reset("INSERT INTO syspar (sysparid, sysparval) VALUES ('GAMVersion', '4.0.1'), ('Other', 'x');");
			new gammigra401to402().execute();
			Assert.Equal("4.0.2", Run("SELECT sysparval FROM syspar WHERE sysparid = 'GAMVersion'"));
			Assert.Equal("x", Run("SELECT sysparval FROM syspar WHERE sysparid = 'Other'"));
		}

		[Fact]
		public void Migration304To305PutsUserGuidsForLogins()
		{
			// The 3.0.4 tables of the MySQL variant hold the creating and updating user as a login
			// (namespace\type\name); the columns the GAM schema lacks are those of this variant.
			Reset("ALTER TABLE repositoryconnection ADD repconcreuser VARCHAR(500) NULL, ADD repconupduser VARCHAR(500) NULL;" +
				"ALTER TABLE authenticationtype ADD auttypecreuser VARCHAR(500) NULL, ADD auttypeupduser VARCHAR(500) NULL;" +
				"INSERT INTO user (userid, username, usernamespace, userauttypename, userguid, userisdlt) VALUES " +
				"(1, 'admin', 'local', 'local', 'admin-guid', 0), (2, 'bob', 'local', 'local', 'bob-guid', 0);" +
				"INSERT INTO role (repid, roleid, rolename, rolecreuser, roleupduser) VALUES (1, 7, 'Editors', 'local\\\\local\\\\bob', 'other\\\\x\\\\nobody');" +
				"INSERT INTO syspar (sysparid, sysparval) VALUES ('GAMVersion', '3.0.4');");
			// The migration takes the namespace and the administrator's user name from this SDT.
			// The role's creating login matches bob's namespace, type and name, while the updating
			// login matches no user.
			var create = new SdtRepositoryCreateSDT(new GxContext());
			create.gxTpr_Namespace = "local";
			create.gxTpr_Administratorusername = "admin";
			new gammigra304to305().execute(ref create);
			// The variant keeps GUIDs in CHAR(40) columns, which MariaDB reads back unpadded; the GAM
			// schema's columns are VARCHAR, so the padding is trimmed here.
			Assert.Equal("bob-guid", Run("SELECT RTRIM(rolecreuser) FROM role WHERE roleid = 7"));
			// The updating login names no existing user, so the test expects it to be replaced by
			// the GUID of the administrator named in the SDT.
			Assert.Equal("admin-guid", Run("SELECT RTRIM(roleupduser) FROM role WHERE roleid = 7"));
			// The user table's own creating-user column is also expected to hold a GUID after the
			// migration.
			Assert.Equal("bob-guid", Run("SELECT RTRIM(usercreuser) FROM user WHERE userid = 2"));
			// The migration also advances the stored version to 3.0.5.
			Assert.Equal("3.0.5", Run("SELECT sysparval FROM syspar WHERE sysparid = 'GAMVersion'"));
		}

		[Fact]
		public void Migration302To303ReencryptsTheConnectionsWithANewRepositoryKey()
		{
			// The repository starts with placeholder repver and repupg values that the migration
			// must replace; those two columns are what the repository key is derived from below.
			Reset("INSERT INTO repository (repid, repguid, repver, repupg) VALUES (1, 'rep-1', 'OLDVER', 'OLDUPG');" +
				"INSERT INTO repositoryconnection (repid, repconuser, repconname, repconkey, repconpwd) VALUES (1, 'old', 'conn', 'k', 'x');" +
				"INSERT INTO syspar (sysparid, sysparval) VALUES ('GAMVersion', '3.0.2');");
			var create = new SdtRepositoryCreateSDT(new GxContext());
			create.gxTpr_Guid = "rep-1";
			create.gxTpr_Connectionusername = "builder";
			create.gxTpr_Connectionuserpassword = "newpw";
			// The SDT supplies the repository GUID and the new connection user and password that
			// the migration writes into the repository's connection.
			new gammigra302to303().execute(ref create);
			string ver = (string)Run("SELECT repver FROM repository WHERE repid = 1");
			string upg = (string)Run("SELECT repupg FROM repository WHERE repid = 1");
			Assert.NotEqual("OLDVER", ver);
			string repKey;
			// The key is recomputed from the new repver and repupg. The stored connection password
			// has to decrypt with that key, which shows it was encrypted again with the new key
			// and not left as seeded.
			new GAM.API.gamreturnrepositorykey(new GxContext()).execute("", ver, "", upg, out repKey);
			Assert.Equal("builder", Run("SELECT repconuser FROM repositoryconnection WHERE repid = 1"));
			Assert.Equal("newpw", GeneXus.Encryption.Crypto.Decrypt64((string)Run("SELECT repconpwd FROM repositoryconnection WHERE repid = 1"), repKey));
			Assert.Equal("3.0.3", Run("SELECT sysparval FROM syspar WHERE sysparid = 'GAMVersion'"));
		}

		[Fact]
		public void Migration306To400GivesEachRepositoryTheGamApplicationAndEachApplicationAnEnvironment()
		{
			// The environment row is seeded under appid 9, which has no application row, while
			// Orders is appid 5. The assertions therefore show what Orders receives from an
			// environment that is keyed by its environment id alone.
			Reset("INSERT INTO repository (repid, repguid) VALUES (1, 'rep-1');" +
				"INSERT INTO application (repid, appid, appname) VALUES (1, 5, 'Orders');" +
				"INSERT INTO appenvironment (repid, appid, appenvid, appenvname, appenvsrvhost, appenvsrvport, appenvsrvhttps) VALUES (1, 9, 1, 'Old', 'intranet', '8080', '0');" +
				"INSERT INTO syspar (sysparid, sysparval) VALUES ('GAMVersion', '3.0.6');");
			var create = new SdtRepositoryCreateSDT(new GxContext());
			// No SDT fields are set; this migration reads what it needs from the seeded tables.
			new gammigra306to400().execute(ref create);
			// The added application is found by a fixed GUID that the migration is expected to use
			// in every repository.
			Assert.Equal("GAM Backend", Run("SELECT appname FROM application WHERE repid = 1 AND appguid = '8d9934db-05db-4d64-adba-5e0466c3a56f'"));
			// Orders takes the server of the environment found as its current environment 1.
			Assert.Equal("intranet", Run("SELECT appenvsrvhost FROM appenvironment WHERE repid = 1 AND appid = 5 AND appenvid = 1"));
			// Convert.ToInt64 is used because the driver may return the column as a different
			// integer type than long.
			Assert.Equal(1L, Convert.ToInt64(Run("SELECT appcurenvid FROM application WHERE repid = 1 AND appid = 5")));
			Assert.Equal("4.0.0", Run("SELECT sysparval FROM syspar WHERE sysparid = 'GAMVersion'"));
		}

		[Fact]
		public void MigrationAddsAMissingVersion()
		{
			// Only the schema is loaded, with no syspar row, so the migration has to insert
			// GAMVersion instead of updating it.
			Reset("");
			new gammigra401to402().execute();
			Assert.Equal("4.0.2", Run("SELECT sysparval FROM syspar WHERE sysparid = 'GAMVersion'"));
		}
	}
}
