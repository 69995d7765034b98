using System;
using System.Collections.Generic;
using System.IO;
using System.Web.Script.Serialization;
using System.Xml;
using GeneXus.Application;
using GeneXus.Configuration;
using GeneXus.Encryption;
using Jalnora.Gam.Helpers;
using MySql.Data.MySqlClient;

namespace GAM.API
{
	/// <summary>
	/// What the GAM platform programs (Library/GAM/Platforms/NetMySql: prirorio_getgamversion,
	/// prirorio_connectasadministrator, prirorio_getappbyrepository, prirorio_wwconnectionfile,
	/// prirorio_getrepositories, prirorio_gettreeroles, prirorio_initializegamdata, and the export)
	/// share. The packager (037's KBServices and PackageServices, through 035's ExecHelper) starts
	/// them from the platform's folder with the working folder holding client.exe.config (written
	/// from the platform's Template.client.exe.config: datastores Connection-NAME-DBMS, -DB,
	/// -DataSource, -Port, -User, -Password, the user and the password encoded as 035's
	/// DBConnectionConfig keeps them) and the application's connection.gam. Each prints one JSON
	/// object: Result ("Success" or "Error"), Errors [{Code, Message}] and its own fields.
	/// </summary>
	public static class GamPlatform
	{
		/// <summary>
		/// Sets the GAM store's connection (Connection-Default and Connection-GAM) from the
		/// configuration, and the repository connection of connection.gam in the working folder
		/// (the GAM API reads it beside the program otherwise). Gives the arguments decoded (the
		/// packager writes a space as %20, and %20 as %20%20).
		/// </summary>
		public static string[] Connect(IGxContext context, string[] args)
		{
			string path = Path.Combine(Directory.GetCurrentDirectory(), "client.exe.config");
			var rest = new List<string>();
			foreach (string arg in args)
			{
				if (arg.StartsWith("\\config:"))
					path = arg.Substring(8).Trim('"');
				else
					rest.Add(arg.Replace("%20%20", "\u0001").Replace("%20", " ").Replace("\u0001", "%20"));
			}
			Config.ConfigFileName = path;
			var settings = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
			XmlDocument doc = new XmlDocument();
			doc.Load(path);
			foreach (XmlElement add in doc.SelectNodes("/configuration/datastores/add"))
				settings[add.GetAttribute("key")] = add.GetAttribute("value");
			foreach (string key in new List<string>(settings.Keys))
			{
				if (!key.StartsWith("Connection-", StringComparison.OrdinalIgnoreCase) || !key.EndsWith("-DB", StringComparison.OrdinalIgnoreCase))
					continue;
				string prefix = key.Substring(0, key.Length - 2);
				var builder = new MySqlConnectionStringBuilder();
				builder.Server = Setting(settings, prefix + "DataSource") ?? "127.0.0.1";
				string port = Setting(settings, prefix + "Port");
				if (!string.IsNullOrEmpty(port))
					builder.Port = uint.Parse(port);
				builder.Database = settings[key];
				builder.UserID = DBConnectionConfig.DecryptValue(Setting(settings, prefix + "User")) ?? "";
				builder.Password = DBConnectionConfig.DecryptValue(Setting(settings, prefix + "Password")) ?? "";
				builder.SslMode = MySqlSslMode.None;
				builder.AllowPublicKeyRetrieval = true;
				Config.SetValue("Connection-Default", builder.ConnectionString);
				Config.SetValue("Connection-GAM", builder.ConnectionString);
				break;
			}

			string connectionFile = Path.Combine(Directory.GetCurrentDirectory(), "connection.gam");
			XmlElement connection = File.Exists(connectionFile) ? (XmlElement)LoadXml(connectionFile).SelectSingleNode("//Connection") : null;
			if (connection != null)
			{
				var cli = new SdtCacheConnectionCli(context);
				cli.gxTpr_Name = Text(connection, "Name");
				cli.gxTpr_Repository = Text(connection, "Repository");
				cli.gxTpr_Username = Text(connection, "UserName");
				cli.gxTpr_Userpassword = Text(connection, "UserPassword");
				cli.gxTpr_Key = Text(connection, "Key");
				cli.gxTpr_Type = Text(connection, "Type");
				context.GetSession().Set("GAMConnectionCli", cli.ToXml(false, true, "CacheConnectionCli", "GAM"));
			}
			return rest.ToArray();
		}

		/// <summary>
		/// Connects to the repository of connection.gam as its administrator: the repository
		/// connection's user with the password given (gamreplogin, as the connection file's own).
		/// </summary>
		public static SdtErrorSDT ConnectAsAdministrator(IGxContext context, string user, string password, out SdtCacheRepository repository)
		{
			SdtCacheConnectionCli cli;
			return ConnectAsAdministrator(context, user, password, out repository, out cli);
		}

		/// <summary>With no user, the connection's own user and password (those of connection.gam).</summary>
		public static SdtErrorSDT ConnectAsAdministrator(IGxContext context, string user, string password, out SdtCacheRepository repository, out SdtCacheConnectionCli cli)
		{
			SdtCacheConnectionSrv server;
			SdtErrorSDT error;
			new gamgetconnectioncli(context).execute(out cli, out error);
			repository = new SdtCacheRepository(context);
			if (error.gxTpr_Code != 0)
				return error;
			// The client's machine, which a connection restricted to servers must name (as gamgetrepositoryconnection does).
			string machine;
			new gamreturnclientmachinename(context).execute(out machine);
			cli.gxTpr_Server = machine;
			cli.gxTpr_Now = DateTime.Now;
			if (user != null)
			{
				cli.gxTpr_Username = user;
				cli.gxTpr_Userpassword = Crypto.Encrypt64(password, cli.gxTpr_Key);
			}
			new gamreplogin(context).execute(ref cli, out server, out repository, out error);
			return error;
		}

		/// <summary>Prints the program's answer; the errors are the GAM error's (none for code 0).</summary>
		public static int Print(SdtErrorSDT error, params object[] fields)
		{
			var answer = new Dictionary<string, object>();
			answer["Result"] = error == null || error.gxTpr_Code == 0 ? "Success" : "Error";
			var errors = new List<object>();
			if (error != null && error.gxTpr_Code != 0)
				errors.Add(new Dictionary<string, object> { { "Code", error.gxTpr_Code.ToString() }, { "Message", error.gxTpr_Message } });
			answer["Errors"] = errors;
			for (int i = 0; i + 1 < fields.Length; i += 2)
				answer[(string)fields[i]] = fields[i + 1];
			Console.WriteLine(new JavaScriptSerializer().Serialize(answer));
			return 0;
		}

		/// <summary>Runs a program: an exception is printed as its one error.</summary>
		public static int Run(Func<IGxContext, int> program)
		{
			var context = new GxContext();
			try
			{
				return program(context);
			}
			catch (Exception e)
			{
				var error = new SdtErrorSDT(context);
				error.gxTpr_Code = 1;
				error.gxTpr_Message = e.Message;
				Print(error);
				return 1;
			}
			finally
			{
				context.CloseConnections();
			}
		}

		/// <summary>The rows of a query on the GAM store (values @p0, @p1 …).</summary>
		public static List<object[]> Rows(IGxContext context, string sql, params object[] values)
		{
			var rows = new List<object[]>();
			using (var cmd = new MySqlCommand(sql, context.GetDataStore("GAM").Db.DbConnection))
			{
				for (int i = 0; i < values.Length; i++)
					cmd.Parameters.AddWithValue("@p" + i, values[i]);
				using (var r = cmd.ExecuteReader())
					while (r.Read())
					{
						var row = new object[r.FieldCount];
						r.GetValues(row);
						rows.Add(row);
					}
			}
			return rows;
		}

		static XmlDocument LoadXml(string path)
		{
			XmlDocument doc = new XmlDocument();
			doc.XmlResolver = null;
			doc.Load(path);
			return doc;
		}

		static string Text(XmlElement parent, string name)
		{
			XmlElement e = parent[name];
			return e == null ? "" : e.InnerText;
		}

		static string Setting(Dictionary<string, string> settings, string key)
		{
			string v;
			return settings.TryGetValue(key, out v) ? v : null;
		}
	}
}
