/*
 * Runs tasks of the other task sets through the same BuildDaemon engine, with no KB or database. A
 * pattern task run with no KB open must fail and say so. The Java reorganization class list is
 * derived from an info file and the class files present in a temporary folder.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using Microsoft.Build.Framework;
using Microsoft.Build.Utilities;
using Xunit;

namespace Elderen.MsBuild.Tasks.Tests
{
	/// <summary>
	/// Tasks of the other sets through BuildDaemon's BuildEngine.
	/// </summary>
	public class TaskSetTests
	{
		private static IBuildEngine NewBuildEngine()
		{
			return (IBuildEngine)Activator.CreateInstance(Assembly.Load("BuildDaemon").GetType("Elderen.MsBuild.Daemon.BuildEngine"), true);
		}

		[Fact]
		public void AKBTaskWithNoKBOpenLogsThatNoneIsResolvedAndFails()
		{
			var apply = new Elderen.MsBuild.Tasks.Patterns.ApplyPattern { BuildEngine = NewBuildEngine(), Pattern = "Category" };
			TextWriter console = Console.Out;
			StringWriter output = new StringWriter();
			// The console is redirected only around Execute to capture the message, and it is
			// restored in finally.
			Console.SetOut(output);
			bool result;
			try
			{
				result = apply.Execute();
			}
			finally
			{
				Console.SetOut(console);
			}

			Assert.False(result);
			Assert.Contains("No current Knowledge Base has been resolved.", output.ToString());
		}

		[Fact]
		public void TheJavaReorganizationClassesAreTheInfoFilesAdditionalClassesWithTheirDefaultVariantsThatExist()
		{
			string web = Path.Combine(Path.GetTempPath(), "web-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(Path.Combine(web, "com", "app"));
			// The info file names the program reorg and the additional classes reorg, gxcfg and
			// helper, separated by ';' and ','.
			File.WriteAllText(Path.Combine(web, "bld12reorg.info"), "program=reorg\nadditionalclasses=reorg;gxcfg,helper\n");
			File.WriteAllText(Path.Combine(web, "com", "app", "reorg__default.class"), "");

			var task = new Aldanix.MsBuild.Tasks.GetJavaReorgClassesTask { BuildEngine = NewBuildEngine(), WebPath = new TaskItem(web), PackageDir = new TaskItem(Path.Combine("com", "app")) };

			Assert.True(task.Execute());
			string package = Path.Combine(web, "com", "app");
			// Expected trace: reorg gives reorg.class, and because reorg__default.class exists
			// that variant follows it; gxcfg does not appear; helper gives helper.class.
			Assert.Equal(new[] { Path.Combine(package, "reorg.class"), Path.Combine(package, "reorg__default.class"), Path.Combine(package, "helper.class") },
				task.ClassesNames.Select(item => item.ItemSpec).ToArray());
		}
	}
}
