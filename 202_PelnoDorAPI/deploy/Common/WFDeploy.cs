using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using GeneXus.Application;
using GeneXus.Configuration;
using Jalnora.Aldanix.Utils;
using MySql.Data.MySqlClient;

namespace PelnoDor.Programs.Common
{
	/// <summary>
	/// What the workflow engine's deploy programs (apwfgetversion, Reor, apwfwinloaddataxml, apwfimpact,
	/// apwfloaduserdataxml) share. BPDeployer (068's DotNetDeployer, through 075's ExecHelper) starts them from the
	/// platform's folder with the working folder holding client.exe.config (Reor is given it as \config:"path"),
	/// which names the engine's data store (appSettings PelnoDorDataStore) and its connection (datastores
	/// Connection-NAME-DBMS, -DB, -DataSource, -Port, -User, -Password; the user and the password encoded as 075's
	/// DBConnectionConfig stores them). They answer with exit code 0 and write their state as "&gt;&gt;" lines
	/// (&gt;&gt;SUCCESS, &gt;&gt;VERSION:v ...), which 068 reads back.
	/// </summary>
	public static class WFDeploy
	{
		public const string Success = ">>SUCCESS";

		/// <summary>The configuration the program is given: \config:"path", else client.exe.config in the working folder.</summary>
		public static string ConfigPath(string[] args)
		{
			foreach (string arg in args)
				if (arg.StartsWith("\\config:", StringComparison.OrdinalIgnoreCase))
					return arg.Substring("\\config:".Length).Trim('"');
			return Path.Combine(Directory.GetCurrentDirectory(), "client.exe.config");
		}

		/// <summary>
		/// Reads the engine's connection from the configuration and sets it as the Default data store's
		/// (Connection-Default), so that the programs' statements run on it (WFData). Gives the database's name.
		/// </summary>
		public static string Connect(string[] args)
		{
			string path = ConfigPath(args);
			XmlDocument doc = new XmlDocument();
			doc.Load(path);
			var settings = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
			foreach (XmlElement add in doc.SelectNodes("/configuration/appSettings/add | /configuration/datastores/add"))
				settings[add.GetAttribute("key")] = add.GetAttribute("value");
			Config.ConfigFileName = path;

			string dataStore;
			if (!settings.TryGetValue(AldanixConstants.NET_CFG_WF_DATASTORE, out dataStore))
				dataStore = "default";
			string prefix = "Connection-" + dataStore + "-";
			string dbms = Setting(settings, prefix + "DBMS");
			if (!string.Equals(dbms, "mysql", StringComparison.OrdinalIgnoreCase))
				throw new NotSupportedException("The engine's programs run on MySQL/MariaDB data stores; the data store '" + dataStore + "' is " + dbms + ".");

			// The user and the password are stored encoded (075's DBConnectionConfig, as BPDeployer wrote them).
			DBConnectionConfig connection = new DBConnectionConfig { UserId = Setting(settings, prefix + "User"), UserPassword = Setting(settings, prefix + "Password") };
			var builder = new MySqlConnectionStringBuilder();
			builder.Server = Setting(settings, prefix + "DataSource") ?? "127.0.0.1";
			string port = Setting(settings, prefix + "Port");
			if (!string.IsNullOrEmpty(port))
				builder.Port = uint.Parse(port);
			builder.Database = Setting(settings, prefix + "DB") ?? "";
			builder.UserID = connection.DecUserId ?? "";
			builder.Password = connection.DecUserPassword ?? "";
			builder.SslMode = MySqlSslMode.None;
			builder.AllowUserVariables = true;
			Config.SetValue("Connection-Default", builder.ConnectionString);
			return builder.Database;
		}

		static string Setting(Dictionary<string, string> settings, string key)
		{
			string v;
			return settings.TryGetValue(key, out v) ? v : null;
		}

		/// <summary>The connection string of the Default data store without its database (to look for it, or create it).</summary>
		public static string ServerConnectionString()
		{
			var builder = new MySqlConnectionStringBuilder(Config.GetConnectionString("Default"));
			builder.Database = "";
			return builder.ConnectionString;
		}

		/// <summary>Whether the engine's database has the table.</summary>
		public static bool TableExists(IGxContext context, string database, string table)
		{
			return WFData.Exists(context, "SELECT 1 FROM information_schema.tables WHERE table_schema = @p0 AND table_name = @p1", database, table);
		}

		/// <summary>
		/// Loads a data file into the engine's tables: each element under the root is a row of the table it is named
		/// after, its attributes the row's columns (a row with the same key is replaced). Only the engine's tables and
		/// their columns are taken.
		/// </summary>
		public static int LoadDataXml(IGxContext context, string database, string fileName)
		{
			XmlDocument doc = new XmlDocument();
			doc.XmlResolver = null;
			doc.Load(fileName);
			int rows = 0;
			foreach (XmlNode node in doc.DocumentElement.ChildNodes)
			{
				XmlElement row = node as XmlElement;
				if (row == null)
					continue;
				var columns = new List<string>();
				foreach (object[] r in WFData.Rows(context, "SELECT column_name FROM information_schema.columns WHERE table_schema = @p0 AND table_name = @p1", database, row.Name))
					columns.Add(WFData.Str(r[0]));
				if (columns.Count == 0)
					throw new InvalidDataException("No table " + row.Name + " in the engine's database.");
				var names = new List<string>();
				var marks = new List<string>();
				var values = new List<object>();
				foreach (XmlAttribute attribute in row.Attributes)
				{
					string column = columns.Find(c => string.Equals(c, attribute.Name, StringComparison.OrdinalIgnoreCase));
					if (column == null)
						throw new InvalidDataException("No column " + attribute.Name + " in the table " + row.Name + ".");
					names.Add("`" + column + "`");
					marks.Add("@p" + values.Count);
					values.Add(attribute.Value);
				}
				WFData.Execute(context, "REPLACE INTO `" + row.Name + "` (" + string.Join(", ", names) + ") VALUES (" + string.Join(", ", marks) + ")", values.ToArray());
				rows++;
			}
			return rows;
		}

		/// <summary>
		/// What apwfwinloaddataxml and apwfloaduserdataxml do: load the data file they are given (LoadDataXml) and say
		/// how many rows it held; the runtime data's loader says &gt;&gt;SUCCESS after.
		/// </summary>
		public static int LoadDataXmlProgram(string[] args, bool saySuccess)
		{
			return Run(() =>
			{
				string database = Connect(args);
				var context = new GxContext();
				try
				{
					int rows = LoadDataXml(context, database, args[0]);
					context.CommitDataStores();
					Console.WriteLine(rows + " rows loaded from " + Path.GetFileName(args[0]) + ".");
					if (saySuccess)
						Console.WriteLine(Success);
				}
				finally
				{
					context.CloseConnections();
				}
				return 0;
			});
		}

		/// <summary>Runs a program's work and answers its exit code: 0, or 1 after printing the error.</summary>
		public static int Run(Func<int> work)
		{
			try
			{
				return work();
			}
			catch (Exception e)
			{
				Console.Error.WriteLine(e.Message);
				return 1;
			}
		}
	}
}
