/*
 * Runs the KB tasks and the BuildDaemon program inside this process and judges them by the console
 * text captured while they run. BuildDaemon is loaded by name, and its non-public BuildEngine is
 * created by reflection. The missing-KB cases point at a fresh GUID path under the temp folder.
 * The generator case creates a real KB and environment on a locally started TdsServer, queues a
 * close request on a shared-memory channel named after the KB, runs the daemon, and then reads the
 * GeneratorId it served.
 */
using System;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using Elderen.MsBuild.Tasks;
using Jalnora.Architecture.Common.Packages;
using Jalnora.Common.Helpers.Build;
using Jalnora.Common.Helpers.SharedMemory;
using Microsoft.Build.Framework;
using SqlServerStandIn;
using Xunit;

namespace Elderen.MsBuild.Tasks.Tests
{
	/// <summary>
	/// The KB tasks run in-process through BuildDaemon's own IBuildEngine, which writes every logged
	/// message to the console.
	/// </summary>
	public class BuildDaemonTests
	{
		private static readonly Assembly Daemon = Assembly.Load("BuildDaemon");

		private static string Capture(Action action)
		{
			// Console.Out is swapped for the whole process, so output written by other threads
			// meanwhile lands in the capture too. The finally block puts the old writer back even
			// when the action throws.
			TextWriter console = Console.Out;
			StringWriter output = new StringWriter();
			Console.SetOut(output);
			try
			{
				action();
			}
			finally
			{
				Console.SetOut(console);
			}
			return output.ToString();
		}

		private static IBuildEngine NewBuildEngine()
		{
			// The true argument lets Activator call a non-public constructor.
			return (IBuildEngine)Activator.CreateInstance(Daemon.GetType("Elderen.MsBuild.Daemon.BuildEngine"), true);
		}

		private static string MissingKB()
		{
			// The "N" format gives 32 hex digits with no hyphens, so each call yields a directory
			// name not used before.
			return Path.Combine(Path.GetTempPath(), "NoSuchKB-" + Guid.NewGuid().ToString("N"));
		}

		[Fact]
		public void OpeningAKBWhosePathDoesNotExistLogsTheErrorAndFails()
		{
			string path = MissingKB();
			OpenKnowledgeBase open = new OpenKnowledgeBase();
			open.BuildEngine = NewBuildEngine();
			open.Directory = path;
			bool result = true;

			string printed = Capture(() => result = open.Execute());

			Assert.False(result);
			Assert.Contains(string.Format("Directory {0} not found", path), printed);
		}

		[Fact]
		public void TheDaemonOpeningAMissingKBSaysSoAndStartsNoDaemon()
		{
			string path = MissingKB();
			string[] args = { "/t:Open;SpecifierDaemon", "/p:KBPath=" + path, "/p:StateGuid=" + Guid.NewGuid(), "/p:ModelId=0",
				"/p:MutexName=m", "/p:SegmentName=s", "/p:GXProcessId=1", "/p:PackagesCatalog=" + Path.Combine(Path.GetTempPath(), "catalog.xml") };

			string printed = Capture(() => Daemon.EntryPoint.Invoke(null, new object[] { args }));

			// The daemon prints the logged error with a ">R" prefix and ends its output with its
			// own failure line. The output is trimmed so that EndsWith ignores the trailing
			// newline.
			Assert.Contains(">RDirectory " + path + " not found", printed);
			Assert.EndsWith("Failed to open KB: " + path, printed.TrimEnd());
		}

		[Fact]
		public void TheDaemonWithoutItsRequiredPropertiesPrintsItsUsage()
		{
			string printed = Capture(() => Daemon.EntryPoint.Invoke(null, new object[] { new[] { "/t:Open;SpecifierDaemon", "/p:KBPath=x" } }));

			Assert.Contains("Usage: ", printed);
			// Printing the usage must not be reported as a failed open.
			Assert.DoesNotContain("Failed", printed);
		}

		/// <summary>
		/// The daemon, started in this process on the open KB, finds a close request on its queue: the generator it
		/// served till then is the one of the GenId argument, not the environment's.
		/// </summary>
		[Fact]
		public void TheGeneratorDaemonServesTheGeneratorOfItsGenIdArgument()
		{
			// Port 0 lets the server pick any free port, which is read back for the KB and for the
			// cleanup connection string.
			int port = TdsServer.Start(0, TdsServer.DefaultMySql).Port;
			string name = "msbuild_" + Guid.NewGuid().ToString("N").Substring(0, 8), path = Path.Combine(Path.GetTempPath(), name);
			try
			{
				CreateKnowledgeBase create = new CreateKnowledgeBase { Directory = path, DBName = "GX_KB_" + name, ServerInstance = "127.0.0.1," + port,
					IntegratedSecurity = false, UserId = "sqlserver", Password = "sqlserver", Template = "Empty.kbtemplate", Overwrite = true };
				create.BuildEngine = NewBuildEngine();
				Assert.True(create.Execute());
				// Its environment model's generator is 15 (C# web).
				CreateEnvironment environment = new CreateEnvironment { Name = "CSharpWeb", Template = "CSharpWeb.kbtemplate" };
				environment.BuildEngine = NewBuildEngine();
				Assert.True(environment.Execute());
				// The close request is queued before the daemon starts, so the daemon finds it
				// waiting on the segment named after the KB. That segment name is passed in as
				// SegmentName.
				using (SHMBidirServer queue = new SHMBidirServer(name, null, null))
				{
					queue.Send(new BuildParameters(BuildOption.CloseKB, 0));
					// GenId 12 differs from the environment's generator 15, so the final check can
					// tell the argument from the environment. GXProcessId is this test process.
					string[] args = { "/t:Open;GeneratorDaemon", "/p:KBPath=" + path, "/p:StateGuid=" + Guid.NewGuid(), "/p:ModelId=0", "/p:MutexName=m",
						"/p:SegmentName=" + name, "/p:GXProcessId=" + Process.GetCurrentProcess().Id, "/p:GenId=12", "/p:PackagesCatalog=" + PackagesCatalog.CacheFilePath };
					Capture(() => Daemon.EntryPoint.Invoke(null, new object[] { args }));
				}

				Assert.Equal(12, Type.GetType("Jalnora.Specifier.Helper.DaemonBase, Jalnora.Specifier.Helper").GetProperty("GeneratorId").GetValue(null));
			}
			finally
			{
				// Cleanup runs in order: close the KB, drop its database, stop the server, clear
				// pooled connections, and delete the KB folder.
				CloseKnowledgeBase close = new CloseKnowledgeBase();
				close.BuildEngine = NewBuildEngine();
				close.Execute();
				using (SqlConnection connection = new SqlConnection("Data Source=127.0.0.1," + port + ";User ID=sqlserver;Password=sqlserver"))
				{
					connection.Open();
					using (SqlCommand command = new SqlCommand("DROP DATABASE IF EXISTS [GX_KB_" + name + "]", connection))
						command.ExecuteNonQuery();
				}
				TdsServer.StopCurrent();
				// Without this, pooled connections to the stopped server would stay in this
				// process.
				SqlConnection.ClearAllPools();
				if (Directory.Exists(path))
					Directory.Delete(path, true);
			}
		}
	}
}
