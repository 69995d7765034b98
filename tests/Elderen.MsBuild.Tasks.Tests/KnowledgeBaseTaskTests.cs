/*
 * Runs the basic KB life cycle tasks in-process: create a KB, set and read a property, close and
 * reopen it, and export a module and import it into the same or a second KB. Each test instance
 * gets its own TDS server port and a unique name for its folders and databases. Run gives every
 * task a new BuildEngine and returns Execute's result. Every test closes the KB it left open as
 * its last step, and Dispose then removes both databases and both folders.
 */
using System;
using System.Data.SqlClient;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Xml.Linq;
using System.Reflection;
using Microsoft.Build.Framework;
using SqlServerStandIn;
using Xunit;

namespace Elderen.MsBuild.Tasks.Tests
{
	/// <summary>
	/// The README's example project (create a KB, set and read a KB property, close it) run in-process
	/// through BuildDaemon's BuildEngine, on the SQL Server stand-in started here on a free port of 127.0.0.1.
	/// </summary>
	public class KnowledgeBaseTaskTests : IDisposable
	{
		private readonly int m_Port = TdsServer.Start(0, TdsServer.DefaultMySql).Port;
		private readonly string m_Name = "msbuild_" + Guid.NewGuid().ToString("N").Substring(0, 8);

		private string Directory
		{
			get { return Path.Combine(Path.GetTempPath(), m_Name); }
		}

		/// <summary>
		/// The second KB's folder sits beside the first, for example msbuild_3f2a9c1d_2, so Dispose
		/// must delete it on its own.
		/// </summary>
		private string SecondDirectory
		{
			get { return Directory + "_2"; }
		}

		private static IBuildEngine NewBuildEngine()
		{
			return (IBuildEngine)Activator.CreateInstance(Assembly.Load("BuildDaemon").GetType("Elderen.MsBuild.Daemon.BuildEngine"), true);
		}

		/// <summary>
		/// Unlike the Run in EnvironmentTaskTests, nothing is captured from the console; results
		/// come only from Execute and the tasks' output properties.
		/// </summary>
		private static bool Run(ITask task)
		{
			task.BuildEngine = NewBuildEngine();
			return task.Execute();
		}

		[Fact]
		public void AKBCreatedFromTheTemplateKeepsThePropertySetOnItAfterItIsClosedAndOpenedAgain()
		{
			Assert.True(Run(new CreateKnowledgeBase { Directory = Directory, DBName = "GX_KB_" + m_Name, ServerInstance = "127.0.0.1," + m_Port,
				IntegratedSecurity = false, UserId = "sqlserver", Password = "sqlserver", Template = "Empty.kbtemplate", Overwrite = true }));
			Assert.True(Run(new SetKnowledgeBaseProperty { Name = "Description", Value = "Example KB" }));
			GetKnowledgeBaseProperty read = new GetKnowledgeBaseProperty { Name = "Description" };
			Assert.True(Run(read));
			Assert.Equal("Example KB", read.PropertyValue);
			Assert.True(Run(new CloseKnowledgeBase()));

			// Reopening from the folder alone shows the description was stored with the KB, not
			// just held by the task that set it.
			Assert.True(Run(new OpenKnowledgeBase { Directory = Directory }));
			GetKnowledgeBaseProperty reread = new GetKnowledgeBaseProperty { Name = "Description" };
			Assert.True(Run(reread));
			Assert.True(Run(new CloseKnowledgeBase()));
			Assert.Equal("Example KB", reread.PropertyValue);
		}

		[Fact]
		public void AModuleImportedFromAFileIsExportedWithTheKBItComesFromToThePackageFile()
		{
			Assert.True(Run(new CreateKnowledgeBase { Directory = Directory, DBName = "GX_KB_" + m_Name, ServerInstance = "127.0.0.1," + m_Port,
				IntegratedSecurity = false, UserId = "sqlserver", Password = "sqlserver", Template = "Empty.kbtemplate", Overwrite = true }));
			string module = Path.Combine(Directory, "sales.xml");
			// An export file holding one object, Sales, with its own guid.
			File.WriteAllText(module, "<ExportFile><KMW><MajorVersion>3</MajorVersion><MinorVersion>3</MinorVersion></KMW><Objects><Object guid=\"2300b8f4-922e-40ff-9b72-7229da1f671e\" name=\"Sales\" " +
				"type=\"c88fffcd-b6f8-0000-8fec-00b5497e2117\" description=\"Sales\"><Properties /></Object></Objects></ExportFile>");
			Assert.True(Run(new Import { File = module, AutomaticBackup = false }));
			Export export = new Export { File = Path.Combine(Directory, "export.xpz"), Objects = "Module:Sales" };

			Assert.True(Run(export));
			Assert.True(Run(new CloseKnowledgeBase()));
			XDocument file;
			// The package must hold exactly one entry; Single throws otherwise.
			using (ZipArchive package = ZipFile.OpenRead(export.File))
			using (Stream entry = package.Entries.Single().Open())
				file = XDocument.Load(entry);
			// The last '/' segment of Source/UNCPath must be the KB folder's name: for example, a
			// path ending in /msbuild_3f2a9c1d gives msbuild_3f2a9c1d.
			Assert.Equal(Path.GetFileName(Directory), file.Root.Element("Source").Element("UNCPath").Value.Split('/').Last());
			Assert.Contains("Sales", file.Root.Element("Objects").Elements().Select(o => (string)o.Attribute("name")));
		}

		[Fact]
		public void AModuleExportedFromOneKBToAFileIsImportedIntoASecondKB()
		{
			Assert.True(Run(new CreateKnowledgeBase { Directory = Directory, DBName = "GX_KB_" + m_Name, ServerInstance = "127.0.0.1," + m_Port,
				IntegratedSecurity = false, UserId = "sqlserver", Password = "sqlserver", Template = "Empty.kbtemplate", Overwrite = true }));
			string module = Path.Combine(Directory, "sales.xml");
			File.WriteAllText(module, "<ExportFile><KMW><MajorVersion>3</MajorVersion><MinorVersion>3</MinorVersion></KMW><Objects><Object guid=\"2300b8f4-922e-40ff-9b72-7229da1f671e\" name=\"Sales\" " +
				"type=\"c88fffcd-b6f8-0000-8fec-00b5497e2117\" description=\"Sales\"><Properties /></Object></Objects></ExportFile>");
			Assert.True(Run(new Import { File = module, AutomaticBackup = false }));
			string exported = Path.Combine(Directory, "export.xpz");
			Assert.True(Run(new Export { File = exported, Objects = "Module:Sales" }));
			Assert.True(Run(new CloseKnowledgeBase()));

			// The second KB uses the database with the _2 suffix, which Dispose drops.
			Assert.True(Run(new CreateKnowledgeBase { Directory = SecondDirectory, DBName = "GX_KB_" + m_Name + "_2", ServerInstance = "127.0.0.1," + m_Port,
				IntegratedSecurity = false, UserId = "sqlserver", Password = "sqlserver", Template = "Empty.kbtemplate", Overwrite = true }));
			// The package exported by the first KB is imported as it is.
			Assert.True(Run(new Import { File = exported, AutomaticBackup = false }));
			Export again = new Export { File = Path.Combine(SecondDirectory, "again.xpz"), Objects = "Module:Sales" };
			Assert.True(Run(again));
			Assert.True(Run(new CloseKnowledgeBase()));
			XDocument file;
			using (ZipArchive package = ZipFile.OpenRead(again.File))
			using (Stream entry = package.Entries.Single().Open())
				file = XDocument.Load(entry);
			// The re-export must name the second KB's folder as its source, not the first KB's.
			Assert.Equal(Path.GetFileName(SecondDirectory), file.Root.Element("Source").Element("UNCPath").Value.Split('/').Last());
			Assert.Contains("Sales", file.Root.Element("Objects").Elements().Select(o => (string)o.Attribute("name")));
		}

		[Fact]
		public void AnImportOfAFileThatIsNoExportFileFails()
		{
			Assert.True(Run(new CreateKnowledgeBase { Directory = Directory, DBName = "GX_KB_" + m_Name, ServerInstance = "127.0.0.1," + m_Port,
				IntegratedSecurity = false, UserId = "sqlserver", Password = "sqlserver", Template = "Empty.kbtemplate", Overwrite = true }));
			string malformed = Path.Combine(Directory, "malformed.xml");
			// The elements are never closed, so the file is not well-formed XML; Import must
			// return false rather than throw.
			File.WriteAllText(malformed, "<ExportFile><Objects><Object name=\"Sales\">");
			Assert.False(Run(new Import { File = malformed, AutomaticBackup = false }));
			Assert.True(Run(new CloseKnowledgeBase()));
		}

		/// <summary>
		/// Drops both possible databases, stops the server, clears pooled connections, then deletes
		/// both KB folders if they exist.
		/// </summary>
		public void Dispose()
		{
			using (SqlConnection connection = new SqlConnection("Data Source=127.0.0.1," + m_Port + ";User ID=sqlserver;Password=sqlserver"))
			{
				connection.Open();
				using (SqlCommand command = new SqlCommand("DROP DATABASE IF EXISTS [GX_KB_" + m_Name + "]", connection))
					command.ExecuteNonQuery();
				using (SqlCommand command = new SqlCommand("DROP DATABASE IF EXISTS [GX_KB_" + m_Name + "_2]", connection))
					command.ExecuteNonQuery();
			}
			TdsServer.StopCurrent();
			SqlConnection.ClearAllPools();
			if (System.IO.Directory.Exists(Directory))
				System.IO.Directory.Delete(Directory, true);
			if (System.IO.Directory.Exists(SecondDirectory))
				System.IO.Directory.Delete(SecondDirectory, true);
		}
	}
}
