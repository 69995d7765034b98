using System;
using System.IO;
using GeneXus.Configuration;
using MySql.Data.MySqlClient;

namespace PelnoDor.API.Tests
{
	/// <summary>
	/// The workflow engine's database for the tests (s4202_wf_test on 127.0.0.1): its tables made anew from
	/// 202's wf-schema.sql, with a process definition deployed as the deployer writes it.
	/// </summary>
	static class WorkflowDatabase
	{
		const string ConnectionString = "Server=127.0.0.1;Port=3306;Database=s4202_wf_test;Uid=wf;Pwd=wf;SslMode=None;AllowPublicKeyRetrieval=true;CharSet=utf8mb4";

		/// <summary>
		/// Process 1 "Purchase" (enabled): Request (initial) routed to Approve (final), Approve offered to the role
		/// Approvers; user ann (password secret) is an approver, bob (password pw) has no role.
		/// </summary>
		internal const string Purchase =
			"INSERT INTO wfprocessdefinition (prcdefid, prcdefname, created, updated, prcdefstate, prcdefguid) VALUES (1, 'Purchase', NOW(), NOW(), 'E', 'p-guid');" +
			"INSERT INTO wftask (prcdefid, taskid, taskname, initial, final) VALUES (1, 1, 'Request', 1, 0), (1, 2, 'Approve', 0, 1);" +
			"INSERT INTO wftransition (prcdefid, fromtaskid, totaskid) VALUES (1, 1, 2);" +
			"INSERT INTO wfrole (roleid, rolename) VALUES (1, 'Approvers');" +
			"INSERT INTO wftaskrole (prcdefid, taskid, roleid) VALUES (1, 2, 1);" +
			"INSERT INTO wfappdatadef (prcdefid, appdataname, appdatatype, appdatalength) VALUES (1, 'Amount', 'N', 10);" +
			"INSERT INTO wfuser (userid, username, password) VALUES ('ann', 'Ann', 'secret'), ('bob', 'Bob', 'pw');" +
			"INSERT INTO wfuserrole (userid, roleid) VALUES ('ann', 1);";

		internal static void Reset(string sql)
		{
			string config = Path.Combine(Path.GetTempPath(), "s4202-wf-tests.config");
			File.WriteAllText(config, "<configuration><appSettings><add key=\"Connection-Default\" value=\"" + ConnectionString + "\" /></appSettings></configuration>");
			Config.ConfigFileName = config;
			var drop = new System.Text.StringBuilder();
			using (var c = new MySqlConnection(ConnectionString + ";Pooling=false"))
			{
				c.Open();
				using (var q = new MySqlCommand("SELECT table_name FROM information_schema.tables WHERE table_schema = 's4202_wf_test'", c))
				using (var r = q.ExecuteReader())
					while (r.Read()) drop.Append("DROP TABLE `").Append(r.GetString(0)).Append("`;");
			}
			Run(drop + File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "wf-schema.sql")) + sql);
		}

		internal static object Run(string sql)
		{
			using (var c = new MySqlConnection(ConnectionString + ";Pooling=false"))
			{
				c.Open();
				using (var cmd = new MySqlCommand(sql, c)) return cmd.ExecuteScalar();
			}
		}
	}
}
