using System;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Net.Sockets;
using System.ServiceModel;
using EldeRen.Server.Contracts;
using EldeRen.Server.Services;
using NormeTra.Common;
using Xunit;

namespace NormeTra.Tests
{
	/// <summary>
	/// The team tasks (169) run by xbuild, as a user runs them, against the server's services started behind the
	/// licence check (the business layer as the build tasks start it, TeamWorkService2 in a ServiceHost on
	/// 127.0.0.1), the knowledge bases of both sides on the SQL Server stand-in.
	/// </summary>
	[Collection("Server storage")]
	public class TeamDevelopmentTests
	{
		/// <summary>
		/// Written as the type attribute of every exported object, so both objects are of one kind.
		/// </summary>
		private const string Module = "c88fffcd-b6f8-0000-8fec-00b5497e2117";
		private readonly ServerStorage m_Storage;

		public TeamDevelopmentTests(ServerStorage storage)
		{
			m_Storage = storage;
		}

		/// <summary>
		/// With 'Sales' the export holds two objects, Sales and Purchases; with any other
		/// description it holds only Sales with that description, so change.xml changes one object
		/// and leaves Purchases out. The description is inserted unescaped, so it must not contain
		/// quotes or angle brackets.
		/// </summary>
		private static string Objects(string salesDescription)
		{
			return "<ExportFile><KMW><MajorVersion>3</MajorVersion><MinorVersion>3</MinorVersion></KMW><Objects>" +
				"<Object guid=\"2300b8f4-922e-40ff-9b72-7229da1f671e\" name=\"Sales\" type=\"" + Module + "\" description=\"" + salesDescription + "\"><Properties><Property><Name>Description</Name><Value>" + salesDescription + "</Value></Property></Properties></Object>" +
				(salesDescription == "Sales" ? "<Object guid=\"6a1e4f0c-3b2d-4c5e-9f8a-7b6c5d4e3f2a\" name=\"Purchases\" type=\"" + Module + "\" description=\"Purchases\"><Properties /></Object>" : "") +
				"</Objects></ExportFile>";
		}

		/// <summary>
		/// The tasks' folder as a user has it: the KB tasks (163) with their packages and definitions, the team tasks
		/// (169) beside them and the team package (093) in Packages/.
		/// </summary>
		private static string TasksFolder(string parent)
		{
			// The configuration name is taken from the directory above the storage folder, and the
			// repository root is five levels above the storage folder; both depend on the test
			// output layout.
			string configuration = Path.GetFileName(Path.GetDirectoryName(ServerStorage.Folder));
			string root = Path.GetFullPath(Path.Combine(ServerStorage.Folder, "../../../../.."));
			string folder = Path.Combine(parent, "tasks");
			foreach (string part in new[] { "163_ElderenMsBuildTasks", "169_NormeTraMsBuildTasks" })
			{
				string source = Path.Combine(root, part, "bin", configuration, "net48");
				foreach (string file in Directory.GetFiles(source, "*", SearchOption.AllDirectories))
				{
					// Cutting off the source path and its separator keeps each file's path
					// relative to its output folder, so subfolders are rebuilt under tasks.
					string target = Path.Combine(folder, file.Substring(source.Length + 1));
					Directory.CreateDirectory(Path.GetDirectoryName(target));
					File.Copy(file, target, true);
				}
			}
			// The team package is copied into Packages beside the tasks after both outputs are in
			// place.
			File.Copy(Path.Combine(ServerStorage.Folder, "Jalnora.Packages.NormeTra.dll"), Path.Combine(folder, "Packages", "Jalnora.Packages.NormeTra.dll"), true);
			return folder;
		}

		private static string Xbuild(string project, string properties)
		{
			// The project path is quoted so that a temp folder with spaces still passes as one
			// argument; the properties are passed as given.
			ProcessStartInfo info = new ProcessStartInfo("xbuild", "/nologo \"" + project + "\" " + properties)
			{
				WorkingDirectory = Path.GetDirectoryName(project),
				UseShellExecute = false,
				RedirectStandardOutput = true,
				RedirectStandardError = true
			};
			// Asks Mono to resolve file paths without regard to letter case or slash direction.
			info.EnvironmentVariables["MONO_IOMAP"] = "all";
			using (Process process = Process.Start(info))
			{
				// Standard output is read to its end before standard error, and the two are joined
				// into one text for the checks.
				string output = process.StandardOutput.ReadToEnd() + process.StandardError.ReadToEnd();
				process.WaitForExit();
				return output;
			}
		}

		private static string Package(string file)
		{
			// An export package is a zip, and only its first entry is read, as text.
			using (ZipArchive package = ZipFile.OpenRead(file))
			using (StreamReader entry = new StreamReader(package.Entries[0].Open()))
				return entry.ReadToEnd();
		}

		/// <summary>
		/// Runs the target body by xbuild against TeamWorkService2 hosted on 127.0.0.1 (the server's KBs where KBDefaults
		/// put them, on the SQL Server stand-in), with sales.xml and change.xml in its folder; check gets the folder, the
		/// KB's name, the server's URL and what xbuild printed. The KBs are dropped at the end.
		/// </summary>
		private void RunTasks(string target, Action<string, string, string, string> check)
		{
			BusinessLayer.Start();
			// Six hex characters of a new GUID make the KB alias, the database names and the
			// folder unique to each run.
			string name = "teamdev_" + Guid.NewGuid().ToString("N").Substring(0, 6);
			string folder = Path.Combine(Path.GetTempPath(), name);
			Directory.CreateDirectory(folder);
			KBDefaults.ServerInstance = "127.0.0.1," + m_Storage.Port;
			KBDefaults.IntegratedSecurity = false;
			KBDefaults.UserId = "sqlserver";
			KBDefaults.Password = "sqlserver";
			KBDefaults.Directory = Path.Combine(folder, "server");

			// Binding to port 0 lets the system choose a free port, which is read and released
			// before the host takes it.
			TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
			listener.Start();
			string server = "http://127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port + "/GXserver";
			listener.Stop();
			ServiceHost host = new ServiceHost(typeof(TeamWorkService2), new Uri(server + "/TeamWorkService2.svc"));
			// The host is opened before the try, so if opening fails the cleanup below does not
			// run.
			host.Open();
			try
			{
				File.WriteAllText(Path.Combine(folder, "sales.xml"), Objects("Sales"));
				File.WriteAllText(Path.Combine(folder, "change.xml"), Objects("Sales and returns"));
				// The Run target always creates KB1, imports sales.xml and publishes it under the
				// run's name before the test's own tasks run.
				File.WriteAllText(Path.Combine(folder, "team.msbuild"),
@"<Project DefaultTargets=""Run"" xmlns=""http://schemas.microsoft.com/developer/msbuild/2003"">
  <Import Project=""$(TasksDir)/Elderen.MsBuild.Tasks.targets"" />
  <Import Project=""$(TasksDir)/NormeTra.MsBuild.Tasks.targets"" />
  <Target Name=""Run"">
    <CreateKnowledgeBase Directory=""$(KBPath)/KB1"" DBName=""GX_KB_$(Name)_1"" ServerInstance=""127.0.0.1,$(Port)"" IntegratedSecurity=""false"" UserId=""sqlserver"" Password=""sqlserver"" Template=""Empty.kbtemplate"" Overwrite=""true"" />
    <Import File=""$(KBPath)/sales.xml"" AutomaticBackup=""false"" />
    <SendKnowledgeBaseToServer ServerUri=""$(Server)"" ServerKBAlias=""$(Name)"" ServerUserName=""ana"" />
" + target + @"
  </Target>
</Project>");
				// The tasks folder is built here, inside the try, so a failed copy still closes
				// the host and cleans up.
				string output = Xbuild(Path.Combine(folder, "team.msbuild"), string.Format("/p:TasksDir={0} /p:KBPath={1} /p:Server={2} /p:Port={3} /p:Name={4}",
					TasksFolder(folder), folder, server, m_Storage.Port, name));
				check(folder, name, server, output);
			}
			finally
			{
				host.Close();
				// Databases are dropped on the storage's own thread. Besides KB1 and KB2, the
				// third name comes from the first directory the server created under
				// KBDefaults.Directory, and IF EXISTS turns the drop into a no-op for a database a
				// test never created.
				ServerStorage.OnOwnThread(() =>
				{
					using (SqlConnection connection = new SqlConnection(m_Storage.Master))
					{
						connection.Open();
						foreach (string database in new[] { "GX_KB_" + name + "_1", "GX_KB_" + name + "_2", "GX_KB_" + Path.GetFileName(Directory.GetDirectories(KBDefaults.Directory)[0]) })
							new SqlCommand("DROP DATABASE IF EXISTS [" + database + "]", connection).ExecuteNonQuery();
					}
				});
				// The recursive delete removes both local KBs, the input files and the server's KB
				// files.
				Directory.Delete(folder, true);
			}
		}

		[Fact]
		public void TheTeamTasksPublishAKnowledgeBaseCreateASecondFromTheServerCommitFromOneAndUpdateTheOther()
		{
			// KB2 is created from the server and exported before change.xml is imported, so
			// kb2.xpz still holds Purchases. After the commit from KB2, KB1 updates, and its Sales
			// export carries the new description. The last task asks for an unknown alias with
			// ContinueOnError, so its error is printed and the run goes on.
			RunTasks(@"    <HostedKBs ServerUri=""$(Server)"" />
    <CreateKnowledgeBaseFromServer ServerUri=""$(Server)"" ServerKBAlias=""$(Name)"" Directory=""$(KBPath)/KB2"" DBName=""GX_KB_$(Name)_2"" ServerInstance=""127.0.0.1,$(Port)"" IntegratedSecurity=""false"" UserId=""sqlserver"" Password=""sqlserver"" Overwrite=""true"" ServerUserName=""ben"" />
    <Export File=""$(KBPath)/kb2.xpz"" />
    <Import File=""$(KBPath)/change.xml"" AutomaticBackup=""false"" />
    <Commit Comments=""Sales takes returns"" ServerUserName=""ben"" />
    <GetLastCommitNumber VersionName=""$(Name)"" ServerUserName=""ben"">
      <Output TaskParameter=""CommitNumber"" PropertyName=""CommitNumber"" />
    </GetLastCommitNumber>
    <Message Text=""Last commit: $(CommitNumber)"" Importance=""high"" />
    <OpenKnowledgeBase Directory=""$(KBPath)/KB1"" />
    <UpdateFromServer ServerUserName=""ana"" />
    <Export File=""$(KBPath)/kb1.xpz"" Objects=""Module:Sales"" />
    <CreateKnowledgeBaseFromServer ServerUri=""$(Server)"" ServerKBAlias=""$(Name)_none"" Directory=""$(KBPath)/KB3"" ContinueOnError=""true"" />",
				(folder, name, server, output) =>
				{
					Assert.Contains("Knowledge base '" + name + "' published to " + server, output);
					Assert.Contains("Knowledge base '" + name + "' created from " + server, output);
					// change.xml holds only Sales, so the commit from KB2 sends one object.
					Assert.Contains("Committed 1 object(s) to '" + name + "'", output);
					Assert.Contains("Last commit: 2", output);
					Assert.Contains("Module:Sales", output);
					Assert.Contains("KB \"" + name + "_none\" not found", output);
					Assert.Contains("name=\"Purchases\"", Package(Path.Combine(folder, "kb2.xpz")));
					Assert.Contains("description=\"Sales and returns\"", Package(Path.Combine(folder, "kb1.xpz")));
				});
		}

		/// <summary>
		/// Revert brings the server's current object over a local change (GetCurrentVersionObject answers the
		/// server model's object the client's file names).
		/// </summary>
		[Fact]
		public void RevertBringsBackTheServersObject()
		{
			// change.xml changes Sales locally and Revert then restores the server's copy, so the
			// exported description is 'Sales' again.
			RunTasks(@"    <Import File=""$(KBPath)/change.xml"" AutomaticBackup=""false"" />
    <Revert ServerUserName=""ana"" />
    <Export File=""$(KBPath)/kb1.xpz"" Objects=""Module:Sales"" />",
				(folder, name, server, output) =>
				{
					Assert.Contains("description=\"Sales\"", Package(Path.Combine(folder, "kb1.xpz")));
				});
		}

		/// <summary>
		/// BringAllChanges takes only the revisions from MinimumRevisionId to MaximumRevisionId.
		/// </summary>
		[Fact]
		public void BringAllChangesTakesOnlyTheRevisionsInItsRange()
		{
			// The two commits are expected as revisions 2 and 3, and the range 2 to 2 brings only
			// revision 2.
			RunTasks(@"    <Import File=""$(KBPath)/change.xml"" AutomaticBackup=""false"" />
    <Commit Comments=""Sales takes returns"" ServerUserName=""ana"" />
    <Import File=""$(KBPath)/sales.xml"" AutomaticBackup=""false"" />
    <Commit Comments=""Sales again"" ServerUserName=""ana"" />
    <BringAllChanges FromVersionName=""$(Name)"" MinimumRevisionId=""2"" MaximumRevisionId=""2"" Step=""1"" ServerUserName=""ana"" />",
				(folder, name, server, output) =>
				{
					// The trailing space stops revision 2 from also matching a longer number that
					// starts with 2.
					Assert.Contains("from revisions: 2 ", output);
					Assert.DoesNotContain("from revisions: 3 ", output);
				});
		}

		/// <summary>
		/// After two commits of an object, the server's GetObjectRevisions (asked with the object's export file, as
		/// the client asks) lists both.
		/// </summary>
		[Fact]
		public void TheObjectsRevisionsNameBothCommits()
		{
			RunTasks(@"    <Import File=""$(KBPath)/change.xml"" AutomaticBackup=""false"" />
    <Commit Comments=""Sales takes returns"" ServerUserName=""ana"" />
    <Import File=""$(KBPath)/sales.xml"" AutomaticBackup=""false"" />
    <Commit Comments=""Sales again"" ServerUserName=""ana"" />",
				(folder, name, server, output) =>
				{
					// A direct client channel with the same binding asks the hosted service for
					// the revisions, without going through the build tasks.
					ChannelFactory<ITeamWorkService2> factory = new ChannelFactory<ITeamWorkService2>(new BasicHttpBinding(), new EndpointAddress(server + "/TeamWorkService2.svc"));
					try
					{
						FileTransfer request = new FileTransfer { FileByteStream = File.OpenRead(Path.Combine(folder, "sales.xml")) };
						// The request names the server KB and a new client instance and carries
						// sales.xml as the object's export.
						request.Properties.Add(new StringProp(TransferProp.SERVER_KB_NAME, name));
						request.Properties.Add(new GuidProp(TransferProp.CLIENT_INSTANCE, Guid.NewGuid()));
						string revisions = new StreamReader(factory.CreateChannel().GetObjectRevisions(request).FileByteStream).ReadToEnd();
						Assert.Contains("Comment=\"Sales takes returns\"", revisions);
						Assert.Contains("Comment=\"Sales again\"", revisions);
					}
					finally
					{
						// Abort shuts the factory down without waiting on the channel, and it runs
						// even when an assertion fails.
						factory.Abort();
					}
				});
		}
	}
}
