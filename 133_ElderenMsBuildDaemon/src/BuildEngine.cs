/*
 * Supplies the minimal IBuildEngine that the daemon's tasks are given. Every logged event,
 * whatever its kind, is printed to the console as its message text alone, task node positions read
 * as zero or empty, and nested project builds are refused.
 */
using Microsoft.Build.Framework;
using System;
using System.Collections;
using System.Collections.Generic;

namespace Elderen.MsBuild.Daemon
{
	class BuildEngine : IBuildEngine
	{
		public BuildEngine()
		{
		}

		/// <summary>
		/// Any task that tries to build another project through this engine gets
		/// NotSupportedException.
		/// </summary>
		public bool BuildProjectFile(string projectFileName, string[] targetNames, IDictionary globalProperties, IDictionary targetOutputs)
		{
			throw new NotSupportedException();
		}

		public int ColumnNumberOfTaskNode
		{
			get { return 0; }
		}

		public bool ContinueOnError
		{
			get { return false; }
		}

		public int LineNumberOfTaskNode
		{
			get { return 0; }
		}

		public void LogCustomEvent(CustomBuildEventArgs e)
		{
			// Ignores event types
			System.Console.WriteLine("{0}", e.Message);
		}

		public void LogErrorEvent(BuildErrorEventArgs e)
		{
			// Ignores event types
			System.Console.WriteLine("{0}", e.Message);
		}

		public void LogMessageEvent(BuildMessageEventArgs e)
		{
			// Ignores event types
			System.Console.WriteLine("{0}", e.Message);
		}

		public void LogWarningEvent(BuildWarningEventArgs e)
		{
			// Ignores event types
			System.Console.WriteLine("{0}", e.Message);
		}

		public string ProjectFileOfTaskNode
		{
			get { return ""; }
		}
	}
}
