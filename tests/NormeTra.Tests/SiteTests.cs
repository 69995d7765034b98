/*
 * Runs the backup download handler under the ASP.NET runtime in a separate application domain. The
 * test writes an application folder (the test DLLs in bin, a handler page, a web.config naming a
 * backups subfolder), then asks for one file inside that subfolder and one outside it.
 */
using System;
using System.IO;
using System.Web;
using System.Web.Hosting;
using Xunit;

namespace NormeTra.Tests
{
	/// <summary>The team server's web site (166), run by the ASP.NET runtime in this process on a folder of its own.</summary>
	public class SiteTests
	{
		/// <summary>
		/// Deriving from MarshalByRefObject lets the test call the host, created in the
		/// application's domain, through a proxy.
		/// </summary>
		public class Site : MarshalByRefObject
		{
			public string Get(string page, string query)
			{
				var writer = new StringWriter();
				HttpRuntime.ProcessRequest(new SimpleWorkerRequest(page, query, writer));
				return writer.ToString();
			}
		}

		[Fact]
		public void TheBackupDownloadSendsOnlyAFileOfTheBackupFolder()
		{
			string folder = Path.Combine(Path.GetTempPath(), "normetra-tests-site");
			string backups = Path.Combine(folder, "backups");
			Directory.CreateDirectory(Path.Combine(folder, "bin"));
			Directory.CreateDirectory(backups);
			// The handler class named in the .ashx page is loaded from bin; copying with overwrite
			// lets a rerun reuse the fixed folder.
			foreach (string file in Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory, "*.dll"))
				File.Copy(file, Path.Combine(folder, "bin", Path.GetFileName(file)), true);
			File.WriteAllText(Path.Combine(folder, "DownloadBackupFileHandler.ashx"), "<%@ WebHandler Language=\"C#\" Class=\"NormeTra.DownloadBackupFileHandler\" %>");
			File.WriteAllText(Path.Combine(folder, "web.config"), "<configuration><appSettings><add key=\"BackupFolder\" value=\"" + backups + "\" /></appSettings></configuration>");
			File.WriteAllText(Path.Combine(backups, "kb.bak"), "backup");
			File.WriteAllText(Path.Combine(folder, "notes.txt"), "notes");
			var site = (Site)ApplicationHost.CreateApplicationHost(typeof(Site), "/", folder);

			Assert.Equal("backup", site.Get("DownloadBackupFileHandler.ashx", "file=" + Path.Combine(backups, "kb.bak") + ",kb.bak"));
			Assert.DoesNotContain("notes", site.Get("DownloadBackupFileHandler.ashx", "file=" + Path.Combine(folder, "notes.txt") + ",notes.txt"));
		}
	}
}
