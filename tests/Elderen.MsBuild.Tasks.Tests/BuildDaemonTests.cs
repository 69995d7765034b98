/*
 * Runs the knowledge base tasks and the BuildDaemon entry point in-process and checks what they
 * print. BuildDaemon is loaded by name, and its BuildEngine is created through reflection with
 * nonPublic true, so a non-public constructor is accepted. Capture swaps Console.Out for a
 * StringWriter around an action and restores it in finally, so everything logged becomes one
 * string.
 */
using System;
using System.IO;
using System.Reflection;
using Elderen.MsBuild.Tasks;
using Microsoft.Build.Framework;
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
			return (IBuildEngine)Activator.CreateInstance(Daemon.GetType("Elderen.MsBuild.Daemon.BuildEngine"), true);
		}

		private static string MissingKB()
		{
			// A fresh GUID under the temp folder gives a path that does not exist.
			return Path.Combine(Path.GetTempPath(), "NoSuchKB-" + Guid.NewGuid().ToString("N"));
		}

		[Fact]
		public void OpeningAKBWhosePathDoesNotExistLogsTheErrorAndFails()
		{
			string path = MissingKB();
			OpenKnowledgeBase open = new OpenKnowledgeBase();
			open.BuildEngine = NewBuildEngine();
			open.Directory = path;
			// Starts true so that the assert shows Execute really returned false.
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

			// Main is invoked through EntryPoint, with the argument array wrapped as its single
			// parameter.
			string printed = Capture(() => Daemon.EntryPoint.Invoke(null, new object[] { args }));

			Assert.Contains(">RDirectory " + path + " not found", printed);
			// The failure message must be the last thing printed.
			Assert.EndsWith("Failed to open KB: " + path, printed.TrimEnd());
		}

		[Fact]
		public void TheDaemonWithoutItsRequiredPropertiesPrintsItsUsage()
		{
			// Only KBPath is given, so the required properties are incomplete and the usage text
			// is printed instead of an open attempt.
			string printed = Capture(() => Daemon.EntryPoint.Invoke(null, new object[] { new[] { "/t:Open;SpecifierDaemon", "/p:KBPath=x" } }));

			Assert.Contains("Usage: ", printed);
			Assert.DoesNotContain("Failed", printed);
		}
	}
}
