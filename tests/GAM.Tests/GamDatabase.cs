/*
 * Sets up the shared MariaDB test database for the GAM test collection and gives the tests raw SQL
 * access to it. Reset points the GeneXus configuration at the database, drops every table and view
 * and reloads the shipped schema. It then seeds one local repository with its application type and
 * resource, plus the Local authentication type. Execute and Scalar open a new unpooled connection
 * for each call, so they read only what the programs under test have committed and leave no
 * connection open behind them.
 */
using System;
using System.IO;
using GeneXus.Configuration;
using MySql.Data.MySqlClient;

namespace GAM.Tests
{
	/// <summary>
	/// The test database: gam_test on 127.0.0.1 (user gam, password gam), loaded from the shipped
	/// schema with one local repository, its application type and the Local authentication type.
	/// </summary>
	public static class GamDatabase
	{
		public const string ConnectionString = "Server=127.0.0.1;Port=3306;Database=gam_test;Uid=gam;Pwd=gam;SslMode=None;AllowPublicKeyRetrieval=true;CharSet=utf8mb4";
		/// <summary>
		/// The local repository's repver and repupg. gamreturnrepositorykey derives the repository
		/// key from these two, so tests that encrypt or decrypt with that key pass the same
		/// constants.
		/// </summary>
		public const string LocalRepVer = "00112233445566778899AABBCCDDEEFF";
		public const string LocalRepUpg = "FFEEDDCCBBAA99887766554433221100";

		/// <summary>
		/// Serialises Reset calls within the process.
		/// </summary>
		static readonly object gate = new object();
		// The checks read on connections of their own, outside the programs' pool.
		const string CheckConnection = ConnectionString + ";Pooling=false";

		/// <summary>Empties the database and points the programs' settings at it.</summary>
		public static void Reset()
		{
			lock (gate)
			{
				string config = Path.Combine(Path.GetTempPath(), "gam-tests.config");
				File.WriteAllText(config, "<configuration><appSettings><add key=\"Connection-Default\" value=\"" + ConnectionString + "\" /><add key=\"Connection-GAM\" value=\"" + ConnectionString + "\" /></appSettings></configuration>");
				// Config.ConfigFileName is process-wide, so every GeneXus program created
				// afterwards connects to this database.
				Config.ConfigFileName = config;
				using (var c = new MySqlConnection(CheckConnection))
				{
					c.Open();
					// Foreign key checks are turned off so that tables can be dropped in any
					// order.
					var drop = new System.Text.StringBuilder("SET FOREIGN_KEY_CHECKS=0;");
					using (var q = new MySqlCommand("SELECT table_name, table_type FROM information_schema.tables WHERE table_schema = 'gam_test'", c))
					using (var r = q.ExecuteReader())
						while (r.Read()) drop.Append(r.GetString(1) == "VIEW" ? "DROP VIEW `" : "DROP TABLE `").Append(r.GetString(0)).Append("`;");
					// Drop, schema and seed run as three batches on one connection, so the
					// session's FOREIGN_KEY_CHECKS=0 also stays in effect while the schema loads.
					Run(c, drop.ToString());
					Run(c, File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "gam-schema.sql")));
					// The seeded repository has id 1 and GUID local-rep; the tests address the
					// local repository by that id and the connection file names it by that GUID.
					Run(c, "INSERT INTO repository (repid, repguid, repver, repupg, repnamespace) VALUES (1, 'local-rep', '" + LocalRepVer + "', '" + LocalRepUpg + "', 'local');" +
						"INSERT INTO apptype (repid, apptypeid) VALUES (1, 1);" +
						"INSERT INTO apptyperesource (repid, apptypeid, apptyperesid, apptyperesname) VALUES (1, 1, 51, 'Document');" +
						"INSERT INTO authenticationtype (userauttypename) VALUES ('Local');");
				}
			}
		}

		/// <summary>
		/// Runs a batch without reading any results; the caller owns the connection and must have
		/// opened it.
		/// </summary>
		public static void Run(MySqlConnection c, string sql)
		{
			using (var cmd = new MySqlCommand(sql, c)) cmd.ExecuteNonQuery();
		}

		public static void Execute(string sql)
		{
			using (var c = new MySqlConnection(CheckConnection))
			{
				c.Open();
				Run(c, sql);
			}
		}

		public static object Scalar(string sql)
		{
			// Opens its own connection for each query so that no state is shared with the
			// programs' pooled connections.
			using (var c = new MySqlConnection(CheckConnection))
			{
				c.Open();
				using (var cmd = new MySqlCommand(sql, c)) return cmd.ExecuteScalar();
			}
		}
	}
}
