using System;
using System.IO;
using GeneXus.Configuration;
using Jalnora.Security.API.MySQL;
using MySql.Data.MySqlClient;
using Xunit;

namespace GAM.MySQL.Tests
{
	/// <summary>
	/// The MySQL variant's data migration 4.0.1 to 4.0.2 on MariaDB (database gam_mysql_test, loaded
	/// from the GAM schema): it sets the GAMVersion system parameter, updating the row or adding it.
	/// </summary>
	public class MigrationTests
	{
		const string ConnectionString = "Server=127.0.0.1;Port=3306;Database=gam_mysql_test;Uid=gam;Pwd=gam;SslMode=None;AllowPublicKeyRetrieval=true;CharSet=utf8mb4";

		static void Reset(string sql)
		{
			string config = Path.Combine(Path.GetTempPath(), "gam-mysql-tests.config");
			File.WriteAllText(config, "<configuration><appSettings>" +
				"<add key=\"Connection-Default\" value=\"" + ConnectionString + "\" />" +
				"<add key=\"Connection-GAM\" value=\"" + ConnectionString + "\" /></appSettings></configuration>");
			Config.ConfigFileName = config;
			Run("DROP TABLE IF EXISTS `syspar`;" + File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "gam-schema.sql")) + sql);
		}

		static object Run(string sql)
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
			Reset("INSERT INTO syspar (sysparid, sysparval) VALUES ('GAMVersion', '4.0.1'), ('Other', 'x');");
			new gammigra401to402().execute();
			Assert.Equal("4.0.2", Run("SELECT sysparval FROM syspar WHERE sysparid = 'GAMVersion'"));
			Assert.Equal("x", Run("SELECT sysparval FROM syspar WHERE sysparid = 'Other'"));
		}

		[Fact]
		public void MigrationAddsAMissingVersion()
		{
			Reset("");
			new gammigra401to402().execute();
			Assert.Equal("4.0.2", Run("SELECT sysparval FROM syspar WHERE sysparid = 'GAMVersion'"));
		}
	}
}
