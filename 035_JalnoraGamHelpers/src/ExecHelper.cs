using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Xml;

namespace Jalnora.Gam.Helpers
{
	/// <summary>
	/// Runs the GAM platform programs (the export and deploy utilities of a platform folder) in a
	/// working folder, after writing their client.exe.config from the platform's template, and
	/// raises each line they print.
	/// </summary>
	public class ExecHelper
	{
		public event OutputHandler StandardOutput;
		public event OutputHandler StandardError;

		/// <summary>
		/// The config is written when missing or when overwriteConfig is set; the program's exit
		/// code 0 gives true.
		/// </summary>
		public bool ExecuteGamNetUtilityProc(string platformDir, string workingDir, IEnumerable<DBConnectionConfig> dbConfigs, bool overwriteConfig, string templateConfigFileName, string exeName, string args)
		{
			if (!Directory.Exists(workingDir))
				Directory.CreateDirectory(workingDir);

			string cfgPath = Path.Combine(workingDir, "client.exe.config");
			if (!File.Exists(cfgPath) || overwriteConfig)
				GenerateNetConfigFile(dbConfigs, Path.Combine(platformDir, templateConfigFileName), cfgPath);

			using (Process process = new Process())
			{
				process.StartInfo.FileName = Path.Combine(platformDir, exeName);
				process.StartInfo.Arguments = args;
				process.StartInfo.WorkingDirectory = workingDir;
				process.StartInfo.CreateNoWindow = true;
				process.StartInfo.UseShellExecute = false;
				process.StartInfo.RedirectStandardOutput = true;
				process.StartInfo.RedirectStandardError = true;
				process.OutputDataReceived += (sender, e) => { if (e.Data != null && StandardOutput != null) StandardOutput(this, new DataEventArgs(e.Data)); };
				process.ErrorDataReceived += (sender, e) => { if (e.Data != null && StandardError != null) StandardError(this, new DataEventArgs(e.Data)); };
				process.Start();
				process.BeginOutputReadLine();
				process.BeginErrorReadLine();
				process.WaitForExit();
				return process.ExitCode == 0;
			}
		}

		/// <summary>
		/// The template's datastores section gets one Connection-NAME-* entry set per data store.
		/// </summary>
		private static void GenerateNetConfigFile(IEnumerable<DBConnectionConfig> dbConfigs, string templatePath, string configPath)
		{
			XmlDocument doc = new XmlDocument();
			doc.Load(templatePath);
			XmlNode dsNode = doc.SelectSingleNode("/configuration/datastores");
			if (dsNode != null && dbConfigs != null)
			{
				foreach (DBConnectionConfig dsConfig in dbConfigs)
				{
					string pfx = "Connection-" + dsConfig.Name + "-";
					AddNetEntry(doc, dsNode, pfx + "DBMS", dsConfig.DbmsType.ToString());
					AddNetEntry(doc, dsNode, pfx + "DB", dsConfig.DBName);
					AddNetEntry(doc, dsNode, pfx + "DataSource", dsConfig.ServerHost);
					AddNetEntry(doc, dsNode, pfx + "Port", dsConfig.ServerPort);
					AddNetEntry(doc, dsNode, pfx + "User", dsConfig.UserId);
					AddNetEntry(doc, dsNode, pfx + "Password", dsConfig.UserPassword);
					AddNetEntry(doc, dsNode, pfx + "Opts", dsConfig.AdditionalConnectionAttrs);
				}
			}
			doc.Save(configPath);
		}

		private static void AddNetEntry(XmlDocument doc, XmlNode parent, string key, string value)
		{
			if (value == null)
				return;
			XmlElement entry = doc.CreateElement("add");
			entry.SetAttribute("key", key);
			entry.SetAttribute("value", value);
			parent.AppendChild(entry);
		}
	}
}
