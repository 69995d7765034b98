using System;
using System.Diagnostics;
using System.IO;
using Jalnora.Architecture.Common.Services;
using UtilityHelper.Common;

namespace UtilityHelper.IIS
{
	/// <summary>
	/// What -vd does with the virtual directory.
	/// </summary>
	public enum VirtualDirMode
	{
		Add,
		Remove
	}

	/// <summary>
	/// How the virtual directory's users sign in.
	/// </summary>
	public enum AdminMode
	{
		Anonymous,
		Windows
	}

	/// <summary>
	/// IIS's own command-line tool (appcmd, in the system's inetsrv folder): the setup utility configures IIS
	/// through it.
	/// </summary>
	internal static class AppCmd
	{
		public static void Run(OutputWriter writer, string arguments)
		{
			string appcmd = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.System), Path.Combine("inetsrv", "appcmd.exe"));
			if (!File.Exists(appcmd))
				throw new FileNotFoundException("IIS is not installed on this machine (no appcmd)", appcmd);
			writer.AddLine("appcmd " + arguments);
			ProcessStartInfo info = new ProcessStartInfo(appcmd, arguments) { UseShellExecute = false, RedirectStandardOutput = true };
			using (Process process = Process.Start(info))
			{
				writer.AddText(process.StandardOutput.ReadToEnd());
				process.WaitForExit();
				if (process.ExitCode != 0)
					throw new Exception(string.Format("appcmd {0} ended with exit code {1}", arguments, process.ExitCode));
			}
		}
	}

	/// <summary>
	/// Adds or removes the server's virtual directory on the default web site (-vd -dp -m -am ...).
	/// </summary>
	public static class IISHelper
	{
		public static int VirtualDir(string virtualDir, string dirPath, bool noOverwrite, VirtualDirMode mode, AdminMode adminMode, string appPool, string defaultPage, IOutputService target)
		{
			OutputWriter writer = new OutputWriter(target);
			bool success = false;
			writer.StartSection("VirtualDir");
			try
			{
				string app = "\"Default Web Site/" + virtualDir.Trim('/') + "\"";
				if (mode == VirtualDirMode.Remove)
				{
					AppCmd.Run(writer, "delete app " + app);
				}
				else
				{
					if (noOverwrite && Directory.Exists(dirPath) && Directory.GetFileSystemEntries(dirPath).Length > 0)
						writer.AddWarningLine(string.Format("'{0}' is kept as it is", dirPath));
					AppCmd.Run(writer, string.Format("add app /site.name:\"Default Web Site\" /path:/{0} /physicalPath:\"{1}\"", virtualDir.Trim('/'), dirPath));
					if (!string.IsNullOrEmpty(appPool))
						AppCmd.Run(writer, string.Format("set app {0} /applicationPool:\"{1}\"", app, appPool));
					if (!string.IsNullOrEmpty(defaultPage))
						AppCmd.Run(writer, string.Format("set config {0} /section:defaultDocument /+files.[value='{1}']", app, defaultPage));
					AppCmd.Run(writer, string.Format("set config {0} /section:anonymousAuthentication /enabled:{1} /commit:apphost", app, adminMode == AdminMode.Anonymous ? "true" : "false"));
					AppCmd.Run(writer, string.Format("set config {0} /section:windowsAuthentication /enabled:{1} /commit:apphost", app, adminMode == AdminMode.Windows ? "true" : "false"));
				}
				success = true;
			}
			catch (Exception ex)
			{
				writer.AddErrorLine(ex.Message);
			}
			finally
			{
				writer.EndSection("VirtualDir", success);
			}
			return success ? 0 : 1;
		}
	}

	/// <summary>
	/// Makes the server's application pool (-pool -apppool -runtime) with the .NET runtime it asks for.
	/// </summary>
	public class AppPoolManager
	{
		private readonly OutputWriter m_writer;
		private readonly string m_name;
		private readonly string m_runtime;

		public AppPoolManager(OutputWriter writer, string appPoolName, string runtimeVersion)
		{
			m_writer = writer;
			m_name = appPoolName;
			m_runtime = runtimeVersion;
		}

		public void ConfigureIIS7()
		{
			AppCmd.Run(m_writer, string.Format("add apppool /name:\"{0}\"", m_name));
			if (!string.IsNullOrEmpty(m_runtime))
				AppCmd.Run(m_writer, string.Format("set apppool \"{0}\" /managedRuntimeVersion:{1}", m_name, m_runtime));
		}

		/// <summary>
		/// IIS 6 has no appcmd: its pools are made through the metabase, which this machine cannot reach either.
		/// </summary>
		public void ConfigureIIS6()
		{
			string adsutil = Path.Combine(Environment.GetEnvironmentVariable("SystemDrive") ?? "C:", @"\Inetpub\AdminScripts\adsutil.vbs");
			if (!File.Exists(adsutil))
				throw new FileNotFoundException("IIS 6 administration scripts are not installed on this machine", adsutil);
			using (Process process = Process.Start(new ProcessStartInfo("cscript", string.Format("\"{0}\" CREATE w3svc/AppPools/{1} IIsApplicationPool", adsutil, m_name)) { UseShellExecute = false }))
				process.WaitForExit();
		}
	}
}
