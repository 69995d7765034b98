/*
 * Runs the ImportPatternInstance MSBuild task against a freshly created KB, with a minimal
 * IBuildEngine that records error messages. The task gets a WorkWith instance file whose content
 * is only an empty Pattern element. It must fail and log the no-helper error. The KB is closed and
 * its database and the temporary file removed in finally.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using Jalnora.Architecture.Common.Objects;
using Jalnora.KBStore.Tests;
using Jalnora.Udm.Layers.Common;
using Microsoft.Build.Framework;
using Xunit;

namespace Jalnora.Patterns.WorkWith.Tests
{
	/// <summary>
	/// The pattern tasks' instance import (165's ImportPatternInstance) into a KB on the KB store, through the
	/// patterns package's own import.
	/// </summary>
	public class ImportPatternInstanceTests : IClassFixture<StandInServer>, IClassFixture<BusinessLayer>
	{
		readonly StandInServer m_Server;

		public ImportPatternInstanceTests(StandInServer server, BusinessLayer businessLayer)
		{
			m_Server = server;
		}

		/// <summary>
		/// WorkWith reads no instance file of the older format (it has no import helper): the task fails, saying so.
		/// </summary>
		[Fact]
		public void AnInstanceFileOfAPatternWithNoImportHelperIsRefused()
		{
			KBConnectionInfo info = m_Server.NewKB("workwith_import");
			string file = Path.Combine(Path.GetTempPath(), "workwith_import_" + Guid.NewGuid().ToString("N") + ".xml");
			File.WriteAllText(file, "<Pattern />");
			KnowledgeBase kb = KnowledgeBase.Create(info, null, info.Location, false, DateTime.UtcNow);
			try
			{
				Engine engine = new Engine();
				var import = new Elderen.MsBuild.Tasks.Patterns.ImportPatternInstance { BuildEngine = engine, KB = kb, Pattern = "WorkWith", InstanceFiles = new[] { file } };
				// Execute reports failure by returning false, not by throwing; the reason is found
				// only in the logged errors.
				Assert.False(import.Execute());
				Assert.Contains(engine.Errors, e => e.Contains("Import error no helper"));
			}
			finally
			{
				kb.Close();
				m_Server.DropDatabase(info);
				File.Delete(file);
			}
		}

		/// <summary>
		/// Keeps only error messages; warnings, messages and custom events are dropped, and
		/// building another project throws NotSupportedException.
		/// </summary>
		class Engine : IBuildEngine
		{
			public readonly List<string> Errors = new List<string>();
			public bool ContinueOnError { get { return false; } }
			public int LineNumberOfTaskNode { get { return 0; } }
			public int ColumnNumberOfTaskNode { get { return 0; } }
			public string ProjectFileOfTaskNode { get { return ""; } }
			public void LogErrorEvent(BuildErrorEventArgs e) { Errors.Add(e.Message); }
			public void LogWarningEvent(BuildWarningEventArgs e) { }
			public void LogMessageEvent(BuildMessageEventArgs e) { }
			public void LogCustomEvent(CustomBuildEventArgs e) { }
			public bool BuildProjectFile(string projectFileName, string[] targetNames, IDictionary globalProperties, IDictionary targetOutputs) { throw new NotSupportedException(); }
		}
	}
}
