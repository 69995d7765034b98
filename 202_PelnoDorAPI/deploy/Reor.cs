using System;
using System.IO;
using System.Xml;
using GeneXus.Application;
using GeneXus.Configuration;
using MySql.Data.MySqlClient;
using PelnoDor.Programs.Common;

namespace PelnoDor.Programs
{
	/// <summary>
	/// The workflow engine's reorganization: makes the engine's database and tables (wf-schema.sql, beside the
	/// program; the tables it already holds stay) and records the version the platform's ReorgsDescriptor.xml gives
	/// the reorganization named by the setting ReorgAssemblyName (its CreateDBInfo). Started by BPDeployer as
	/// Reor.exe -nogui -noverifydatabaseschema -ignoreresume \config:"client.exe.config".
	/// </summary>
	public static class Reor
	{
		public static int Main(string[] args)
		{
			return WFDeploy.Run(() =>
			{
				string database = WFDeploy.Connect(args);
				string reorganization = Config.GetValue("ReorgAssemblyName");
				XmlDocument descriptor = new XmlDocument();
				descriptor.XmlResolver = null;
				descriptor.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ReorgsDescriptor.xml"));
				string version = null;
				foreach (XmlElement create in descriptor.SelectNodes("/ReorgsDescriptor/CreateDBInfo"))
					if (string.Equals(create["Name"]?.InnerText, reorganization, StringComparison.OrdinalIgnoreCase))
						version = create["Version"]?.InnerText;
				if (version == null)
					throw new InvalidOperationException("The platform has no reorganization " + reorganization + ".");

				using (var connection = new MySqlConnection(WFDeploy.ServerConnectionString()))
				{
					connection.Open();
					using (var command = new MySqlCommand("CREATE DATABASE IF NOT EXISTS `" + database.Replace("`", "``") + "`", connection))
						command.ExecuteNonQuery();
				}
				var context = new GxContext();
				try
				{
					string schema = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "wf-schema.sql"));
					WFData.Execute(context, schema.Replace("CREATE TABLE ", "CREATE TABLE IF NOT EXISTS "));
					WFData.Execute(context, "DELETE FROM wfversion");
					WFData.Execute(context, "INSERT INTO wfversion (version) VALUES (@p0)", version);
					context.CommitDataStores();
				}
				finally
				{
					context.CloseConnections();
				}
				Console.WriteLine("Tables of the workflow engine made in " + database + " (version " + version + ").");
				return 0;
			});
		}
	}
}
